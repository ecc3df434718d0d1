/*
 * A screen-area button held by one finger. A touch that begins inside rectAction claims it; later
 * samples from that finger add to pressTime and call onPressed. Ending, cancelling or sliding out
 * of the area releases it. Setup must run first, because the callbacks are called directly.
 */
using UnityEngine;

/// <summary>
/// 比赛界面的转向按钮：按住屏幕上的一块区域(多点触摸)
/// </summary>
public class RaceUI_ButtonX : MonoBehaviour
{
	public delegate void PressedCallback(RaceUI_ButtonX btn);
	// pressed: true 为刚按下，false 为松开
	public delegate void ReleasedCallback(RaceUI_ButtonX btn, bool pressed);

	// 按钮图片
	public Transform target;
	// 屏幕上的响应区域(像素)
	public Rect rectAction;
	// 按住的时间
	public float pressTime;

	/// <summary>
	/// -1 means no finger holds the button.
	/// </summary>
	private int fingerId = -1;
	private PressedCallback onPressed;
	private ReleasedCallback onReleased;

	public void Setup(PressedCallback pressed, ReleasedCallback released)
	{
		onPressed = pressed;
		onReleased = released;
	}

	public void Reset()
	{
		if (fingerId >= 0)
		{
			fingerId = -1;
			onReleased(this, false);
		}
		pressTime = 0f;
	}

	public void ResetPressTime()
	{
		pressTime = 0f;
	}

	public void SetActive(bool active)
	{
		if (!active)
		{
			Reset();
		}
		gameObject.SetActive(active);
	}

	public void TestTouch(int finger, TouchPhase phase, Vector2 position)
	{
		if (fingerId < 0)
		{
			if (phase == TouchPhase.Began && rectAction.Contains(position))
			{
				fingerId = finger;
				pressTime = 0f;
				// On first contact the released callback is called with true to mark the press
				// start, and then onPressed runs.
				onReleased(this, true);
				onPressed(this);
			}
			return;
		}
		if (finger != fingerId)
		{
			return;
		}
		// Sliding out counts as a release even while the finger is still down. Only a new Began
		// inside the area claims the button again.
		if (phase == TouchPhase.Ended || phase == TouchPhase.Canceled || !rectAction.Contains(position))
		{
			Reset();
		}
		else
		{
			pressTime += Time.deltaTime;
			onPressed(this);
		}
	}
}
