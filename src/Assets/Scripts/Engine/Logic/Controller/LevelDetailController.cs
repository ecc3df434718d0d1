/*
 * Drives the level-detail panel shown over the chapter screen. Create loads the prefab, places it
 * under the PanelRoot object, calls Init with the LevelView found on UIRoot, and pushes it onto
 * that root's LevelController. Init slides the title bar in, routes the view's select-car button
 * here and fills the view with the level. Back slides both out and, 0.1 s later, restores the main
 * panel and removes this controller. Choosing a car instead calls the delBack callback given to
 * Create.
 */
using UnityEngine;

public class LevelDetailController : AbstractController {

	private LevelDetailView scriptView;
	private LevelView levelView;

	private UIEventListener.VoidDelegate delBack;
	
	private void Awake(){
		scriptView = GetComponent<LevelDetailView>();
	}
	
	private void Start () {
		UMengConstant.CheckFirstLevelDetailView();
	}

	public void Init(LevelView levelView,LevelInfo levelInfo,UIEventListener.VoidDelegate delBack){
		this.levelView = levelView;
		this.delBack = delBack;
		
		levelView.titleBar.GetComponent<SwitchWidget>().In();
		scriptView.SetDelSelectCar( delSelectCar );
		scriptView.SetLevelInfo(levelInfo);
	}

	private void delSelectCar(GameObject go){
		MoveOut4Car();
		delBack(go);
	}

	public override void Back(GameObject go){
		MoveOut4Level();
		Invoke( "BackInvoke",0.1f );
	}

	protected void BackInvoke(){
		levelView.ShowPanMain();
		Remove();
	}

	public static AbstractController Create(LevelInfo levelInfo,UIEventListener.VoidDelegate delBack){
		
		GameObject loadControl = (GameObject)Object.Instantiate (Resources.Load("Prefab/View/ViewLevelDetail"));
		GameObject uiRoot = GameObject.FindGameObjectWithTag("UIRoot");
		
		GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
		
		loadControl.transform.parent = panelRoot.transform;

		SwitchWidget switchWidget = loadControl.GetComponent<SwitchWidget>();
		if( null == switchWidget ){
			// Without a SwitchWidget the panel sits at PanelRoot's local position; with one, it
			// starts at the widget's move-in position.
			loadControl.transform.localPosition = panelRoot.transform.localPosition;
		}else{
			loadControl.transform.localPosition = switchWidget.MoveInPos;
		}
		loadControl.transform.localScale = panelRoot.transform.localScale;
		loadControl.transform.localEulerAngles = panelRoot.transform.localEulerAngles;

		loadControl.GetComponent<LevelDetailController>().Init( uiRoot.GetComponent<LevelView>(),levelInfo,delBack );

		AbstractController abstractController = loadControl.GetComponent<LevelDetailController>();
		uiRoot.GetComponent<LevelController>().PushView(abstractController);

		return loadControl.GetComponent<LevelDetailController>();
	}

	public void MoveOut4Level(){
		levelView.titleBar.GetComponent<SwitchWidget>().Out();
		GetComponent<SwitchWidget>().Out();

	}

	public void MoveOut4Car(){
		levelView.titleBar.GetComponent<SwitchWidget>().Out();
		// Unlike MoveOut4Level, this does not slide the panel out; it only moves the panel's
		// move-in position to x = -1000.
		GetComponent<SwitchWidget>().UpdateMoveInPos = new Vector3(-1000,0,0);
	}
}
