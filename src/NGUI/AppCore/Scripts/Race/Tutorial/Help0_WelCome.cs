/*
 * A welcome step with two messages. After the base shows the overlay, it hides the info panel and
 * every race control and enables the screen collider with no delay.
 */
using UnityEngine;


public class Help0_WelCome : HelpStepBase
{
    public Help0_WelCome(TutorialView tv, float wait): base(tv, new int[]{
			502,
            503
		},  558, wait)
	{}

    public override void Show()
    {
        base.Show();
		tutorialView.ShowControl_InfoPanel(false);
		tutorialView.ShowControl_SwitchInput (false);
		tutorialView.ShowControl_Camera (false);
		tutorialView.ShowControl_Pause (false);
		tutorialView.ShowControl_Nitro (false);
		tutorialView.ShowControl_Super (false);
		tutorialView.ShowControl_Magnent (false);
		tutorialView.ShowControl_Turn (false);
        tutorialView.EnableScreenCollider(true, 0f);
    }
}
