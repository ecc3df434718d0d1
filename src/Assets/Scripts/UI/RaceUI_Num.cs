/*
 * Shows a non-negative integer, capped at maxNum, as one digit sprite per place, and can hide
 * itself again one second later.
 */
using UnityEngine;

public class RaceUI_Num : AbstractWidget {
	protected static readonly string[] IMG = new string[]
	{
		"efx_0",
		"efx_1",
		"efx_2",
		"efx_3",
		"efx_4",
		"efx_5",
		"efx_6",
		"efx_7",
		"efx_8",
		"efx_9"
	};
	private static readonly Vector3 OFFSET = new Vector3(50f, 0f, 0f);
	public UISprite[] numbers;
	public GameObject container;
	private int lastNum;
	protected int numCount;
	private int[] nums = new int[4];
	public int maxNum = 999;
	
	/// <summary>
	/// Digits are collected least significant first into nums, then written most significant first
	/// into numbers. For example, 305 gives nums 5, 0, 3 and the sprites efx_3, efx_0, efx_5, and
	/// any unused sprites are cleared. Repeating the last shown value does nothing.
	/// </summary>
	public virtual void Show(int num, bool isAsyncHide) {
		if (num > this.maxNum) {
			num = this.maxNum;
		}
		if (this.lastNum == num) {
			return;
		}
		this.lastNum = num;
		if (!this.container.activeSelf) {
			this.container.SetActive(true);
		}
		this.numCount = 0;
		while (num >= 10) {
			this.nums[this.numCount++] = num % 10;
			num /= 10;
		}
		this.nums[numCount] = num;
		for (int i = 0; i <= this.numCount; i++) {
			this.numbers[i].spriteName = (IMG[this.nums[this.numCount - i]]);
		}
		for (int i = this.numCount + 1; i < this.numbers.Length; i++) {
			this.numbers[i].spriteName = (null);
		}
		if (isAsyncHide) {
			AsyncHide();
		}
	}
	
	public virtual void Hide() {
		base.CancelInvoke("Hide");
		this.container.SetActive(false);
	}

    /// <summary>
    /// Cancelling first ensures only one pending Hide exists, so each new value gets a full second
    /// on screen.
    /// </summary>
    public void AsyncHide() {
        base.CancelInvoke("Hide");
        base.Invoke("Hide", 1f);
    }

}
