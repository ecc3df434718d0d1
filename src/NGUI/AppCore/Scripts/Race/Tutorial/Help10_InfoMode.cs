/*
 * A single-message step that points the selector at the info-mode area while shown; on hide it
 * removes that selector and the info panel highlight.
 */
using UnityEngine;

public class Help10_InfoMode : HelpStepBase
{
    public Help10_InfoMode(TutorialView tv, float wait): base(tv, new int[]{
			515
		},  558, wait)
	{}
	

	public override void Show ()
	{
		tutorialView.ShowSelector_InfoMode (true);
		base.Show ();
	}
	
	public override void Hide ()
	{
		base.Hide ();

		tutorialView.ShowSelector_InfoMode (false);
		tutorialView.HiliControl_InfoPane (false);
	}
}
