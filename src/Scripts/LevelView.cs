/*
 * Runs the level-selection screen. Awake reads and clears the static entry flag and puts the title
 * bar on its own panel. Start hands the arrow delegates to the buttons and scales their tweens by
 * screen ratio, then starts the Init coroutine. Init builds one chapter widget per level page, may
 * launch a guide, and positions the scroll panel on GameSettings.levelPageIndex. Page changes go
 * through UpdateIndexTip, which refreshes the title, index marker and arrows and keeps only the
 * current page and its neighbours visible. Anything that indexes m_levelPageWidgetList must run
 * after Init has filled it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelView : AbstractView {

	//public
	public enum EntryEnum {unknow = 0, normal, result}
	
	//constant
	private const int _DRAG_CLIP_X = 0;

	/// <summary>
	/// Being static, it can be set before this component exists. Awake turns it into
	/// m_bSimplePortal and resets it to unknow, so each value affects only the next LevelView that
	/// wakes.
	/// </summary>
	public static int entry = (int)( EntryEnum.unknow );

	/// <summary>
	/// This class never assigns these delegates. delSelectPrev and delSelectNext must be set before
	/// Start passes them to the arrow buttons, and delShowCarSelect before Init passes it to every
	/// chapter widget.
	/// </summary>
	public UIEventListener.VoidDelegate	delSelectPrev;

	public UIEventListener.VoidDelegate	delSelectNext;

	public UIEventListener.VoidDelegate	delShowCarSelect;
	public GameObject panelRoot;

	public TitleBarInfoWidget         titleBar;

	public GameObject                 panMain;

	public GameObject[]				  imgLoadingArray;

	public UILabel					  labelChapterTitle;
	                             
	public GameObject				  viewScroll;
	
	public GameObject				  itemGrid;
	
	public ImageButtonWidget		  imgPrev;
	
	public ImageButtonWidget          imgNext;

	public ItemIndexWidget            itemIndex;

	public List< SwitchWidget >		  switchList;

	public AudioClip                  soundContinue;

	/// <summary>
	/// Interaction gate. Init clears it when a guide is launched, and ShowPanMain and HidePanMain
	/// set and clear it. It is exposed through both isAbleUserInteraction and IsSwitchView.
	/// </summary>
	private bool					  m_bSelectable = true;

	private bool					  m_bReturnToPre;

	private List< ItemChapterWidget > m_levelPageWidgetList = new List< ItemChapterWidget >();

	/// <summary>
	/// State read by UpdateMove. m_moveIndex accumulates elapsed seconds, and a positive
	/// m_moveDuration marks a move in progress.
	/// </summary>
	private Vector3					  m_velocityFrom;

	private Vector4					  m_clipRangeFrom;

	private Vector3					  m_velocityTo;

	private Vector4 				  m_clipRangeTo;

	private float					  m_moveDuration;

	private float					  m_moveIndex;

	private bool 					  m_bSimplePortal = false;
	private GameObject				  m_fxTitle;

	/// <summary>
	/// Truncated to int. For example, with a RATIO_X of 1.5 a page is 1440 units wide.
	/// UpdateLevelPage multiplies it by the page index.
	/// </summary>
	private int						  m_pageWidth = (int)( 960f * Constant.RATIO_X );

	void Awake() {
		viewScroll.GetComponent<UIPanel>().depth = 0;

		// The title bar gets its own UIPanel, and every child widget's depth is raised by 20.
		titleBar.gameObject.AddComponent<UIPanel>();
		UIWidget[] widgetList = titleBar.GetComponentsInChildren<UIWidget>();
		foreach ( UIWidget widget in widgetList ) {
			widget.depth += 20;
		}

		m_bSimplePortal = entry == (int)EntryEnum.normal;
		entry = (int)EntryEnum.unknow;
	}

	void Start() {
		//友盟统计埋点
		if(m_bSimplePortal)
		{
			UMengConstant.CheckFirstIntoLevel();
		}

		//关卡界面切换按钮
		imgPrev.SetDelegate( delSelectPrev );
		imgNext.SetDelegate( delSelectNext );
		
		//适应宽屏
		TweenPosition tpPrev = imgPrev.GetComponentInChildren<TweenPosition>();
		// Scaling both tween endpoints keeps the arrow slide proportional to the screen. For
		// example, a from of (-400, 0, 0) with RATIO_X 1.2 becomes (-480, 0, 0).
		tpPrev.from = Vector3.Scale( tpPrev.from, new Vector3( Constant.RATIO_X, Constant.RATIO_Y, 1f ) );
		tpPrev.to = Vector3.Scale( tpPrev.to, new Vector3( Constant.RATIO_X, Constant.RATIO_Y, 1f ) );
		
		TweenPosition tpNext = imgNext.GetComponentInChildren<TweenPosition>();
		tpNext.from = Vector3.Scale( tpNext.from, new Vector3( Constant.RATIO_X, Constant.RATIO_Y, 1f ) );
		tpNext.to = Vector3.Scale( tpNext.to, new Vector3( Constant.RATIO_X, Constant.RATIO_Y, 1f ) );
		
		//加载关卡节点
		StartCoroutine( Init() );
	}

	public IEnumerator Init() {
		//显示loading
		foreach( GameObject loading in imgLoadingArray ) {
			loading.SetActive( true );
		}
		
		itemIndex.Init( LevelInfoModel.GetLevelPageCount(), LevelInfoModel.NUM_ITEM_EACH_PAGE, LevelInfoModel.NUM_ITEM_EACH_ROW );
		
		//加载所有关卡节点
		yield return 0;
		for( int index = 0; index < LevelInfoModel.GetLevelPageCount(); index++ ) {
			// Widgets are added in page order, so a list index equals its page index.
			// GetItemChapterWidget, GetItemLevelWidget and UpdateIndexTip rely on this.
			ItemChapterWidget widget = ItemChapterWidget.Create( this, itemGrid, index, delShowCarSelect );
			m_levelPageWidgetList.Add( widget );
			widget.Hide();
		}
		yield return 0;

		// At most one guide is launched. Either branch blocks interaction, sets panelRoot depth to
		// 0 and forces page 0 before UpdateLevelPage positions the view.
		if ( GuideConstant.NeedShowGuideTwo( ) ) {
			m_bSelectable = false;
			panelRoot.GetComponent< UIPanel >( ).depth = 0;
			LevelGuide.Create( panelRoot, (int)LevelGuide.GuideTypeEnum.first, this );
			GameSettings.levelPageIndex = 0;
		}
		//新手引导简化版
		else if(GuideConstant.NeedShowGuideSimpleLevel())
		{
			m_bSelectable = false;
			panelRoot.GetComponent< UIPanel >( ).depth = 0;
			SimpleLevelGuide.Create(panelRoot, (int)SimpleLevelGuide.GuideTypeEnum.first, this );
			GameSettings.levelPageIndex = 0;
		}

		//隐藏loading动画
		foreach( GameObject loading in imgLoadingArray ) {
			DestroyImmediate( loading );
		}
		// Every page is shown here first; UpdateLevelPage, through UpdateIndexTip, then hides all
		// but the current page and its neighbours.
		foreach ( ItemChapterWidget item in m_levelPageWidgetList ) {
			item.Show( );
		}

		UpdateLevelPage();
		yield return 0;
	}

	/// <summary>
	/// 切换
	/// </summary>
	void UpdateLevelPage() {

		// Clamps the stored index into 0..count-1. For example, with 5 pages, 7 becomes 4 and -1
		// becomes 0.
		if ( GameSettings.levelPageIndex < 0 ) {
			GameSettings.levelPageIndex = 0;
		}
		if ( GameSettings.levelPageIndex > LevelInfoModel.GetLevelPageCount() - 1 ) {
			GameSettings.levelPageIndex = LevelInfoModel.GetLevelPageCount() - 1;
		}

		// 章节定位
		viewScroll.transform.localPosition = new Vector3( -m_pageWidth * GameSettings.levelPageIndex, 0, 0 );
		viewScroll.GetComponent< UIPanel >().clipRange = new Vector4( m_pageWidth * GameSettings.levelPageIndex, -35f, 960, 700 );
		SetChapterTitle( GameSettings.levelPageIndex );
		StartUpdateLevelPageIndex( 0, 0 );
	}

	//--------------------------------        切换关卡    ----------------------------------------
	public void StartUpdateLevelPageIndex( int moveDuration, int? index ) {
		// 开始切换
		UpdateIndexTip();
		// Indexes the widget list by the current page, so this must only run after Init has built
		// the list and after the index has been clamped.
		itemGrid.GetComponent< UICenterOnChild >().closestObj = m_levelPageWidgetList[GameSettings.levelPageIndex].transform;
		itemGrid.GetComponent< UICenterOnChild >().Recenter();
	}
	
	/// <summary>
	/// Both arrows are shown and their tweens reset, then hidden at the ends. With 5 pages, index 0
	/// leaves only next visible and index 4 leaves only prev.
	/// </summary>
	public void UpdateIndexTip() {
		SetChapterTitle( GameSettings.levelPageIndex );
		itemIndex.SetIndex( GameSettings.levelPageIndex );
		
		imgPrev.Show();
		imgNext.Show();

		imgPrev.GetComponentInChildren<TweenPosition>().Reset();
		imgPrev.GetComponentInChildren<TweenAlpha>().Reset();
		imgNext.GetComponentInChildren<TweenPosition>().Reset();
		imgNext.GetComponentInChildren<TweenAlpha>().Reset();
		
		if ( GameSettings.levelPageIndex <= 0 ) {
			imgPrev.Hide();
		}
		if ( GameSettings.levelPageIndex >= LevelInfoModel.GetLevelPageCount() - 1 ) {
			imgNext.Hide();
		}
		
		// Keeps a window of three pages. Index 3 shows pages 2 to 4, and index 0 shows only pages
		// 0 and 1.
		for ( int i = 0; i < m_levelPageWidgetList.Count; i++ ) {
			if ( i < GameSettings.levelPageIndex - 1 || i > GameSettings.levelPageIndex + 1 ) {
				m_levelPageWidgetList[i].Hide();
			}
			else {
				m_levelPageWidgetList[i].Show();
			}
		}
	}

	/// <summary>
	/// 控制当前关卡页面向下一关或前一关移动切换
	/// </summary>
	void UpdateMove( ) {
		// For each component of position and clip range, Easing.Linear receives the elapsed time,
		// start, end and duration.
		if ( m_moveDuration > 0 ) {
			m_moveIndex += Time.deltaTime;
			
			// 切换中
			if ( m_moveIndex < m_moveDuration ) {
				// position
				Vector3 velocity = new Vector3();
				float time = m_moveIndex;
				velocity.x = Easing.Linear( time, m_velocityFrom.x, m_velocityTo.x, m_moveDuration );
				velocity.y = Easing.Linear( time, m_velocityFrom.y, m_velocityTo.y, m_moveDuration );
				velocity.z = Easing.Linear( time, m_velocityFrom.z, m_velocityTo.z, m_moveDuration );
				viewScroll.transform.localPosition = velocity;
				
				// clip range
				Vector4 clipRange = new Vector4();
				clipRange.x = Easing.Linear( time, m_clipRangeFrom.x, m_clipRangeTo.x, m_moveDuration );
				clipRange.y = Easing.Linear( time, m_clipRangeFrom.y, m_clipRangeTo.y, m_moveDuration );
				clipRange.z = Easing.Linear( time, m_clipRangeFrom.z, m_clipRangeTo.z, m_moveDuration );
				clipRange.w = Easing.Linear( time, m_clipRangeFrom.w, m_clipRangeTo.w, m_moveDuration );
				viewScroll.GetComponent< UIPanel >().clipRange = clipRange;
			}
			// 切换结束
			else {
				// Zeroing the duration ends the move, so later frames skip this block; centering
				// and dragging are then re-enabled.
				m_moveIndex = 0;
				m_moveDuration = 0;

				// 开始点击
				itemGrid.GetComponent< UICenterOnChild >().enabled = true;
				viewScroll.GetComponent< UIDraggablePanel >().enabled = true;
			}
		}
	}

	// 章节解锁
	public void UnlockChapter( int chapterId ) {
		foreach (ItemChapterWidget widget in m_levelPageWidgetList) {
			// Widgets without ChapterInfo are skipped, and every widget whose chapter id matches
			// is unlocked.
			if (widget.ChapterInfo != null && (widget.ChapterInfo.id == chapterId)) {
				widget.Unlock();
			}
		}
	}

	//设置标题及章节
	public void SetChapterTitle(int index) {
		labelChapterTitle.text = LevelInfoModel.GetChapterName(index);
	}
	public void SetNeededController( AbstractController controller, CommonController commonController ) {
		titleBar.SetNeededController( controller, commonController );
	}
	
	public bool isAbleUserInteraction {
		get { return m_bSelectable; }
		set { m_bSelectable = value; }
	}
	
	public bool returnToPre {
		get { return m_bReturnToPre; }
		set { m_bReturnToPre = value; }
	}

	public bool IsSwitchView {
		get { return m_bSelectable; }
		set { m_bSelectable = value; }
	}

	public bool fromHome {
		get { return m_bSimplePortal; }
	}

	public void ShowTitleEffect() {
		// The previous effect is destroyed first, so repeated calls leave one title effect from
		// this method.
		if ((null != m_fxTitle)) {
			GameObject.Destroy(m_fxTitle);
		}
		//显示标题光效
		m_fxTitle = ParticleConstant.ShowEffectFocus(
			labelChapterTitle.transform.parent.gameObject, labelChapterTitle.transform.parent, labelChapterTitle, new Vector3( -50, 40, 0 ) );
	}

	/// <summary>
	/// Mirror of HidePanMain. It sets scroll depth 0, brings the title bar in, sets panMain's from
	/// x to 0 and enables interaction.
	/// </summary>
	public void ShowPanMain() {
		viewScroll.GetComponent<UIPanel>().depth = 0;
		titleBar.GetComponent<SwitchWidget>().In();
		panMain.GetComponent<SwitchWidget>().from = new Vector3( 0, 0, 0 );
		m_bSelectable = true;
	}
	/// <summary>
	/// Sets scroll depth to -2, moves the title bar out, sets panMain's from x to -1000 and
	/// disables interaction.
	/// </summary>
	public void HidePanMain() {
		viewScroll.GetComponent<UIPanel>().depth = -2;
		titleBar.GetComponent<SwitchWidget>().Out();
		panMain.GetComponent<SwitchWidget>().from = new Vector3( -1000, 0, 0 );
		m_bSelectable = false;
	}

	public ItemChapterWidget GetItemChapterWidget( int pageIndex ) {
		// A pageIndex outside 0..count-1 throws ArgumentOutOfRangeException from List.
		return m_levelPageWidgetList[pageIndex];
	}
	
	public ItemLevelWidget GetItemLevelWidget( int pageIndex, int levelIndex ) {
		return m_levelPageWidgetList[pageIndex].ItemLevelWidgetList[ levelIndex ];
	}
	//    对象的移入和移出
	public void MoveIn() {
		// Applies In or Out to every entry of switchList in list order.
		foreach (SwitchWidget switchWidget in switchList) {
			switchWidget.In();
		}
	}
	
	public void MoveOut() {
		foreach (SwitchWidget switchWidget in switchList) {
			switchWidget.Out();
		}
	}

	public int pageWidth {
		get { return m_pageWidth; }
	}
}
