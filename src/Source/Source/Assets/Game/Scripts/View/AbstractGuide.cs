/*
 * Base MonoBehaviour for step-by-step tutorial overlays. CreateGuide instantiates the ViewGuide
 * prefab under a parent, or under the PanelRoot-tagged object, and lifts its mask, tip label and
 * skip button above the given depth. A subclass added to the same object copies those widgets
 * through InheritComponent and fills guideList with step methods. NextStep clears the
 * ItemGuide-tagged objects, advances the shared guideStep cursor and runs the delegate at that
 * index. Chat-driven steps schedule a named method with Invoke, and a mask tap can fire it early
 * through SpeedUpChatMsg.
 */
using GameEnum;
using System;
using UnityEngine;

public class AbstractGuide : MonoBehaviour
{
    /// <summary>
    /// Name of the method currently scheduled with Invoke, kept so a mask tap can cancel it and
    /// reschedule it.
    /// </summary>
    private string chatStr;
    /// <summary>
    /// Step label passed to UMengConstant.CheckFirstSkipGuide when the simple guide is skipped.
    /// </summary>
    private string jumpStr;
    protected ItemAssistantWidget itemAssistantWidget;
    protected int guideStep;
    protected BetterList<Constant.VoidVoidDelegate> guideList;
    public UITexture mask;
    public UILabel labelTip;
    public LabelButtonWidget btnSkip;
    public UIEventListener.VoidDelegate delConfirm;

    // the guides of the other trees reach these three members under their own names
    protected int stepIndex { get { return this.guideStep; } set { this.guideStep = value; } }
    protected int step { get { return this.guideStep; } set { this.guideStep = value; } }
    protected BetterList<Constant.VoidVoidDelegate> mStepDelegateList { get { return this.guideList; } set { this.guideList = value; } }
    protected BetterList<Constant.VoidVoidDelegate> mLstDelegate { get { return this.guideList; } set { this.guideList = value; } }
    protected ItemAssistantWidget mItemAssistantWidget { get { return this.itemAssistantWidget; } set { this.itemAssistantWidget = value; } }
    protected ItemAssistantWidget chatTips { get { return this.itemAssistantWidget; } set { this.itemAssistantWidget = value; } }

    public enum StepEnum
    {
        race,
        main,
        level,
        car,
        equip,
        lose,
        win,
        reward
    }

    private void Start()
    {
        // The skip button only opens a confirmation dialog; delConfirm is handed to that dialog as
        // its callback.
        this.btnSkip.SetDelegate(new UIEventListener.VoidDelegate(this.CheckLeaveGuide));
    }

    private void CheckLeaveGuide(GameObject go)
    {
        ComponentConstant.CreateDialog(null, null, i18n.GetString(486), this.delConfirm, null);
    }

    public void SkipOne(GameObject go)
    {
        GuideConstant.FinishGuideOne();
        SceneConstant.ShowCommonScene(0);
    }

    /// <summary>
    /// Skipping the second guide also marks the third guide finished before returning to the common
    /// scene.
    /// </summary>
    public void SkipTwo(GameObject go)
    {
        GuideConstant.FinishGuideTwo();
        GuideConstant.FinishGuideThree();
        SceneConstant.ShowCommonScene(0);
    }

    public void SkipThree(GameObject go)
    {
        GuideConstant.FinishGuideThree();
        SceneConstant.ShowCommonScene(0);
    }

    public void SkipSimple(GameObject go)
    {
        UMengConstant.CheckFirstSkipGuide(this.jumpStr);
        GuideConstant.FinishGuideSimple();
        // DestroyImmediate removes these tagged objects before the frame continues, unlike the
        // deferred Destroy used by Remove.
        GameObject[] array = GameObject.FindGameObjectsWithTag("ItemGuide");
        GameObject[] array2 = array;
        for (int i = 0; i < array2.Length; i++)
        {
            GameObject gameObject = array2[i];
            UnityEngine.Object.DestroyImmediate(gameObject);
        }
        this.Remove();
    }

    public void Init(int depth)
    {
        this.btnSkip.SetLabel(501);
        // Depths are raised relative to the prefab's own values. For example, a caller depth of 10
        // turns a mask depth of 1 into 1 + 10 + 100 = 111.
        this.mask.depth += depth + 100;
        this.labelTip.depth += depth + 100;
        this.labelTip.gameObject.SetActive(false);
        this.btnSkip.AdjustDepth(depth + 100);
    }

    public static GameObject CreateGuide(GameObject parent, int depth)
    {
        GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/View/ViewGuide"));
        GameObject gameObject2;
        if (null != parent)
        {
            gameObject2 = parent;
        }
        else
        {
            gameObject2 = GameObject.FindGameObjectWithTag("PanelRoot");
        }
        GameObject gameObject3 = gameObject2;
        gameObject.transform.parent = gameObject3.transform;
        gameObject.transform.localPosition = gameObject3.transform.localPosition;
        gameObject.transform.localScale = gameObject3.transform.localScale;
        gameObject.transform.localEulerAngles = gameObject3.transform.localEulerAngles;
        // Init runs on the AbstractGuide component the prefab already carries, before any subclass
        // is added to the object.
        AbstractGuide component = gameObject.GetComponent<AbstractGuide>();
        component.Init(depth);
        return gameObject;
    }

    public void NextStep()
    {
        GameObject[] array = GameObject.FindGameObjectsWithTag("ItemGuide");
        GameObject[] array2 = array;
        for (int i = 0; i < array2.Length; i++)
        {
            GameObject gameObject = array2[i];
            UnityEngine.Object.DestroyImmediate(gameObject);
        }
        this.guideStep++;
        // Past the last index nothing is called. For example, with nine steps the ninth NextStep
        // moves guideStep to 9 and runs nothing.
        if (this.guideStep < this.guideList.size)
        {
            this.guideList[this.guideStep]();
        }
    }

    /// <summary>
    /// A null del removes the skip button instead of wiring a confirm action.
    /// </summary>
    public void InheritComponent(AbstractGuide parent, UIEventListener.VoidDelegate del, string jumpStr)
    {
        this.mask = parent.mask;
        this.labelTip = parent.labelTip;
        this.btnSkip = parent.btnSkip;
        this.jumpStr = jumpStr;
        if (null != del)
        {
            this.delConfirm = del;
        }
        else
        {
            this.btnSkip.Remove();
        }
    }

    public void SetMaskDelegate(UIEventListener.VoidDelegate del)
    {
        // Replaces the mask's click handler rather than adding to it, so each step owns mask taps
        // until it sets another handler or null.
        UIEventListener.Get(this.mask.gameObject).onClick = del;
    }

    public void SpeedUpChatMsg(string chatStr)
    {
        this.chatStr = chatStr;
        this.SetMaskDelegate(new UIEventListener.VoidDelegate(this.DelSpeedUpChatMsg));
    }

    protected void DelSpeedUpChatMsg(GameObject go)
    {
        this.SetMaskDelegate(null);
        // The handler is cleared first, so only one tap is consumed. If the scheduled method is
        // still pending, the chat text is completed now and the method is rescheduled 0.1 seconds
        // out; if it has already run, the tap does nothing more.
        if (base.IsInvoking(this.chatStr))
        {
            this.itemAssistantWidget.PrintChatImmediately();
            base.CancelInvoke(this.chatStr);
            base.Invoke(this.chatStr, 0.1f);
        }
    }

    public void SetLabelTip(string text)
    {
        this.labelTip.text = text;
        if (string.IsNullOrEmpty(text))
        {
            this.labelTip.gameObject.SetActive(false);
        }
        else
        {
            this.labelTip.gameObject.SetActive(true);
        }
    }

    public void Remove()
    {
        UnityEngine.Object.Destroy(base.gameObject);
    }
}
