/*
 * A tutorial controller whose whole sequence is one First_RaceMode step with a half-second wait.
 */
using UnityEngine;

public class First_Tutorial : TutorialController
{
    protected override HelpStepBase[] GetTutorialSteps()
    {
        HelpStepBase[] steps = new HelpStepBase[1];
		int i = 0;
        steps[i++] = new First_RaceMode(tutorialView, .5f);
        return steps;
    }
}
