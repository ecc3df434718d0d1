/*
 * Sets the help title in Awake, then in Start hands delBack to the title bar and creates 13
 * question items numbered 0 to 12.
 */
using UnityEngine;

public class HelpView : AbstractView {

	public TitleBarNormalWidget titleBar;
	
	public GameObject gridRoot;
	
	public UIEventListener.VoidDelegate delBack;

	private void Awake(){
		titleBar.SetTitle(i18n.GetString(366));
	}

	// Use this for initialization
	void Start () {
		titleBar.SetDelBack( delBack );
		
		for (int i = 0; i < 13; i++) {
			ItemQAWidget.Create(gridRoot,i);
		}
	}
}
