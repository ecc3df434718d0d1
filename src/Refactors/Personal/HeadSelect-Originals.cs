/*
 * Saves the sprite name of the avatar whose toggle turns on as GameSettings.riderIconName, which
 * ItemProfileWidget later matches to reselect it.
 */
using UnityEngine;

public class HeadSelect
	: MonoBehaviour
{
	public GameObject itemIcon;
	
	public void OnChange()
	{
		// 仅在选择时执行
		if (itemIcon.GetComponent<UIToggle>().value)
		{
			string spriteName = itemIcon.GetComponentInChildren<UISprite>().spriteName;
			GameSettings.riderIconName = spriteName;
		}
	}
}
