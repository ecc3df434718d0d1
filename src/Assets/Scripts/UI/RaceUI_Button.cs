/*
 * A race-screen button whose SetActive shows or hides its whole GameObject.
 */
using UnityEngine;

/// <summary>
/// 比赛界面的按钮(切换操作、视角、暂停、复位)
/// </summary>
public class RaceUI_Button : MonoBehaviour
{
	// 按钮图片，新手引导时高亮它
	public GameObject sprite;

	public void SetActive(bool active)
	{
		gameObject.SetActive(active);
	}
}
