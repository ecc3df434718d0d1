/*
 * Opens the assistant upgrade screen as a pushed view. Create instantiates the prefab under
 * PanelRoot and calls Init, which slides the title bar in and shows the assistant with a random
 * upgrade chat line. Create then pushes the controller on PrimaryController. Back undoes this in
 * two steps.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class AssistantUpgradeController : AbstractController {

	AssistantUpgradeView mView;
	Constant.VoidVoidDelegate del_back;
	TitleBarInfoWidget bar;

	// Use this for initialization
	void Awake () {
		mView = GetComponent<AssistantUpgradeView> ();
	}

	void Start () {
		// The first-view check runs only when no object tagged ViewGuide exists.
		if(null==GameObject.FindGameObjectWithTag("ViewGuide")){
			UMengConstant.CheckFirstAssistView ();
		}
	}
	
	void Init(Constant.VoidVoidDelegate back,AbstractController parent, TitleBarInfoWidget bar){
		this.del_back = back;
		this.bar = bar;
		mView.parent = parent;
		bar.GetComponent<SwitchWidget> ().In ();
        mView.item_assistant = ItemAssistantWidget.Create( gameObject, 0, ItemAssistantWidget.in_time,
			AssistantChatInfoModel.GetChatInfo(AssistantChatInfo.SceneEnum.upgrade.ToString(),AssistantChatInfo.MethodEnum.random.ToString()),
			false, null);
	}

	public override void Back (GameObject g){
		MoveOut ();
		// BackInvoke is called by name 0.1 s later, after the slide-out has started, so renaming
		// that method breaks this without an error. It runs del_back if one is set, then removes
		// the screen.
		Invoke ("BackInvoke", 0.1f);
	}

	protected void BackInvoke(){
		if (null != del_back) {
			del_back.Invoke ();
		}
		Remove ();
	}

	public static GameObject Create(Constant.VoidVoidDelegate back, TitleBarInfoWidget bar){
		GameObject prefab = (GameObject)GameObject.Instantiate (Resources.Load ("Prefab/View/ViewAssistantUpgrade"));
		GameObject uiroot = GameObject.FindGameObjectWithTag("UIRoot");
		GameObject panelroot = GameObject.FindGameObjectWithTag("PanelRoot");
		prefab.transform.parent = panelroot.transform;
		SwitchWidget sw = prefab.GetComponent<SwitchWidget>();
		// Without a SwitchWidget, the view sits at PanelRoot's local position; otherwise it starts
		// at the widget's in_position.
		if(null==sw){
			prefab.transform.localPosition=panelroot.transform.localPosition;
		} else {
			prefab.transform.localPosition=sw.in_position;
		}
		prefab.transform.localScale=panelroot.transform.localScale;
		prefab.transform.localEulerAngles=panelroot.transform.localEulerAngles;
		prefab.GetComponent<AssistantUpgradeController> ().Init (
			back, uiroot.GetComponent<PrimaryController> (), bar);
		AbstractController controller = prefab.GetComponent<AssistantUpgradeController> ();
		uiroot.GetComponent<PrimaryController>().PushView(controller);
		return prefab;
	}

	public void MoveOut(){
		this.bar.GetComponent<SwitchWidget> ().Out ();
		GetComponent<SwitchWidget> ().Out ();
	}
}
