/*
 * A turn step. With a wait of 0 it shows on the first update, then alternates the blinking turn
 * button every half second until it is dismissed.
 */
using UnityEngine;

public class Help3_Turn : HelpStepBase
{
	/// <summary>
	/// Seconds since the last blink toggle; isBlingDirec is the side passed to the next BlingTurn
	/// call.
	/// </summary>
	private float blingTimeLeft;
	private bool isBlingDirec;
	public Help3_Turn(TutorialView tv, float wait): base(tv, new int[]{
			590
		},  607, wait)
	{
		blingTimeLeft = 0;
		isBlingDirec = false;
	}
	
	public override bool Update (float time)
	{
		// While the countdown runs, control is deferred to the base. With a wait of 0, the first
		// update drives dltLefttime negative and shows the step, and later updates run the blink
		// timer.
		if(dltLefttime >= 0f)return base.Update (time);
		
		blingTimeLeft += time;
		if(blingTimeLeft > .5f)
		{
			tutorialView.BlingTurn(isBlingDirec);
			blingTimeLeft = 0;
			isBlingDirec = !isBlingDirec;
		}
		
		return false;
	}

	public override void Show ()
	{
		base.Show ();
		tutorialView.ShowControl_Turn(true);
		tutorialView.ShowSelector_Turn(true, OnButtonClicked);
		tutorialView.isClickable = false;
		tutorialView.EnableScreenCollider(true, 0.5f);
		tutorialView.HiliControl_Turn(true);
	}
	
	public override void Hide ()
	{
		base.Hide ();
		// The blink is left on the true side before the selector is removed.
		tutorialView.BlingTurn(true);
		tutorialView.ShowSelector_Turn(false, null);
		tutorialView.HiliControl_Turn(false);
	}

	public void OnButtonClicked(GameObject o)
	{
		if(tutorialView.isClickable)
		{
			tutorialView.isClickable = true;
			tutorialView.OnScreenClicked(o);
		}
	}
}
