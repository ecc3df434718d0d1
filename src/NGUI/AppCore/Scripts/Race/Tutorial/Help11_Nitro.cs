/*
 * A nitro step. After its wait it shows and highlights the nitro control, with a selector placed
 * according to whether screen or sensor input is active.
 */
using UnityEngine;

public class Help11_Nitro : HelpStepBase
{
	public Help11_Nitro(TutorialView tv, float wait): base(tv, new int[]{
			593
		},  611, wait)
	{}
	public override void Show ()
	{
		if(tutorialView.isScreenInputMode())
			tutorialView.ShowSelector_Prop(RaceUI_NGUI.input_position_nitro, OnButtonClicked);
		else
			tutorialView.ShowSelector_Prop(RaceUI_NGUI.sensor_position_nitro, OnButtonClicked);
		tutorialView.ShowControl_Nitro (true);
		// Clicks start out blocked. OnButtonClicked acts only while isClickable is true; it then
		// advances the step through OnScreenClicked and fires nitro.
		tutorialView.isClickable = false;
		tutorialView.HiliControl_Nitro (true);
		base.Show ();
	}
	
	public override void Hide ()
	{
		base.Hide ();
		tutorialView.HideSelector_Prop ();
		tutorialView.HiliControl_Nitro (false);
	}
	
	public void OnButtonClicked(GameObject o)
	{
		if(tutorialView.isClickable)
		{
			tutorialView.isClickable = true;
            tutorialView.OnScreenClicked(o);
            tutorialView.uiManager.NitroFire();
		}
	}
}
