/*
 * A self-shown step whose countdown runs only while the race is in the Racing state. When shown,
 * it adds a skip button and calls EnableScreenCollider(true, 0.5f).
 */
using UnityEngine;

public class Help2_AutoAccel : HelpStepBase
{
    public Help2_AutoAccel(TutorialView tv, float wait): base(tv, new int[]{
			589
		}, 606, wait, true)
    { }

    public override bool Update(float deltaTime)
    {
        if (RaceManager.instance.raceStatus != RaceStatus.Racing)
            return false;
        return base.Update(deltaTime);
    }

    public override void Show()
    {
        tutorialView.ShowSkipButton(true);
        tutorialView.EnableScreenCollider(true, 0.5f);
        base.Show();
    }
}
