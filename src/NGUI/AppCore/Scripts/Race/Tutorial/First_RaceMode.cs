/*
 * A single tutorial step that shows a message chosen by the level's mode type once the mode info
 * panel is open. It covers the screen with a collider while shown, and enables that panel's skip
 * button when dismissed.
 */
using UnityEngine;
using System;

public class First_RaceMode : HelpStepBase
{
    public First_RaceMode(TutorialView tv, float wait): base(tv, new int[] { Index(RaceManager.levelConfig.modeType) }, 606, wait)
    { }

    public override bool Update(float deltaTime)
    {
        // The countdown is held until the mode info panel exists and is showing.
        if (RaceUI_ModeInfo.instance == null || !RaceUI_ModeInfo.instance.isShow)
            return false;
        return base.Update(deltaTime);
    }
	/// <summary>
	/// Maps a mode type to a message id; for example, mode 3 gives 587, and any mode outside 0 to 5
	/// gives 0.
	/// </summary>
	private static int Index(int mode) {
		switch(mode)
		{
		case 3:
			return 587;
		case 5:
			return 588;
		case 2:
			return 585;
		case 0:
			return 584;
		case 4:
			return 586;
		case 1:
			return 583;
		}
		return 0;
	}
    public override void Show()
    {
        tutorialView.EnableScreenCollider(true, 0f);
        base.Show();
    }
    
    public override void Hide ()
    {
        base.Hide ();
        RaceUI_ModeInfo.instance.EnableSkipButton(true);
    }
}
