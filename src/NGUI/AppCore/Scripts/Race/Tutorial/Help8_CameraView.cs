/*
 * A camera-view step. After its wait, it shows and highlights the camera control with a selector.
 * A click while isClickable is true advances the step and switches the camera view.
 */
using UnityEngine;

public class Help8_CameraView : HelpStepBase
{
    public Help8_CameraView(TutorialView tv, float wait): base(tv, new int[] { 592 }, 610,  wait, false)
	{}
	public override void Show ()
	{
		base.Show ();
		tutorialView.ShowSelector_Camera(OnButtonClicked);
		tutorialView.ShowControl_Camera(true);
		tutorialView.HiliControl_Camera(true);
		tutorialView.isClickable = false;
	}
	
	public override void Hide ()
	{
		base.Hide ();
		tutorialView.HidelSelector_Camera();
		tutorialView.HiliControl_Camera(false);
	}
	
	public void OnButtonClicked(GameObject o)
	{
		if(tutorialView.isClickable)
		{
			tutorialView.isClickable = true;
            tutorialView.OnScreenClicked(o);
            tutorialView.uiManager.SwitchCameraView();
		}
	}
}
