/*
 * A super-power step. Enter lets traffic run and makes it more aggressive. Show stops the hero
 * car's random property and points a selector at the super button. Hide restores the pause button,
 * normal traffic and the prop manager.
 */
using UnityEngine;

public class Help12_Super : HelpStepBase
{
	public Help12_Super(TutorialView tv, float wait): base(tv, new int[]{
			595
		},  613, wait)
	{}
    public override void Enter()
    {
        // Passing false here reverses the StopTraffic(true) call that NewerTutorial makes while
        // setting up the race.
        RaceManager.instance.levelView.traffic.StopTraffic(false);
        RaceManager.instance.levelView.traffic.EnableMoreAgressive(true);
    }
	public override void Show ()
	{
        RaceManager.instance.heroCar.StopRandomProperty();
		// Unlike the nitro and magnet steps, this step always uses the screen-input position.
		tutorialView.ShowSelector_Prop (RaceUI_NGUI.input_position_super, OnButtonClicked);
		tutorialView.ShowControl_Super (true);
		tutorialView.isClickable = false;
		tutorialView.HiliControl_Super (true);
		base.Show ();
	}
	
	public override void Hide ()
	{
		base.Hide ();
		tutorialView.HideSelector_Prop ();
		tutorialView.HiliControl_Super (false);
		tutorialView.ShowControl_Pause(true);
        RaceManager.instance.levelView.traffic.EnableMoreAgressive(false);
        RaceManager.instance.levelView.ShowPropManager(true);
	}
	
	public void OnButtonClicked(GameObject o)
	{
		if(tutorialView.isClickable)
		{
			tutorialView.isClickable = true;
            tutorialView.OnScreenClicked(o);
            tutorialView.uiManager.SuperFire();
		}
	}
}
