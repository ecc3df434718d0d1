/*
 * Shows one caller-supplied tip after a lost race. Init queues a single step that hides the view's
 * consume section and prints the tip. After the chat delay it waits for a mask click, which
 * restores that section and removes the guide.
 */
using UnityEngine;

public class ResultAfterLoseGuide : AbstractGuide
{
    AfterLoseView viewLose;
    string tips;

    public void Init(AfterLoseView viewLose, string tips)
    {
        this.viewLose = viewLose;
        this.tips = tips;
        // No skip handler is passed here. Step01DelegateInvoke is the only path that restores
        // ConsumeRootGo and calls Remove.
        InheritComponent(GetComponent<AbstractGuide>(), null, StepEnum.lose.ToString());

        step = 0;
        mLstDelegate = new BetterList<Constant.VoidVoidDelegate>();
        mLstDelegate.Add(Step0);
        mLstDelegate[step]();
    }

    public static void Create(GameObject parent, int depth, AfterLoseView viewLose, string tips)
    {
        GameObject guideGo = AbstractGuide.CreateGuide(parent, depth);
        guideGo.AddComponent<ResultAfterLoseGuide>();
        guideGo.GetComponent<ResultAfterLoseGuide>().Init(viewLose, tips);
    }

    void Step0()
    {
        viewLose.ConsumeRootGo.gameObject.SetActive(false);
        if (null == chatTips)
        {
            chatTips = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.LEFT, string.Empty, false);
        }
        // The tip text is printed exactly as given, with no i18n lookup.
        float time = chatTips.PrintChat(tips, false);
        Invoke("Step01Invoke", time);
        SpeedUpChatMsg("Step01Invoke");
    }

    protected void Step01Invoke()
    {
        SetMaskDelegate(Step01DelegateInvoke);
        SetLabelTip(i18n.GetString(558));
    }

    void Step01DelegateInvoke(GameObject btn)
    {
        viewLose.ConsumeRootGo.gameObject.SetActive(true);
        SetMaskDelegate(null);
        SetLabelTip(null);
        Remove();
    }
}
