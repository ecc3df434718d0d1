/*
 * Base for UI widgets that rescales their position and size for the screen, keeps a click handler
 * that can be switched off and on, and lifts chosen children above a guide mask. Start caches the
 * object and transform, then calls AdaptView once; subclasses that override Start must call
 * base.Start. SetDelegate stores the handler, which Disabled clears from the listener and Enabled
 * puts back. ShowGuide raises child depths by an offset, and HideGuide removes the guide and
 * lowers them by the same offset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AbstractWidget : MonoBehaviour {
	/// <summary>
	/// Kept apart from the listener so that Enabled can restore it after Disabled clears onClick.
	/// </summary>
	private UIEventListener.VoidDelegate onClickDelegate;		//按钮点击回调句柄
	//Some properties need to adapt resulotion
	public bool needScale = false;					//The text, label, porgressbar can use this property
	public bool needStretch = false;				//The UI in UIRoot which has the same size of screen can use this property
	public bool needAdapt = true;					//If true,Scale the size and position properties
	
	public GameObject selfObject;
	public Transform selfTransform;

	private bool isButtonEnable = true;
	
	// Use this for initialization
	public virtual void Start () {
		selfObject = this.gameObject;
		selfTransform = this.transform;
		this.AdaptView();
	}
	
	//Adapt view by different resulotions
	public void AdaptView() {
		// Each call multiplies the current values again, so adaptation relies on a single call per
		// widget.
		if (needAdapt) {
			SwitchWidget widget = this.gameObject.GetComponent<SwitchWidget>();
			// Without an applied SwitchWidget config, the current position is scaled by RADIO in x
			// and RADIO_Y in y, with z unchanged. With one, the stored configPosition is used as
			// it is and wideConfigPosition is scaled instead.
			if (null == widget || !widget.appliedSwitchConfig) {
				Vector3 position = this.transform.localPosition;
				this.transform.localPosition = Vector3.Scale(position, new Vector3(Constant.RADIO, Constant.RADIO_Y, 1));
			} else if (widget.appliedSwitchConfig) {
				this.transform.localPosition = widget.configPosition;
				Vector3 position = widget.wideConfigPosition;
				widget.wideConfigPosition = Vector3.Scale(position, new Vector3(Constant.RADIO, Constant.RADIO_Y, 1));
				
			}
		} 
		
		// needScale scales x and y by the same RADIO_SCALE; needStretch is used only when
		// needScale is off.
		if (needScale) {
			SwitchScaleWidget widget = this.gameObject.GetComponent<SwitchScaleWidget>();
			Vector3 scale = this.transform.localScale;
			if (null == widget || !widget.appliedSwitchScaleConfig) {
				this.transform.localScale = Vector3.Scale(this.transform.localScale, new Vector3(Constant.RADIO_SCALE, Constant.RADIO_SCALE, 1));
				scale = this.transform.localScale;
			} else {
				this.transform.localScale = widget.configScale;
				widget.wideConfigScale = Vector3.Scale(widget.wideConfigScale, new Vector3(Constant.RADIO_SCALE, Constant.RADIO_SCALE, 1));
				scale = widget.wideConfigScale;
			}
			UIButtonScale buttonScale = this.GetComponent<UIButtonScale>();
			// The button and tween scales are scaled by the same factor, so the hover and tween
			// targets match the adapted size.
			if (buttonScale != null) {
				buttonScale.MScale = scale;
				buttonScale.hover = Vector3.Scale(buttonScale.hover, new Vector3(Constant.RADIO_SCALE, Constant.RADIO_SCALE, 1));
			}
			TweenScale tweenScale = this.GetComponent<TweenScale>();
			if (null != tweenScale) {
				tweenScale.from = Vector3.Scale(tweenScale.from, new Vector3(Constant.RADIO_SCALE, Constant.RADIO_SCALE, 1));
				tweenScale.to = Vector3.Scale(tweenScale.to, new Vector3(Constant.RADIO_SCALE, Constant.RADIO_SCALE, 1));
			}
		}else if (needStretch) {
			this.transform.localScale = Vector3.Scale(this.transform.localScale, new Vector3(Constant.RADIO, Constant.RADIO_Y, 1));
		}
	}
	
	/**
	 * 设置某个widget的位置
	 * 
	 * @param pos Vector3
	 */
	public void SetPos(Vector3 pos) {
		this.transform.localPosition = pos;
	}
	
	public virtual void Show() {
        // The activeSelf checks here and in Hide skip redundant SetActive calls.
        if (!this.gameObject.activeSelf)
        {
            this.gameObject.SetActive(true);
        }
	}
	
	public virtual void Hide() {
		if (this.gameObject.activeSelf ) {
			this.gameObject.SetActive(false);
		}
	}
	
	/**
	 * 删除物体
	 */
	public void Remove() {
		GameObject.Destroy(this.gameObject);
	}
	
	/**
	 * 设置当节点超出view function
	 */
	public virtual void OutView() {
	}
	
	/**
	 * 设置当节点进入view function
	 */
	public virtual void InView() {
	}
	
	/**
	 * 注册widget的点击回调
	 * 
	 * @param sd 回调句柄
	 */
	public void SetDelegate(UIEventListener.VoidDelegate sd) {
		onClickDelegate = sd;
		UIEventListener listenr = UIEventListener.Get(this.gameObject);
		// onClick is assigned, which replaces any earlier handler.
		listenr.onClick = sd;
	}
	
	/**
	 * 设置该widget是不可用状态 
	 * 
	 */
	public virtual void Disabled() {
		UIEventListener listenr = UIEventListener.Get(this.gameObject);
		listenr.onClick = null;
		this.isButtonEnable = false;
	}
	
	/**
	 * 设置该widget是可用状态 
	 * 
	 */
	public virtual void Enabled() {
		UIEventListener listenr = UIEventListener.Get(this.gameObject);
		listenr.onClick = this.onClickDelegate;
		this.isButtonEnable = true;
	}
	
	public void SetAlpha(float f) {
		UIWidget[] widgets = this.GetComponentsInChildren<UIWidget>();
		foreach (UIWidget widget in widgets) {
			widget.alpha = f;
		}
	}
	
	private ItemGuideWidget guideWidget;
	
	/**
	 * 只把控件提到遮罩之上, 不显示引导手势
	 */
	public void ShowGuide(List<string> names, int depthOffset) {
		UIWidget[] widgets = this.gameObject.GetComponentsInChildren<UIWidget>();
		foreach (UIWidget widget in widgets) {
			// A null names list selects every child widget.
			if (null == names || names.Contains(widget.name)) {
				widget.depth += depthOffset;
			}
		}
	}
	
	public void ShowGuide(List<string> names, int depthOffset, int redundantWidth, int? redundantHeight,
		UIEventListener.VoidDelegate del) {
		this.ShowGuide(names, depthOffset, redundantWidth, redundantHeight, del, null);
	}
	
	public void ShowGuide(List<string> names, int depthOffset, int redundantWidth, int? redundantHeight,
		UIEventListener.VoidDelegate del, params Vector3[] positionArray) {
		
		Vector3 position = this.transform.localPosition;
		int depth = 0;
		Vector3 size = new Vector3(5,5,0);
		UIWidget heightWidget = null;
		UIWidget[] widgets = this.gameObject.GetComponentsInChildren<UIWidget>();
		foreach (UIWidget widget in widgets) {
			if (null == names || names.Contains(widget.name)) {
				widget.depth += depthOffset;
				// Tracks the child with the highest depth after the raise; the guide is created
				// one depth above it.
				if (widget.depth > depth) {
					depth = widget.depth;
					heightWidget = widget;
				}
				
			}
		}
		if (null != this.gameObject.GetComponent<BoxCollider>()) {
			size = this.gameObject.GetComponent<BoxCollider>().size;
			// The guide covers the BoxCollider enlarged by 20 percent, or 5 by 5 when there is no
			// collider.
			size = Vector3.Scale(size, new Vector3( 1.2F, 1.2F, 1.2F));
		}
		guideWidget = ItemGuideWidget.Create(this.gameObject, position, depth + 1, size, heightWidget, 
			redundantWidth, redundantHeight, del);
		// The five-argument overload passes null here, which skips AdjustPosition.
		if (null != positionArray) {
			guideWidget.AdjustPosition(positionArray);
		}
	}
	
	public void HideGuide(List<string> names, int depthOffset) {
		if (null != guideWidget) {
			GameObject.DestroyImmediate(guideWidget.gameObject);
			guideWidget = null;
		}
		
		UIWidget[] widgets = this.gameObject.GetComponentsInChildren<UIWidget>();
		foreach (UIWidget widget in widgets) {
			if (null == names || names.Contains(widget.name)) {
				// Only depths of at least the offset are lowered. A widget raised from 3 by 100 to
				// 103 returns to 3, and one below the offset is left as it is.
				if (widget.depth >= depthOffset) {
					widget.depth -= depthOffset;
				}
				
			}
		}
	}
	
	public UIEventListener.VoidDelegate mActionDelegate {
		// mActionDelegate, dis and del each return the stored click delegate, even while the
		// widget is disabled.
		get { return onClickDelegate;}
	}

	public UIEventListener.VoidDelegate dis { get { return onClickDelegate; } }

	public UIEventListener.VoidDelegate del { get { return onClickDelegate; } }

	public bool IsButtonEnable 
	{
		get{return this.isButtonEnable;}
		set{this.isButtonEnable = value;}
	}
}
