/*
 * Builds the service popup's localized labels in Awake, and in Start binds the delegates that
 * ServiceController assigned in its own Awake. Copy actions flash a notice that fades after one
 * second, and MoveOut scales the panels away while fading the whole view.
 */
using UnityEngine;

public class ServiceView : AbstractView {

	public GameObject goCorner;
	public UILabel lbTitle;
	public ImageButtonWidget ibClose;
	public UILabel lbHelpMsg;
	public LabelButtonWidget btnCall;
	public LabelButtonWidget btnCopyQQ;
	public GameObject goCopyedQQ;
	public LabelButtonWidget btnFeedback;
	public LabelButtonWidget btnSuggestion;
	public LabelButtonWidget btnCopyQQGroup;
	
	public UIEventListener.VoidDelegate delBack;
	public UIEventListener.VoidDelegate delCall;
	public UIEventListener.VoidDelegate delCopyQQ;
	public UIEventListener.VoidDelegate delFeedback;
	public UIEventListener.VoidDelegate delSuggestion;
	public UIEventListener.VoidDelegate delCopyQQGroup;
	
	public GameObject goCopyedQQGroup;
	public UILabel lbCall;
	
	public SwitchScaleWidget[] sdArr;
	
	void Awake(){
		lbTitle.text = i18n.GetString(326);
		lbHelpMsg.text = i18n.GetString(327);
		
		// NGUI colour tags: [ffff00] turns the number yellow, [-] restores the previous colour and
		// [999999] greys the trailing hint.
		btnCall.SetLabel(i18n.GetString(338) + "[ffff00]" + Constant.txtPhoneNum);
		btnCopyQQ.SetLabel(i18n.GetString(340) + "[ffff00]" + Constant.txtQQNum + "[-][999999]" + i18n.GetString(496) + i18n.GetString(346) + i18n.GetString(497));
		
		btnFeedback.SetLabel(328);
		btnSuggestion.SetLabel(329);
		btnCopyQQGroup.SetLabel(i18n.GetString(344) + "[ffff00]" + Constant.txtQQGroupNum + "[-][999999]" + i18n.GetString(496) + i18n.GetString(346) + i18n.GetString(497));
		
		lbCall.text = i18n.GetString(330);
	}
	
	void Start(){
		// Tapping the corner area closes the popup just like the close button.
		UIEventListener.Get(goCorner).onClick = delBack;
		ibClose.SetDelegate(delBack);
		btnCall.SetDelegate(delCall);
		btnCopyQQ.SetDelegate(delCopyQQ);
		btnFeedback.SetDelegate(delFeedback);
		btnSuggestion.SetDelegate(delSuggestion);
		btnCopyQQGroup.SetDelegate(delCopyQQGroup);
	}
	
	#region UI && ANIM METHOD
	public void QQCopyed(){
		goCopyedQQ.SetActive(true);
		goCopyedQQ.GetComponent<UILabel>().alpha = 1f;
		goCopyedQQ.GetComponent<UILabel>().text = i18n.GetString(347);
		
		TweenAlpha ta = goCopyedQQ.GetComponent<TweenAlpha>();
		if(null != ta){
			// Removing a running fade and cancelling the pending timer make repeated copies
			// restart the full second at full opacity.
			GameObject.Destroy(ta);
		}
		
		CancelInvoke("CopyTextQQInvoke");
		Invoke("CopyTextQQInvoke", 1f);
	}
	
	protected void CopyTextQQInvoke(){
		// No duration is set, so the tween uses its default length.
		TweenAlpha ta = goCopyedQQ.AddComponent<TweenAlpha>();
		ta.from = 1;
		ta.to = 0;
	}
	
	public void QQGroupCopyed(){
		goCopyedQQGroup.SetActive(true);
		goCopyedQQGroup.GetComponent<UILabel>().alpha = 1f;
		goCopyedQQGroup.GetComponent<UILabel>().text = i18n.GetString(347);
		
		// Same restart rule as QQCopyed.
		TweenAlpha ta = goCopyedQQGroup.GetComponent<TweenAlpha>();
		if(null != ta){
			GameObject.Destroy(ta);
		}
		
		CancelInvoke("CopyTextQQGroupInvoke");
		Invoke("CopyTextQQGroupInvoke", 1f);
	}
	
	protected void CopyTextQQGroupInvoke(){
		TweenAlpha ta = goCopyedQQGroup.AddComponent<TweenAlpha>();
		ta.from = 1;
		ta.to = 0;
	}
	
	public void MoveOut(){
		foreach(SwitchScaleWidget ssw in sdArr){
			ssw.Out();
		}
		
		// The 0.2 s fade matches the delay ServiceController waits before removing the popup.
		TweenAlpha ta = this.gameObject.AddComponent<TweenAlpha>();
		ta.from = 1f;
		ta.to = 0f;
		ta.duration = 0.2f;
		ta.method = UITweener.Method.EaseOut;
		
	}
	#endregion
}
