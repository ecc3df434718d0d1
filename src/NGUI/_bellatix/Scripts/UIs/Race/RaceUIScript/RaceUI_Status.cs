/*
 * Shows a status label for 1.3 seconds: fully opaque for the first second, then fading linearly
 * over the last 0.3 seconds before the text is cleared.
 */
using UnityEngine;

public class RaceUI_Status : MonoBehaviour {
	public UILabel labelStatus;
	private float timeLast =  - 1f;

	private void Update () {
		if(timeLast > 0)
		{
			timeLast -= Time.deltaTime;
			
			if(timeLast <= .3f)
			{
				if(timeLast > 0)
				{
					// The factor 3.3 maps the last 0.3 s to alpha from about 1 down to 0; for
					// example, 0.15 s left gives 0.495.
					labelStatus.alpha = timeLast * 3.3f;
				}
				else
				{
					timeLast = -1f;
					labelStatus.alpha = 0;
					labelStatus.text = null;
				}
			}
		}
	}
	
	public void ShowText(string text)
	{
		timeLast = 1.3f;
        labelStatus.text = text;
		labelStatus.alpha = 1f;
	}
	public void ClearText()
	{
        labelStatus.text = null;
	}
}
