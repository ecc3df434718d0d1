/*
 * Runs a main-screen tutorial about the assistant. Init queues six steps in name order, passing
 * SkipThree to InheritComponent, and starts Step0. Each step prints a chat line, and after the
 * chat delay it either highlights a button whose click calls NextStep or waits for a click on the
 * mask. The chat widget moves to the right side from Step1 and back to the left in Step5. Step5
 * also marks guide three finished before the closing shop-button prompt, whose click re-enables
 * the primary view and removes the guide.
 */
using UnityEngine;

public class MainGuide4Assistant : AbstractGuide
{
    PrimaryView primaryView;
    /// <summary>
    /// Assistant upgrade view, taken from primaryView.VIEW_ASSISTANT in Step2. Step03Invoke and its
    /// handler use it afterwards.
    /// </summary>
    AssistantUpgradeView auv;


    public void Init(PrimaryView primaryView)
    {
        this.primaryView = primaryView;

        InheritComponent(GetComponent<AbstractGuide>(), SkipThree, StepEnum.main.ToString());

        step = 0;
        mLstDelegate = new BetterList<Constant.VoidVoidDelegate>();
        mLstDelegate.Add(Step0);
        mLstDelegate.Add(Step1);
        mLstDelegate.Add(Step2);
        mLstDelegate.Add(Step3);
        mLstDelegate.Add(Step4);
        mLstDelegate.Add(Step5);
        mLstDelegate[step]();
    }

    public static void Create(GameObject parent, int depth, PrimaryView primaryView)
    {
        GameObject guideGo = AbstractGuide.CreateGuide(parent, depth);
        guideGo.AddComponent<MainGuide4Assistant>();
        guideGo.GetComponent<MainGuide4Assistant>().Init(primaryView);
    }

    void Step0()
    {
        if (null == chatTips)
        {
            chatTips = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.LEFT, string.Empty, true);
        }
        float time = chatTips.PrintChat(i18n.GetString(552), false);
        Invoke("Step01Invoke", time);
        SpeedUpChatMsg("Step01Invoke");
    }

    protected void Step01Invoke()
    {
        primaryView.btn_upgrade.ShowGuide(null, mask.depth, (int)MASK_DIR.RIGHT, 581, Step01DelegateInvoke
            , new Vector3(-60f, 0f, 0f), new Vector3(-60f, 0f, 0f));
    }

    void Step01DelegateInvoke(GameObject _go)
    {
        primaryView.btn_upgrade.HideGuide(null, mask.depth);
        primaryView.btn_upgrade.dis(_go);
        NextStep();
    }

    void Step1()
    {
        // Any existing chat widget is removed and a new one is always created on the right, so the
        // following lines appear on that side. The null checks in later steps then reuse this
        // right-side widget.
        if (null != chatTips)
        {
            chatTips.Remove();
        }
        chatTips = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.RIGHT, string.Empty, true);
        float time = chatTips.PrintChat(i18n.GetString(553), true);
        Invoke("Step02Invoke", time);
        SpeedUpChatMsg("Step02Invoke");
    }

    protected void Step02Invoke()
    {
        SetMaskDelegate(Step02DelegateInvoke);
        SetLabelTip(i18n.GetString(558));
    }

    void Step02DelegateInvoke(GameObject btn)
    {
        SetMaskDelegate(null);
        SetLabelTip(null);
        NextStep();
    }

    void Step2()
    {
        // The view is fetched before the chat line starts, so auv is already set when Step03Invoke
        // fires after the delay.
        auv = primaryView.VIEW_ASSISTANT.GetComponent<AssistantUpgradeView>();
        if (null == chatTips)
        {
            chatTips = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.RIGHT, string.Empty, true);
        }
        float time = chatTips.PrintChat(i18n.GetString(554), false);
        Invoke("Step03Invoke", time);
        SpeedUpChatMsg("Step03Invoke");
    }

    protected void Step03Invoke()
    {
        // AnInBtn gets a highlight with no handler. Only the click on ActiveBtn ends the step, and
        // the handler hides both highlights together.
        auv.AnInBtn.GetComponent<AbstractWidget>().ShowGuide(null, mask.depth);
        auv.ActiveBtn.ShowGuide(null, mask.depth, (int)MASK_DIR.LEFT, 575, Step03DelegateInvoke
            , new Vector3(-50f, 0f, 0f), new Vector3(-44f, 0f, 0f));
    }

    void Step03DelegateInvoke(GameObject btn)
    {
        auv.AnInBtn.GetComponent<AbstractWidget>().HideGuide(null, mask.depth);
        auv.ActiveBtn.HideGuide(null, mask.depth);
        auv.ActiveBtn.dis(btn);
        NextStep();
    }

    void Step3()
    {
        if (null == chatTips)
        {
            chatTips = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.RIGHT, string.Empty, true);
        }
        float time = chatTips.PrintChat(i18n.GetString(555), true);
        Invoke("Step04Invoke", time);
        SpeedUpChatMsg("Step04Invoke");
    }

    protected void Step04Invoke()
    {
        SetMaskDelegate(Step04DelegateInvoke);
        SetLabelTip(i18n.GetString(558));
    }

    void Step04DelegateInvoke(GameObject btn)
    {
        SetMaskDelegate(null);
        SetLabelTip(null);
        NextStep();
    }

    void Step4()
    {
        if (null == chatTips)
        {
            chatTips = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.RIGHT, string.Empty, true);
        }
        float time = chatTips.PrintChat(i18n.GetString(556), false);
        Invoke("Step05Invoke", time);
        SpeedUpChatMsg("Step05Invoke");
    }

    protected void Step05Invoke()
    {
        // The expedition button inside VIEW_THREE_CONTENT is highlighted with direction DOWN, and
        // its click moves on to Step5.
        primaryView.VIEW_THREE_CONTENT.btnExpedition.ShowGuide(null, mask.depth, (int)MASK_DIR.DOWN, 578, Step05DelegateInvoke
            , new Vector3(13f, -2f, 0f), new Vector3(13f, 7f, 0f));
    }

    void Step05DelegateInvoke(GameObject btn)
    {
        primaryView.VIEW_THREE_CONTENT.btnExpedition.HideGuide(null, mask.depth);
        primaryView.VIEW_THREE_CONTENT.btnExpedition.dis(btn);
        NextStep();
    }

    void Step5()
    {
        // Guide three is recorded as finished here, before the closing shop prompt, so completion
        // does not depend on the final click.
        GuideConstant.FinishGuideThree();
        //新手引导结束则强行请求刷新一次
        primaryView.UpdateTaskCount();

        if (null != chatTips)
        {
            chatTips.Remove();
        }
        // A new left-side chat widget replaces the right-side one for the closing line.
        chatTips = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.LEFT, string.Empty, true);
        float time = chatTips.PrintChat(i18n.GetString(557), false);
        Invoke("Step06Invoke", time);
        SpeedUpChatMsg("Step06Invoke");
    }

    protected void Step06Invoke()
    {
        primaryView.btn_shop.ShowGuide(null, mask.depth, (int)MASK_DIR.LEFT, 582, Step06DelegateInvoke);
    }

    void Step06DelegateInvoke(GameObject btn)
    {
        // This is the final step. It re-enables the primary view, forwards the click to the shop
        // button and removes the guide. NextStep is not called, so Step5 is the last queue entry.
        primaryView.EnableView();

        primaryView.btn_shop.HideGuide(null, mask.depth);
        primaryView.btn_shop.dis(btn);
        Remove();
    }
}
