/*
 * Profile panel for nickname and avatar. Start remembers the current name and icon, fills the
 * input and turns on the avatar toggle whose sprite matches the stored icon name. OnNameSubmit
 * validates the nickname and stores it in GameSettings. Callback is run by OptionController.Back;
 * it passes the remembered values on and refreshes hero info in every title bar and in any level
 * detail view.
 */
using UnityEngine;
using System;

public class ItemProfileWidget : AbstractWidget
{
	private string oldName;
	private string oldIconName;

	public UILabel label;
	
	// 昵称
	public UIInput input;
	// 头像名称
	public UILabel label2;
	// 头像列表
	public GameObject parentGrid;
	
	void Awake()
	{
		label.text = i18n.GetString(364);
		label2.text = i18n.GetString(365);
	}

	public override void Start()
	{
		UMengConstant.CheckFirstPersonalView();
		
		// Saved before any edit, so Callback can pass the values from when the panel opened to
		// UMengConstant.CheckFirstPersonalChange.
		oldName = GameSettings.riderName;
		oldIconName = GameSettings.riderIconName;
		input.value = GameSettings.riderName;
		
		UIToggle[] toggles = parentGrid.GetComponentsInChildren<UIToggle>();
		int length = toggles.Length;
		// Stops at the first matching sprite; when nothing matches, no toggle is turned on here.
		for (int i = 0; i < length; i++) {
			UIToggle toggle = toggles[i];
			string spriteName = toggle.GetComponentInChildren<UISprite>().spriteName;
			if (GameSettings.riderIconName.Equals(spriteName)) {
				toggle.value = true;
				break;
			}
		}
	}
	
	/// <summary>
	/// 昵称提交
	/// </summary>
	public void OnNameSubmit()
	{
		// 去除非法的输入
		string strInput = NGUIText.StripSymbols(input.value);
		// 存在不合法时，取原来的值
		if (!string.IsNullOrEmpty(strInput)) {
			// Names longer than eight characters are cut and written back to the input; for
			// example abcdefghij becomes abcdefgh.
			if (strInput.Length > 8) {
				strInput = strInput.Substring(0, 8);
				input.value = strInput;
			}
			GameSettings.riderName = strInput;
		}
		else
		{
			// Input that is empty after symbols are stripped is replaced by the stored name, which
			// stays unchanged.
			input.value = GameSettings.riderName;
		}
	}
	
	public void Init()
	{
		AdaptView();
	}
	
	public void Callback()
	{
		UMengConstant.CheckFirstPersonalChange(oldName, oldIconName);
		GameObject[] listGO = GameObject.FindGameObjectsWithTag("TitleBarInfo");
		if (null != listGO && listGO.Length > 0) {
			foreach (GameObject item in listGO) {
				item.GetComponent<TitleBarInfoWidget>().UpdateHeroInfo(null);
			}
		}
		
		GameObject levelView = GameObject.FindGameObjectWithTag("ViewLevelDetail");
		if (null != levelView) {
			levelView.GetComponent<LevelDetailView>().UpdateHeroInfo();
		}
	}
	
	public static ItemProfileWidget Create(GameObject fathre)
	{
		GameObject gameObj = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemProfile"));
		gameObj.transform.parent = fathre.transform;
		gameObj.transform.localPosition = new Vector3(0, 0, 0);
		gameObj.transform.localScale = fathre.transform.localScale;
		gameObj.transform.localEulerAngles = fathre.transform.localEulerAngles;
		ItemProfileWidget created = gameObj.GetComponent<ItemProfileWidget>();
		created.Init();
		
		return created;
	}
}
