/*
 * A self-shown info-lap step that shows and highlights the info panel with a lap selector. Hiding
 * removes only the selector, so the panel highlight stays on until Help10_InfoMode clears it.
 */
using UnityEngine;

public class Help9_InfoLap : HelpStepBase
{
    public Help9_InfoLap(TutorialView tv, float wait): base(tv, new int[]{
			514
		},  558, wait, true)
	{}

	public override void Show ()
	{
        tutorialView.ShowControl_InfoPanel(true);
		tutorialView.ShowSelector_InfoLap (true);
        tutorialView.HiliControl_InfoPane(true);
		base.Show ();
	}
	
	public override void Hide ()
	{
		base.Hide ();

		tutorialView.ShowSelector_InfoLap (false);
	}
}
