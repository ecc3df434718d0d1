/*
 * A magnet step whose wait is a distance, not a time. It shows once the hero car's total race
 * distance passes the value given at construction.
 */
using UnityEngine;

public class Help13_Magnent : HelpStepBase
{
	public Help13_Magnent(TutorialView tv, float wait): base(tv, new int[]{
			594
		},  612, wait)
	{}
    public override bool Update(float time)
    {
        // Here dltLefttime is a distance threshold. With NewerTutorial's 1400, the step shows on
        // the first frame that totalDistance exceeds 1400. Setting it to -1 stops it from showing
        // again.
        if(dltLefttime > 0 && RaceManager.instance.heroCar.raceRegister.totalDistance > dltLefttime)
        {
            dltLefttime = -1;
            Show();
            return true;
        }
		return false;
    }
	public override void Show ()
	{
		if(tutorialView.isScreenInputMode())
			tutorialView.ShowSelector_Prop(RaceUI_NGUI.input_position_magnent, OnButtonClicked);
		else
			tutorialView.ShowSelector_Prop(RaceUI_NGUI.sensor_position_magnent, OnButtonClicked);
		tutorialView.ShowControl_Magnent (true);
		tutorialView.isClickable = false;
		tutorialView.HiliControl_Magnet (true);
		base.Show ();
	}
	
	public override void Hide ()
	{
		base.Hide ();
		tutorialView.HideSelector_Prop ();
		tutorialView.HiliControl_Magnet (false);
	}
	
	/// <summary>
	/// Fires the magnet and advances the step only while isClickable is true.
	/// </summary>
	public void OnButtonClicked(GameObject o)
	{
		if(tutorialView.isClickable)
		{
			tutorialView.isClickable = true;
            tutorialView.OnScreenClicked(o);
            tutorialView.uiManager.MagnetFire();
		}
	}
}
