/*
 * A self-shown input step. On its first update it shows a standalone tip without the assistant.
 * After the wait, Show adds the assistant and a selector on the switch-input control.
 */
using UnityEngine;

public class Help7_InputBack : HelpStepBase
{
    /// <summary>
    /// Ensures the standalone tip is shown only on the first update.
    /// </summary>
    private bool isFirst;
    public Help7_InputBack(TutorialView tv, float wait): base(tv, new int[]{
			512
		}, 558, wait, true)
	{}

    public override bool Update(float deltaTime)
    {
        if (!isFirst)
        {
            isFirst = true;
            tutorialView.EnableScreenCollider(false, 0f);
            tutorialView.HideAssistant();
            tutorialView.Show(true);
            tutorialView.ShowTip(i18n.GetString(561));
        }

        return base.Update(deltaTime);
    }
    public override void Show()
    {
        tutorialView.EnableScreenCollider(true, 0.5f);
        tutorialView.ShowSelector_Input(tutorialView.OnScreenClicked);
		tutorialView.ShowControl_SwitchInput (true);
		tutorialView.HiliControl_SwitchInput (true);
		base.Show ();
    }
	
	public override void Hide ()
	{
		base.Hide ();
		tutorialView.HideSelector_Input ();
		tutorialView.HiliControl_SwitchInput (false);
	}
}
