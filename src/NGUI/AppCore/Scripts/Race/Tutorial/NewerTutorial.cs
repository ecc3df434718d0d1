/*
 * Builds the main race tutorial. It first hides every race control and stops traffic and the prop
 * manager, then queues up to nine steps that reveal the controls one by one. The race-mode step is
 * added only for the first race of this mode, and the input and gravity steps only when
 * adjustWhenFirst is set.
 */
using UnityEngine;

public class NewerTutorial : TutorialController
{
    protected override HelpStepBase[] GetTutorialSteps()
    {

        // Sized for the largest count. When optional steps are skipped, the trailing slots stay
        // null, and the controller treats a null slot as the end.
        HelpStepBase[] steps = new HelpStepBase[9];
		int i = 0;
		RaceInitForTut();
		if(GameSettings.GetFirstRaceOfMode(RaceManager.levelConfig.modeType))
        	steps[i++] = new Help1_RaceMode(tutorialView, .5f);
        steps[i++] = new Help2_AutoAccel(tutorialView, 3f);
        steps[i++] = new Help3_Turn(tutorialView, 0f);
        steps[i++] = new Help8_CameraView(tutorialView, 10f);
        steps[i++] = new Help11_Nitro(tutorialView, 6f);
        // The magnet step's wait is a distance: it appears once the hero car's total distance
        // exceeds 1400.
        steps[i++] = new Help13_Magnent(tutorialView, 1400f);
        steps[i++] = new Help12_Super(tutorialView, 5f);
        if (GameSettings.adjustWhenFirst)
        {
            steps[i++] = new Help5_Input(tutorialView, 8f);
            steps[i++] = new Help6_Gravity(tutorialView, 5f);
        }
        return steps;
    }
    private void RaceInitForTut()
    {
        tutorialView.ShowControl_SwitchInput(false);
        tutorialView.ShowControl_Camera(false);
        tutorialView.ShowControl_Pause(false);
        tutorialView.ShowControl_Nitro(false);
        tutorialView.ShowControl_Super(false);
        tutorialView.ShowControl_Magnent(false);
        tutorialView.ShowControl_Turn(false);
        RaceManager.instance.levelView.traffic.StopTraffic(true);
        RaceManager.instance.levelView.ShowPropManager(false);
    }
}
