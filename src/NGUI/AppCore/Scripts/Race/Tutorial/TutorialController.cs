/*
 * Runs a sequence of HelpStepBase steps during a race. Start builds the list from GetTutorialSteps
 * and enters the first step. Update feeds the current step a real-time delta. A screen click moves
 * to the next step once the current one reports it is done. Suspend and Continue freeze and resume
 * the sequence. tutorialView must be set before Start, because steps are built with it.
 */
using UnityEngine;

public class TutorialController : MonoBehaviour
{
	public RaceManager raceManager;
	public RaceUI_NGUI uiManager;
	public TutorialView tutorialView;
	private HelpStepBase currentStep;
    private HelpStepBase[] steps;
    private int currentStepIndex;
    /// <summary>
    /// Index of the current step within steps; it is used to find the next one.
    /// </summary>
    private int stepIndex;
    private bool isSuspended;
    /// <summary>
    /// Real-time stamp of the previous Update; deltas are measured from it.
    /// </summary>
    private float curTimeStamp;

    void Start()
    {
        steps = GetTutorialSteps();
        stepIndex = 0;
        NextStep(stepIndex);
        curTimeStamp = Time.realtimeSinceStartup;
    }
	//it needs to read language to set words so call it delay
	public void ShowHelp(RaceUI_NGUI uiManager)
	{
		Setup(uiManager, gameObject.GetComponent<TutorialView>());
	}
	public void Setup(RaceUI_NGUI uiManager, TutorialView tv)
	{
		this.uiManager = uiManager;
		tutorialView = tv;
		this.tutorialView.Setup(uiManager, OnScreenClicked);
        raceManager = RaceManager.instance;
	}
	protected virtual HelpStepBase[] GetTutorialSteps()
	{return null;
	}

    void Update()
    {
        if (isSuspended)return;

        if (currentStep != null)
        {
            float now = Time.realtimeSinceStartup;
            // Unscaled real time keeps step countdowns independent of Time.timeScale.
            float deltaTime = now - curTimeStamp;

            currentStep.Update(deltaTime);
			tutorialView.BlingImgNext(deltaTime);
            curTimeStamp = now;
		}
    }

    private void NextStep(int _index)
    {
        // Past the end of the list, or on a null slot, currentStep becomes null and the tutorial
        // is hidden.
        if (_index < steps.Length)
        {
            stepIndex = _index;
            currentStep = steps[_index];
        }
        else
            currentStep = null;
        if (currentStep != null)
            currentStep.Enter();
        else
            Hide();
        
    }
    
    public void Suspend()
    {
        isSuspended = true;
        tutorialView.Suspend();
    }
    
    public void Continue()
    {
        isSuspended = false;
        // Resetting the stamp keeps the suspended span out of the next delta. Otherwise the whole
        // pause would be subtracted from the current countdown in one frame.
        curTimeStamp = Time.realtimeSinceStartup;
        tutorialView.Continue();
        if (currentStep != null)
            currentStep.Continue();
    }
    
    public virtual void Hide()
    {
        uiManager.StopHelp();
    }

    /// <summary>
    /// Passes the click to the current step's Next; the following step is entered only when Next
    /// reports that the last message is done.
    /// </summary>
    public void OnScreenClicked(GameObject o)
    {
        if (currentStep != null && currentStep.Next())
        {
            NextStep(stepIndex + 1);
        }
    }
}
