/*
 * A closing step with two messages. Before the base hide runs, it restores the pause button,
 * normal traffic and the prop manager.
 */
using UnityEngine;

public class Help14_Ending : HelpStepBase
{
    public Help14_Ending(TutorialView tv, float wait): base(tv, new int[]{
			519, 520
		},  558, wait)
	{}
    public override void Hide()
    {
        tutorialView.ShowControl_Pause(true);
        RaceManager.instance.levelView.traffic.EnableMoreAgressive(false);
        RaceManager.instance.levelView.ShowPropManager(true);
        base.Hide();
    }
}
