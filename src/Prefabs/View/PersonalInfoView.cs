/*
 * Fills a profile screen: Awake sets the localized title and labels, and Start attaches the back
 * handler, shows the saved user name and checks the first avatar toggle whose child sprite name
 * equals the saved head; GetInputName and SetInputName read and write the name field.
 */
using UnityEngine;

public class PersonalInfoView : AbstractView {

	public TitleBarNormalWidget title;
	public UILabel lbNickName;
	public UIInput inputName;
	public UILabel lbTip;
	public GameObject goHeadSelect;
	public UIEventListener.VoidDelegate delBack;
	
	void Awake(){
		title.SetTitle(i18n.GetString(363));
		lbNickName.text = i18n.GetString(364);
		lbTip.text = i18n.GetString(365);
	}

	void Start(){
		title.SetDelBack(delBack);

		inputName.value = GameSettings.userName;

		UIToggle[] tgs = goHeadSelect.GetComponentsInChildren<UIToggle>();
		foreach(UIToggle ut in tgs){
			if(GameSettings.head.Equals(ut.GetComponentInChildren<UISprite>().spriteName)){
				ut.value = true;
				break;
			}
		}
		
	}

	public string GetInputName(){
		return inputName.value;
	}

	public void SetInputName(string name){
		inputName.value = name;
	}

}
