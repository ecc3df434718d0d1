/*
 * A race-mode step with one fixed message. Its countdown waits until the mode info panel is
 * showing, and hiding it enables that panel's skip button.
 */
using UnityEngine;

public class Help1_RaceMode : HelpStepBase
{
	public Help1_RaceMode(TutorialView tv, float wait): base(tv, new int[]{
			584
		},  606, wait)
	{}
	
	public override bool Update (float time)
	{
        if (RaceUI_ModeInfo.instance == null || !RaceUI_ModeInfo.instance.isShow)
            return false;
		return base.Update (time);
	}

	public override void Show ()
	{
		tutorialView.EnableScreenCollider(true, 0f);
		base.Show ();
	}
	
	public override void Hide ()
	{
		base.Hide ();
		RaceUI_ModeInfo.instance.EnableSkipButton(true);
	}
}
