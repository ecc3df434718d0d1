/*
 * Walks the player through the level screen as a scripted sequence. Create builds the guide
 * object, and Init fills mLstDelegate with the step methods and runs the first one. Each step
 * prints an assistant chat line, then waits for a click on the mask or on a highlighted widget,
 * and that click handler calls NextStep. Step9 repeats once for each entry in step8f before the
 * sequence moves on. Step1 looks up the level detail view that Step2 later highlights.
 */
using UnityEngine;

public class LevelGuide : AbstractGuide
{
    public enum GuideTypeEnum
    {
        first
    }

    LevelView levelView;
    LevelDetailView levelDisplayView;

    /// <summary>
    /// Index into step8f of the chat line Step9 shows next. It only ever grows, so the intro lines
    /// play once per guide instance.
    /// </summary>
    int step8;

    void Awake()
    {
    }

    /// <summary>
    /// Text ids for the intro chat lines, which Step9 shows in array order.
    /// </summary>
    static int[] step8f = new int[] { 537, 538 };

    public void Init(LevelView levelView)
    {
        this.levelView = levelView;

        InheritComponent(GetComponent<AbstractGuide>(), SkipTwo, StepEnum.level.ToString());

        step = 0;
        // List position sets the running order, not the method name. Init starts at index 0, which
        // is Step9, followed by Step0, Step1 and Step2.
        mLstDelegate = new BetterList<Constant.VoidVoidDelegate>();
        mLstDelegate.Add(Step9);
        mLstDelegate.Add(Step0);
        mLstDelegate.Add(Step1);
        mLstDelegate.Add(Step2);
        mLstDelegate[step]();
    }

    public static void Create(GameObject parent, int depth, LevelView levelView)
    {
        GameObject guideGo = AbstractGuide.CreateGuide(parent, depth);
        guideGo.AddComponent<LevelGuide>();
        guideGo.GetComponent<LevelGuide>().Init(levelView);
    }

    /// <summary>
    /// 界面引导1
    /// </summary>
    void Step9()
    {
        if (null == chatTips)
        {
            chatTips = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.LEFT, string.Empty, true);
        }
        // The second argument is true for every line except the last. With two ids, step8 0 gives
        // 0 < 1, which is true, and step8 1 gives false.
        float time = chatTips.PrintChat(i18n.GetString(step8f[step8]), step8 < step8f.Length - 1);
        // Invoke looks the method up by name once the chat's returned duration has passed, so
        // renaming Step01Invoke breaks this without a compile error.
        Invoke("Step01Invoke", time);
        SpeedUpChatMsg("Step01Invoke");
    }

    protected void Step01Invoke()
    {
        SetMaskDelegate(Step01DelegateInvoke);
        SetLabelTip(i18n.GetString(558));
    }

    void Step01DelegateInvoke(GameObject _go)
    {
        // The increment comes before the bounds test. After the second click step8 is 2, equal to
        // the length, so the guide moves on. After the first click it is 1, and Step9 replays with
        // the next line.
        ++step8;
        SetMaskDelegate(null);
        SetLabelTip(null);
        if (step8 >= step8f.Length)
        {
            NextStep();
            return;
        }
        else
        {
            Step9();
        }
    }

    void Step0()
    {
        if (null == chatTips)
        {
            chatTips = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.LEFT, string.Empty, true);
        }
        // The chat widget is kept but hidden while the level item at (0, 0) is highlighted, and
        // that item takes the click handler.
        chatTips.HideChat();
        levelView.GetItemLevelWidget(0, 0).ShowGuide(null, mask.depth, (int)MASK_DIR.RIGHT, 573, Step0DelegateInvoke, new Vector3(40f, 0f, 0f), new Vector3(43f, 0f, 0f));
    }

    void Step0DelegateInvoke(GameObject _go)
    {
        levelView.GetItemLevelWidget(0, 0).HideGuide(null, mask.depth);
        levelView.GetItemLevelWidget(0, 0).dis(_go);
        NextStep();
    }

    void Step1()
    {
        // The detail view is found by tag. If it is absent here, levelDisplayView stays null and
        // Step2 tries the lookup again.
        GameObject detailView = GameObject.FindGameObjectWithTag("ViewLevelDetail");
        if (null != detailView)
        {
            levelDisplayView = detailView.GetComponent<LevelDetailView>();
        }
        if (null == chatTips)
        {
            chatTips = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.LEFT, string.Empty, true);
        }
        float time = chatTips.PrintChat(i18n.GetString(539), false);
        Invoke("Step03Invoke", time);
        SpeedUpChatMsg("Step03Invoke");
    }

    protected void Step03Invoke()
    {
        SetMaskDelegate(Step03DelegateInvoke);
        SetLabelTip(i18n.GetString(558));
    }

    void Step03DelegateInvoke(GameObject _go)
    {
        SetMaskDelegate(null);
        SetLabelTip(null);
        NextStep();
    }

    void Step2()
    {
        // This second lookup covers the case where the tagged object did not exist yet when Step1
        // ran.
        if (null == levelDisplayView)
        {
            GameObject detailView = GameObject.FindGameObjectWithTag("ViewLevelDetail");
            if (null != detailView)
            {
                levelDisplayView = detailView.GetComponent<LevelDetailView>();
            }
        }
        if (null != chatTips)
        {
            chatTips.Remove();
            chatTips = null;
        }
        levelDisplayView.VIEW_BTN_START_LEVEL.ShowGuide(null, mask.depth, (int)MASK_DIR.UP, 574, Step4DelegateInvoke);
    }

    void Step4DelegateInvoke(GameObject _go)
    {
        // This is the last step. It hides the highlight and passes the click on to the button
        // through dis, without calling NextStep.
        levelDisplayView.VIEW_BTN_START_LEVEL.HideGuide(null, mask.depth);
        levelDisplayView.VIEW_BTN_START_LEVEL.dis(_go);
    }
}
