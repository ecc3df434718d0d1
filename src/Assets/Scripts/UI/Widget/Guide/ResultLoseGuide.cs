/*
 * Prompts a retry after a lost race. Awake finds the ResultView on the UIRoot-tagged object. The
 * single queued step prints a chat line and then highlights that view's battle button. Clicking
 * the button destroys the result view and restarts the race through RaceManager.
 */
using UnityEngine;

public class ResultLoseGuide : AbstractGuide
{
    ResultView reView;

    /// <summary>
    /// For an active object, Unity calls Awake during AddComponent in Create, before Init queues
    /// the step, so reView is resolved first.
    /// </summary>
    void Awake()
    {
        GameObject uiRoot = GameObject.FindGameObjectWithTag("UIRoot");
        if (null != uiRoot)
        {
            reView = uiRoot.GetComponent<ResultView>();
        }
    }

    public void Init()
    {
        InheritComponent(GetComponent<AbstractGuide>(), SkipOne, StepEnum.lose.ToString());

        step = 0;
        mLstDelegate = new BetterList<Constant.VoidVoidDelegate>();
        mLstDelegate.Add(Step0);
        mLstDelegate[step]();
    }

    public static void Create(GameObject parent, int depth)
    {
        GameObject guideGo = AbstractGuide.CreateGuide(parent, depth);
        guideGo.AddComponent<ResultLoseGuide>();
        guideGo.GetComponent<ResultLoseGuide>().Init();
    }

    void Step0()
    {
        if (null == chatTips)
        {
            chatTips = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.LEFT, string.Empty, false);
        }
        float time = chatTips.PrintChat(i18n.GetString(521), false);
        Invoke("Step01Invoke", time);
        SpeedUpChatMsg("Step01Invoke");
    }

    protected void Step01Invoke()
    {
        // Without a ResultView no button is highlighted and nothing here wires
        // Step01DelegateInvoke, so the flow stops after the chat line.
        if (null != reView)
        {
            reView.ToBattleCoreBtn.ShowGuide(null, mask.depth, (int)MASK_DIR.UP, 565, Step01DelegateInvoke);
        }
    }

    void Step01DelegateInvoke(GameObject _go)
    {
        if (null != reView)
        {
            Destroy(reView.gameObject);
        }
        RaceManager.instance.flyPanel.RestartRace();
    }
}
