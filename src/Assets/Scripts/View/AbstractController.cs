/*
 * Base for screen controllers. It keeps a per-instance stack of pushed controllers that the Escape
 * key unwinds through PopView, and offers helpers that find other views by tag and toggle them.
 * Subclasses override Back to react when they are popped, and call Retain to stay on the stack.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AbstractController : MonoBehaviour {
	/// <summary>
	/// Only Retain sets this flag; PopView never removes a retained controller.
	/// </summary>
	bool retain = false;		//是否常驻
	List<AbstractController> stack = new List<AbstractController>();

	void Awake()
	{

	}

	// Use this for initialization
	void Start () {
	}
	
	/**
	 * 界面的返回回调
	 */
	public virtual void Back(GameObject backObject) {
		//Handle back things
	}
	
	/**
	 * 页面的删除操作 
	 */
	public void Remove() {
		GameObject.Destroy(this.gameObject);
		Remove(false);
	}
	
	/**
	 * 是否需要立刻删除
	 */
	public void Remove(bool isImmediate) {
		if (isImmediate) {
			// Immediate removal also unloads unused assets and forces a garbage collection.
			GameObject.DestroyImmediate(this.gameObject);
			Resources.UnloadUnusedAssets();
			System.GC.Collect();
		} else {
			GameObject.Destroy(this.gameObject);
		}
	}
	
	public void Retain() {
		this.retain = true;
	}
	
	public bool IsRetain() {
		return this.retain;
	}
	
	//页面的入栈出栈
	public void PushView(AbstractController controller) {
		stack.Add(controller);
	}
	
	/**
	 * 出栈并处理返回
	 */
	public void PopView() {
		int count = stack.Count;
		
		if (count > 0) {
			// Destroyed controllers compare equal to null in Unity, so they are trimmed off the
			// top before the live top entry is used.
			while (count > 0 && null == stack[count-1]) {
				stack.RemoveAt(count - 1);
				
				count --;
			}
		}

		if (count == 0) {
			return;
		}

        // The top controller handles back with a null argument.
        stack[count - 1].Back(null);

		
		
		// The bottom entry always stays on the stack. With [A, B], Escape calls B.Back and drops
		// B; a second Escape calls A.Back and keeps A.
		if (count > 1 && !stack[count-1].IsRetain()) {
			stack.RemoveAt(count - 1);
		}
	}
	
	/*
	 * 处理返回键的监听事件
	 */
	public virtual void Update() {
		// Back presses are ignored while an object tagged "ViewGuide" exists.
		if (Input.GetKeyUp(KeyCode.Escape) && stack.Count > 0) {
			GameObject viewGuide = GameObject.FindGameObjectWithTag("ViewGuide");
			if (null == viewGuide) {
				this.PopView();
			}
		}
	}

	void LateUpdate() {
	}
	
	public bool IsNeedSwitchCarView()
	{
		// FindGameObjectWithTag returns null when no object has the tag, and each tag lookup below
		// checks for that before use.
		GameObject uiRootObject = GameObject.FindGameObjectWithTag("UIRoot");
		if (null != uiRootObject) {
			// True when the UI root carries a PrimaryController or a CarController.
			if (null != uiRootObject.GetComponent<PrimaryController>() || null != uiRootObject.GetComponent<CarController>()) {
				return true;
			}
		}
		return false;
	}

	public void HideLevelView()
	{
		GameObject levelDetailObject = GameObject.FindGameObjectWithTag("ViewLevelDetail");
		// The level panel is hidden or shown only while no level detail view exists.
		if (null == levelDetailObject)
		{
			GameObject uiRootObject = GameObject.FindGameObjectWithTag("UIRoot");
			if (null != uiRootObject)
			{
				LevelView view = uiRootObject.GetComponent<LevelView>();
				if (null != view)
				{
					view.HidePanMain();
				}
			}
		}
	}

	public void ShowLevelView()
	{
		GameObject levelDetailObject = GameObject.FindGameObjectWithTag("ViewLevelDetail");
		if (null == levelDetailObject)
		{
			GameObject uiRootObject = GameObject.FindGameObjectWithTag("UIRoot");
			if (null != uiRootObject)
			{
				LevelView view = uiRootObject.GetComponent<LevelView>();
				if (null != view)
				{
					view.ShowPanMain();
				}
			}
		}
	}

	public void DisableCarView()
	{
		
		// Forwards to the shared controller in SceneConstant when one is set.
		if (null != SceneConstant.COMMON_CONTROLLER_CLASS) 
		{
			SceneConstant.COMMON_CONTROLLER_CLASS.DisableView();
		}
	}

	public void EnableCarView()
	{
		if (null != SceneConstant.COMMON_CONTROLLER_CLASS)
		{
			SceneConstant.COMMON_CONTROLLER_CLASS.EnableView();
		}
	}

    public void DisableLevelView()
    {
        GameObject uiRootObject = GameObject.FindGameObjectWithTag("UIRoot");
        if (null != uiRootObject)
        {
            LevelView view = uiRootObject.GetComponent<LevelView>();
            if (null != view)
            {
                // The level and store toggles below only set a flag on the component they find.
                view.IsSwitchView = false;
            }
        }
    }

    public void EnableLevelView()
    {
        GameObject uiRootObject = GameObject.FindGameObjectWithTag("UIRoot");
        if (null != uiRootObject)
        {
            LevelView view = uiRootObject.GetComponent<LevelView>();
            if (null != view)
            {
                view.IsSwitchView = true;
            }
        }
    }

    public void DisableStoreView()
    {
        GameObject storeViewObject = GameObject.FindGameObjectWithTag("ViewStore");
        if (null != storeViewObject)
        {           
            StoreController controller = storeViewObject.GetComponent<StoreController>();
            if (null != controller)
            {
                controller.IsSwitchSceneView = false;
            }
        }
    }

    public void EnableStoreView()
    {
        GameObject storeViewObject = GameObject.FindGameObjectWithTag("ViewStore");
        if (null != storeViewObject)
        {
            StoreController controller = storeViewObject.GetComponent<StoreController>();
            if (null != controller)
            {
                controller.IsSwitchSceneView = true;
            }
        }
    }
}
