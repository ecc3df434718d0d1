/*
 * Shows exactly one child of numbers at a time, with index 0 being GO. A ShowNum with the value
 * already shown is ignored until Hide resets current.
 */
using UnityEngine;

/// <summary>
/// 比赛开始前的倒数 3, 2, 1, GO
/// </summary>
public class ReadyGo : MonoBehaviour
{
	// numbers[0] 为 GO，其余为对应的数字
	public GameObject[] numbers;
	private int current = -1;

	public void ShowNum(int num)
	{
		if (current == num)
		{
			return;
		}
		current = num;
		gameObject.SetActive(true);
		for (int i = 0; i < numbers.Length; i++)
		{
			numbers[i].SetActive(i == num);
		}
	}

	public void Hide()
	{
		current = -1;
		gameObject.SetActive(false);
	}
}
