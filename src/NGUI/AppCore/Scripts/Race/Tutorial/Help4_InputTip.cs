/*
 * A self-shown single-message step that uses only the base timing and display.
 */
using UnityEngine;

public class Help4_InputTip : HelpStepBase
{
    public Help4_InputTip(TutorialView tv, float wait): base(tv, new int[]{
			509
		},  558, wait, true)
	{}
}
