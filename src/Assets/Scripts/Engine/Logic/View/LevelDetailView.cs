/*
 * Fills the level-detail panel. Awake sets the fixed labels. SetLevelInfo writes the level's
 * title, type, difficulty, weather, pass condition, rewards and car limit, and creates one player
 * item plus one per bound entry. After the panel's slide-in time plus 0.2 s, or at once without a
 * SwitchWidget, it plays a focus effect on the weather icon. UpdateHeroInfo refreshes the first
 * player item, so SetLevelInfo must run before it.
 */
using UnityEngine;

public class LevelDetailView : AbstractView{

	private LevelInfo nowLevelInfo;

	private GameObject itemPlayerWidget;

	public UILabel urlChapterLevel;
	public UILabel urlType;
	public UILabel urlMitString;

	public UISprite urlChapterSprite;

	public UILabel urlTarget;
	public ItemStarListWidget urlDifficult;

	public UILabel urlTargetText;
	
	public GameObject playerRoot;
	
	public UISprite urlIC;
	public UILabel urlICText;
	public UILabel urlConditionPass;
	
	public UILabel urlComplete;
	public UILabel urlAwardString;
	public UILabel urlFirstComplete;
	
	public UILabel urlAward;

	public GameObject itemAwardRoot;
	
	public UILabel urlRRLimit;
	
	public LabelButtonWidget urlSelectCar;

	/// <summary>
	/// This property and VIEW_BTN_START_LEVEL both return the select-car button.
	/// </summary>
	public LabelButtonWidget mActionFightButton {
		get { return urlSelectCar; }
	}

	public LabelButtonWidget VIEW_BTN_START_LEVEL {
		get { return urlSelectCar; }
	}

	private void Awake(){
		urlTarget.text = i18n.GetString(191);
		urlTargetText.text = i18n.GetString(192);

		urlComplete.text = i18n.GetString(174);
		urlAwardString.text = i18n.GetString(175);
		urlFirstComplete.text = i18n.GetString(176);
		urlAward.text = i18n.GetString(177);

		urlSelectCar.SetLabel( i18n.GetString(229) );
	}

	// Use this for initialization
	void Start () {

	}

	public void UpdateHeroInfo(){
		itemPlayerWidget.GetComponent<ItemPlayerWidget>().UpdateHeroInfo();
	}

	public void SetDelSelectCar( UIEventListener.VoidDelegate delSelectCar ){
		urlSelectCar.SetDelegate( delSelectCar );
	}

	public void SetLevelInfo( LevelInfo levelInfo ){
		this.nowLevelInfo = levelInfo;

		// Only the career and special modes set the title; any other mode leaves the label
		// unchanged.
		if( levelInfo.levelMode.Equals(LevelInfo.LevelModeEnum.career.ToString()) ){
			urlChapterLevel.text = i18n.GetString(levelInfo.chapterName) + " " + levelInfo.LevelName;
		}else if( levelInfo.levelMode.Equals(LevelInfo.LevelModeEnum.special.ToString()) ){
			urlChapterLevel.text = i18n.GetString(129) + i18n.GetString(496)
			+ i18n.GetString(levelInfo.SpecialInfo.descirption) + i18n.GetString(497);
		}

		urlType.text = i18n.GetString(levelInfo.strType);
		urlMitString.text = levelInfo.mitString;

		urlChapterSprite.spriteName = levelInfo.sign;

		urlDifficult.SetStarCount( levelInfo.difficult );

		// bound
		itemPlayerWidget = ItemPlayerWidget.Create(playerRoot,0,true,null);
		for (int i = 0; i < levelInfo.bound.Length; i++) {
			ItemPlayerWidget.Create(playerRoot,i+1,false, levelInfo.bound[i]);
		}

		urlIC.spriteName = levelInfo.ICInfo.spriteWeather;
		urlICText.text = i18n.GetString(levelInfo.ICInfo.weather);

		// Places the label 5 units right of the end of the weather text, keeping its own y and z.
		// For weather text at x = 100 with width 60, the label goes to x = 165.
		urlConditionPass.transform.localPosition = new Vector3( 0,urlConditionPass.transform.localPosition.y,urlConditionPass.transform.localPosition.z )
			+ new Vector3( urlICText.transform.localPosition.x+urlICText.width+5,0,0 );

		urlConditionPass.text = i18n.GetString(496)
			+ levelInfo.GetConditionPassShow()
				+ i18n.GetString(497);

		ItemAwardWidget.Create( itemAwardRoot,levelInfo );

		urlRRLimit.text = nowLevelInfo.GetCarLimitShow();

		float invokeTime = 0;
		SwitchWidget switchWidget = GetComponent<SwitchWidget>();
		if( null != switchWidget ){
			invokeTime = switchWidget.moveInCost + 0.2f;
		}

		Invoke("SetLevelInfoInvoke",invokeTime);
	}

	protected void SetLevelInfoInvoke(){
		ParticleConstant.ShowEffectFocus( urlIC.transform.parent.gameObject,urlIC.transform.parent,urlICText,null);
	}
}
