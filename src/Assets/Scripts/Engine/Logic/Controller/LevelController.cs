/*
 * Runs the chapter-page screen. Awake wires the view's previous, next and car-select callbacks.
 * Start registers this controller and passes it, with the shared CommonController, to the view.
 * Each Update turns a horizontal swipe into a page change, then checks for a pending chapter jump.
 * Page moves change the index in GameSettings first and then ask the view to animate. Create
 * instantiates the prefab and calls Init, which runs before Start, so commonController is already
 * set when Start hands it on.
 */
using UnityEngine;

public class LevelController : AbstractController {
	
	private LevelView scriptView;

	private string levelName;

	private float startInput;
	private float endInput;
	private bool isInput;

	private float inputBoundaryY;

	private CommonController commonController;

	private int detailChapterID = -1;

	private void Awake(){
		scriptView = GetComponent<LevelView>();
		scriptView.delSelectPrev = new UIEventListener.VoidDelegate( delSelectLastChapter );
		scriptView.delSelectNext = new UIEventListener.VoidDelegate( delSelectNextChapter );
		scriptView.delShowCarSelect = new UIEventListener.VoidDelegate( showCarSelect );

		// Unity measures y from the bottom, so a press at or above this height, in the top band of
		// the screen, starts no swipe.
		inputBoundaryY = 0.8333333f * Screen.height;
	}

	private void Start () {
		PushView( this );
		scriptView.SetNeededController( this,commonController );

		LevelInfoModel.CurrentLevel = null;
	}

	public override void Update () {
		base.Update ();

		if( scriptView.isAbleUserInteraction ){
			updateInput();
		}else{
			// Clears the pressed flag, so a release while interaction is off records no end point.
			isInput = false;
		}

		jumpDetail();
	}

	private void updateInput(){
		if( Input.touchCount == 1 
		    && Input.GetTouch(0).position.y < inputBoundaryY ){
			if( Input.GetTouch(0).phase == TouchPhase.Began ){
				startInput = Input.GetTouch(0).position.x;
				isInput = true;
			}
			else if( Input.GetTouch(0).phase == TouchPhase.Ended && isInput ){
				endInput = Input.GetTouch(0).position.x;
				isInput = false;
			}
		}

		// The mouse release is accepted at any height, because the boundary only checks the
		// held-button branch.
		if( Input.GetMouseButton(0) 
			&& Input.mousePosition.y < inputBoundaryY ){
			if( Input.GetMouseButtonDown(0) ){
				startInput = Input.mousePosition.x;
				isInput = true;
			}
		}
		else if( Input.GetMouseButtonUp(0) && isInput ){
			endInput = Input.mousePosition.x;
			isInput = false;
		}

		// Zero means unset, so a press or release exactly at x = 0 is ignored. Example with
		// PARAM_WIDTH_SCALE 1: start 400 and end 250 give a distance of 150, which is over 100.
		// Since the pointer moved left, the next page opens unless the last one is already shown.
		if( startInput!=0 && endInput!=0 ){
			float dis = Mathf.Abs( endInput - startInput );
			if( dis > 100f*Constant.PARAM_WIDTH_SCALE ){
				if( endInput > startInput ){
					if( GameSettings.ChapterIndex > 0 ){
						subIndexOperation( (int)dis );
					}
				}
				else{
					if( GameSettings.ChapterIndex < LevelInfoModel.GetLevelPageCount()-1 ){
						addIndexOperation( (int)dis );
					}
				}
			}
			// Both ends are cleared even when the swipe was too short, so the next press starts
			// fresh.
			startInput = 0;
			endInput = 0;
		}
	}

	private void jumpDetail(){
		if( !string.IsNullOrEmpty( GameSettings.ChapterJump ) ){
			scriptView.isAbleUserInteraction = true;
			// int.Parse throws on text that is not a whole number.
			detailChapterID = int.Parse( GameSettings.ChapterJump );

			ComponentConstant.CreateAlert(commonController, this,
			                              string.Format(
				i18n.GetString(485),
				i18n.GetString(detailChapterID)
				),
			                              delConfimPush,delCancelPush );
			// Cleared after the alert is created, so each jump request shows the prompt once.
			GameSettings.ChapterJump = null;
		}
	}

	private void delConfimPush( GameObject go ){
		// Confirming highlights a level inside the page at the current GameSettings.ChapterIndex,
		// then blocks interaction again.
		if( detailChapterID >= 0 ){
			UseToolView();
			scriptView.isAbleUserInteraction = false;
		}
	}

	private void delCancelPush( GameObject go ){
		scriptView.isAbleUserInteraction = false;
	}

	private void UseToolView(){
		ItemChapterWidget itemChapterWidget = scriptView.GetItemChapterWidget( GameSettings.ChapterIndex );
		itemChapterWidget.HighlightLevel();
	}

	private void delSelectLastChapter(GameObject go){
		subIndexOperation();
	}

	private void delSelectNextChapter(GameObject go){
		addIndexOperation();
	}

	private void subIndexOperation( int? begical = null ){
		GameSettings.SubIndexLevelPage();
		// Passes 1 here and -1 in addIndexOperation. begical carries the swipe distance in pixels,
		// or null when a button was used.
		scriptView.StartUpdateLevelPageIndex( 1,begical );
	}

	private void addIndexOperation( int? begical = null ){
		GameSettings.AddIndexLevelPage();
		scriptView.StartUpdateLevelPageIndex( -1,begical );
	}

	private void showCarSelect(GameObject go){
		UMengConstant.CheckFirstClickCar();

		AudioUtil.PlaySoundEffect(scriptView.soundContinue);
		
		// Invoke looks up the method by name, so renaming ShowCarSelectInvoke or BackInvoke
		// silently stops these delayed calls.
		Invoke( "ShowCarSelectInvoke",0.01f );
	}

	protected void ShowCarSelectInvoke(){
		LevelController levelController = GameObject.FindGameObjectWithTag("UIRoot").GetComponent<LevelController>();
		
		SceneConstant.ReplaceScene(levelController,1,2);
	}

	public void Init( CommonController commonController ){
		this.commonController = commonController;
		if( commonController ){
			commonController.HideCarView();
		}
	}

	public override void Back(GameObject go){
		scriptView.MoveOut();
		Invoke( "BackInvoke",0.1f );
	}

	protected void BackInvoke(){
		SceneConstant.ReplaceLastScene( this );
	}

	public static void Create(CommonController commonController){
		GameObject loadControl = (GameObject)Object.Instantiate (Resources.Load("Prefab/View/ViewLevel"));
		LevelController levelController = loadControl.GetComponent<LevelController>();
		levelController.Init( commonController );
	}
}
