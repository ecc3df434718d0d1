/*
 * An input-switch step. After the base shows, it points a selector at the switch-input control,
 * whose click advances the tutorial, and it shows and highlights that control until hidden.
 */
using UnityEngine;

public class Help5_Input : HelpStepBase
{
    public Help5_Input(TutorialView tv, float wait): base(tv, new int[]{
			591
		}, 606, wait)
	{}
    public override void Show()
    {
        base.Show();
        tutorialView.EnableScreenCollider(true, 0.5f);
        tutorialView.ShowSelector_Input(tutorialView.OnScreenClicked);
		tutorialView.ShowControl_SwitchInput (true);
		tutorialView.HiliControl_SwitchInput (true);
    }
	
	public override void Hide ()
	{
		base.Hide ();
		tutorialView.HideSelector_Input ();
		tutorialView.HiliControl_SwitchInput (false);
	}
}
