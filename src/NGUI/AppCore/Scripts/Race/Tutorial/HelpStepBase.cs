/*
 * The base for one tutorial step: localized messages plus a tip, a countdown before the step
 * appears, and show, hide and next behaviour on the shared TutorialView. The controller calls
 * Enter once, then Update every frame. When the countdown crosses zero, the step shows and
 * suspends the race. Each screen click calls Next, which steps through the messages and hides the
 * step after the last one.
 */
using UnityEngine;

public class HelpStepBase
{
    /// <summary>
    /// Preset wait lengths, in seconds, for the wait argument.
    /// </summary>
    public const float WAIT_NULL = 0f;
    public const float WAIT_SHORT = 0.5f;
    public const float WAIT_MIDDLE = 0.7f;
    public const float WAIT_LONG = 1f;
    /// <summary>
    /// Seconds left before Show. A negative value means the countdown is over, and the base Update
    /// then does nothing.
    /// </summary>
    public float dltLefttime;
    public string[] steps;
    public string tip;
    protected TutorialView tutorialView;
    protected int currentSentence;
    protected bool isSelfShow;//这是设计问题，有一些提示步骤需要自身显示，则阻塞活动ui线程没有必要。由于主ui线程依然可以活动，所以需要在区分该提示有自身处理后，不再主控制器上控制ui的显示，ui线程显示仍然deltaTime为0工作。
    protected bool isShow;
    public HelpStepBase(TutorialView tv, string[] s, string ti, float wait, bool _isSelfShow)
    {
        tutorialView = tv;
        steps = s;
        tip = ti;
        dltLefttime = wait;
        currentSentence = 0;
        isSelfShow = _isSelfShow;
    }
    /// <summary>
    /// Each i18n id is resolved to its string once, at construction, not on display.
    /// </summary>
    public HelpStepBase(TutorialView tv, int[] s, int ti, float wait, bool _isSelfShow)
    {
        tutorialView = tv;
        steps = new string[s.Length];
        for(int i=0;i<steps.Length;++i)
        {
            steps[i] = i18n.GetString(s[i]);
        }
        tip = i18n.GetString(ti);
        dltLefttime = wait;
        currentSentence = 0;
        isSelfShow = _isSelfShow;
    }
    public HelpStepBase(TutorialView tv, string[] s, string ti, float wait): this(tv, s, ti, wait, false)
    { }
    public HelpStepBase(TutorialView tv, int[] s, int ti, float wait): this(tv, s, ti, wait, false)
    { }
    public HelpStepBase(TutorialView tv, string[] s, string ti): this(tv, s, ti, 0f, false)
    { }
    public HelpStepBase(TutorialView tv, int[] s, int ti): this(tv, s, ti, 0f, false)
    { }

	public virtual void Enter()
	{}
    /// <summary>
    /// Counts down by deltaTime and shows on the frame the value goes negative, returning true only
    /// on that frame. For example, a 0.5 wait with 0.2 s frames shows on the third call (0.3, then
    /// 0.1, then -0.1).
    /// </summary>
    public virtual bool Update(float deltaTime)
    {
        if(dltLefttime >= 0f)
        {
            dltLefttime -= deltaTime;
            if(dltLefttime < 0f)
            {
                Show ();
                return true;
            }
        }
        return false;
    }
    
    public virtual void Show ()
    {
		isShow = true;
        RaceManager.instance.Suspend();
        tutorialView.Show(true);
        tutorialView.ShowAssistant(steps[currentSentence]);
        tutorialView.ShowTip(tip);
        // The next arrow blinks while more messages remain or when the step is self-shown.
        tutorialView.BlingImgNext(currentSentence < steps.Length - 1 || isSelfShow);
    }
    
    public virtual void Hide ()
    {
		isShow = false;
        // Self-shown steps do not hide the overlay or resume the race here.
        if(!isSelfShow)
        {
            tutorialView.Show(false);
            RaceManager.instance.Continue();
        }
    }
    
    /// <summary>
    /// Moves to the next message, shows it and returns false. After the last message, it hides the
    /// step and returns true so the controller moves on. With two messages, the first click shows
    /// the second and the second click finishes.
    /// </summary>
    public virtual bool Next()
    {
        if(currentSentence < steps.Length - 1)
        {
            currentSentence ++;
            Show();
            return false;
        }

        Hide();
        return true;
    }
	/// <summary>
	/// After a pause, reshows the overlay and suspends the race again, but only while this step is
	/// on screen.
	/// </summary>
	public void Continue()
	{
        if (isShow)
        {
            RaceManager.instance.Suspend();
            tutorialView.Show(true);
        }
	}
}
