/*
 * Sizes the turn buttons' touch areas as squares that scale with screen height, placing the left
 * one at the origin and the right one flush with the right screen edge.
 */
using UnityEngine;

public class TurnLeft_Button : AbstractWidget
{
    public RaceUI_NGUI uiManager;
    /// <summary>
    /// Start this instance.
    /// </summary>
    public override void Start()
    {
		base.Start ();
        float nativeScreenOf540Height = Screen.height / 540f;
        float x = 0;
        // Each side scales against a 540-pixel reference height: at 1080 pixels high and SCALE 1,
        // each side is 360.
        float allwidth = 180 * nativeScreenOf540Height * Constant.SCALE;

        float y = 0;
        uiManager.btnTurnLeft.rectAction.Set(x, y,allwidth, allwidth);

        x = Screen.width - allwidth;
        uiManager.btnTurnRight.rectAction.Set(x, y, allwidth, allwidth);
    }
}
