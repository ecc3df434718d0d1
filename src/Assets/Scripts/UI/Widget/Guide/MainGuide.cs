/*
 * Guides the player through the main screen. Init queues five step methods and runs the first, and
 * each step shows an assistant chat line before highlighting a button or waiting for a mask click.
 * The intro in Step9 loops over the two ids in step8f, and then the team button, the sign-in view
 * and the help button are covered in turn. The sign-in step advances through a callback handed to
 * SignInView rather than through the button click. The final help-button click re-enables the
 * primary view and removes the guide.
 */
using UnityEngine;

public class MainGuide : AbstractGuide
{
    PrimaryView primaryView;
    SignInView signInView;
    /// <summary>
    /// Index into step8f of the next intro line. It is incremented on each mask click in
    /// Step01DelegateInvoke.
    /// </summary>
    int step8;

    void Awake()
    {
    }

    static int[] step8f = new int[] { 532, 533 };

    public void Init(PrimaryView primaryView)
    {
        this.primaryView = primaryView;

        InheritComponent(GetComponent<AbstractGuide>(), SkipTwo, StepEnum.main.ToString());

        step = 0;
        // The queue order is Step9, Step0, Step3, Step2, Step4. Step3, which finds the sign-in
        // view and prints its chat line, therefore runs before Step2, which uses signInView.
        mLstDelegate = new BetterList<Constant.VoidVoidDelegate>();
        mLstDelegate.Add(Step9);
        mLstDelegate.Add(Step0);
        mLstDelegate.Add(Step3);
        mLstDelegate.Add(Step2);
        mLstDelegate.Add(Step4);
        mLstDelegate[step]();
    }

    public static void Create(GameObject parent, int depth, PrimaryView primaryView)
    {
        GameObject guideGo = AbstractGuide.CreateGuide(parent, depth);
        guideGo.AddComponent<MainGuide>();
        guideGo.GetComponent<MainGuide>().Init(primaryView);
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
        // The flag passed here is true for every intro line, including the last.
        float time = chatTips.PrintChat(i18n.GetString(step8f[step8]), true);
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
        ++step8;
        SetMaskDelegate(null);
        SetLabelTip(null);
        // With two ids, the second click brings step8 to 2 and leaves the loop. The first click
        // replays Step9 with id 533.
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
        float time = chatTips.PrintChat(i18n.GetString(534), false);
        Invoke("Step02Invoke", time);
        SpeedUpChatMsg("Step02Invoke");
    }

    protected void Step02Invoke()
    {
        // Here the team button carries the click handler instead of the mask. Its highlight
        // appears only after the chat line's delay.
        primaryView.VIEW_TEAM_BUTTON.ShowGuide(null, mask.depth, (int)MASK_DIR.LEFT, 570, Step02DelegateInvoke);
    }

    void Step02DelegateInvoke(GameObject go)
    {
        primaryView.VIEW_TEAM_BUTTON.HideGuide(null, mask.depth);
        primaryView.VIEW_TEAM_BUTTON.dis(go);
        NextStep();
    }

    void Step3()
    {
        // The sign-in view is looked up by tag each time. If no tagged object exists, signInView
        // keeps its previous value.
        GameObject signGo = GameObject.FindGameObjectWithTag("ViewSignIn");
        if (null != signGo)
        {
            signInView = signGo.GetComponent<SignInView>();
        }

        if (null == chatTips)
        {
            chatTips = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.LEFT, string.Empty, true);
        }
        float time = chatTips.PrintChat(i18n.GetString(535), false);
        Invoke("Step03Invoke", time);
        SpeedUpChatMsg("Step03Invoke");
    }

    protected void Step03Invoke()
    {
        SetMaskDelegate(Step03DelegateInvoke);
        SetLabelTip(i18n.GetString(558));
    }

    void Step03DelegateInvoke(GameObject btn)
    {
        SetMaskDelegate(null);
        SetLabelTip(null);
        NextStep();
    }

    void Step2()
    {
        if (null != chatTips)
        {
            chatTips.Remove();
            chatTips = null;
        }
        // Advancing is tied to the sign-in view's FinishGuide callback. The guide moves on only
        // when SignInView invokes Step3_2D, not when the button is clicked.
        signInView.FinishGuide = Step3_2D;
        signInView.VIEW_BUTTON_SIGN_IN.ShowGuide(null, mask.depth, (int)MASK_DIR.RIGHT, 571, Step3DelegateInvoke);
        // The finished-sign icon is optional and is highlighted next to the button only when
        // present.
        if (null != signInView.finishViewIconSign)
        {
            signInView.finishViewIconSign.ShowGuide(null, mask.depth);
        }
    }

    void Step3_2D()
    {
        NextStep();
    }

    void Step3DelegateInvoke(GameObject _go)
    {
        // Hides both highlights and forwards the click through dis. NextStep is left to Step3_2D.
        if (null != signInView.finishViewIconSign)
        {
            signInView.finishViewIconSign.HideGuide(null, mask.depth);
        }
        signInView.VIEW_BUTTON_SIGN_IN.HideGuide(null, mask.depth);
        signInView.VIEW_BUTTON_SIGN_IN.dis(_go);
    }

    void Step4()
    {
        if (null == chatTips)
        {
            chatTips = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.LEFT, string.Empty, true);
        }
        float time = chatTips.PrintChat(i18n.GetString(536), false);
        Invoke("Step05Invoke", time);
        SpeedUpChatMsg("Step05Invoke");
    }

    protected void Step05Invoke()
    {
        primaryView.VIEW_HELP_BUTTON.ShowGuide(null, mask.depth, (int)MASK_DIR.UP, 572, Step05DelegateInvoke);
    }

    void Step05DelegateInvoke(GameObject btn)
    {
        // This is the final step. The primary view is re-enabled before the highlight is hidden,
        // the click is forwarded and the guide is removed.
        primaryView.EnableView();

        primaryView.VIEW_HELP_BUTTON.HideGuide(null, mask.depth);
        primaryView.VIEW_HELP_BUTTON.dis(btn);
        Remove();
    }
}
