/*
 * Loads the help view prefab and returns its controller; Awake wires the view's back button to
 * Back, which removes this controller.
 */
using UnityEngine;

public class HelpController : AbstractController {

	private HelpView mView;
	
	void Awake() {
		mView = this.GetComponent<HelpView>();
		mView.delBack = Back;
	}

	// Use this for initialization
	void Start () {
		
	}


	override public void Back (GameObject button) {
		Remove();
	}

	public static AbstractController Create() {
		GameObject object0=(GameObject)Instantiate(Resources.Load("Prefab/View/ViewHelp"));
		return object0.GetComponent<HelpController>();
	}
}
