/*
 * Shows the reward screen after a won race, using a ResultInfo for the medal and coin breakdown,
 * one medal chest per medal and one purple chest. Init must be called with the result before any
 * chest can be clicked. It fills the labels, wires the chests the player can open and tracks which
 * are open in treasureOpened. A medal chest opens only once, shows its item and then fires
 * mActionDelegate. The purple chest opens at once when free; otherwise the click goes to
 * ButtonTreasureImportantDelegate, and OpenTreasureImportant is called after the purchase
 * succeeds.
 */
using System.Collections.Generic;
using UnityEngine;

// 胜利后的奖励：奖章、金币、宝箱
public class ResultAfterWinView : AbstractView
{
	private const float TIME_SHOW_GUIDE = 0.5f;

	public UITexture textureTitleBg;
	public GameObject buttonParent;
	public UILabel labelMedalTitle;
	public UILabel labelMedal;
	public UILabel labelCoinTitle;
	public UILabel labelCoin;
	public UILabel labelPassAward;
	public UILabel labelBreakRecord;
	public UILabel labelPickup;
	public UILabel labelAddition;
	public ItemResultAwardTreasureWidget[] treasureWidgets;
	public ItemResultAwardTreasureWidget mItemImportant;
	public LabelButtonWidget mHeroSkillEventButton;
	public LabelButtonWidget buttonContinue;

	public UIEventListener.VoidDelegate ButtonLevelSelectDelegate;
	public UIEventListener.VoidDelegate ButtonRestartDelegate;
	public UIEventListener.VoidDelegate ButtonTreasureImportantDelegate;
	// 开启一个奖章宝箱后的回调
	public Constant.VoidVoidDelegate mActionDelegate;

	private ResultInfo resultInfo;
	private bool[] treasureOpened;
	private bool importantOpened;
	private List<ItemResultAwardTreasureWidget> openableTreasureWidgets = new List<ItemResultAwardTreasureWidget>();

	void Awake()
	{
		labelMedalTitle.text = i18n.GetString(282);
		labelCoinTitle.text = i18n.GetString(286);
		mHeroSkillEventButton.SetLabel(294);
		buttonContinue.SetLabel(295);
	}

	/// <summary>
	/// Start runs after Awake and before the first frame, so delegate fields assigned right after
	/// the view is instantiated are the ones handed to the buttons.
	/// </summary>
	void Start()
	{
		mHeroSkillEventButton.SetDelegate(ButtonLevelSelectDelegate);
		buttonContinue.SetDelegate(ButtonRestartDelegate);
	}

	public void Init(ResultInfo ri)
	{
		resultInfo = ri;
		ShowAward();

		// 每个奖章开启一个宝箱
		treasureOpened = new bool[ri.treasures.Length];
		// treasureOpened is sized by the medal count, not by the widget count, so
		// IsTreasureAllOpened only looks at chests the player can open.
		for (int i = 0; i < treasureWidgets.Length; i++)
		{
			// The closure needs its own copy of i, because every closure would otherwise share the
			// loop variable and open the last index.
			int index = i;
			if (i < ri.treasures.Length)
			{
				treasureWidgets[i].Init(null, delegate(GameObject go) { OpenTreasure(index); });
				openableTreasureWidgets.Add(treasureWidgets[i]);
			}
			else
			{
				// Chests past the medal count get a locked caption built from text 291 and their
				// 1-based position, and no click handler. For example, with 1 medal and 3 widgets,
				// widget 0 can be opened and widgets 1 and 2 show positions 2 and 3.
				treasureWidgets[i].Init(string.Format(i18n.GetString(291), i + 1), null);
			}
		}

		// 紫色宝箱用钻石开启
		mItemImportant.Init(BuyInfoModel.GetInfo(ri.importantBuyId).currencyValue.ToString(), new UIEventListener.VoidDelegate(OnClickTreasureImportant));
	}

	public void ShowAward()
	{
		labelMedal.text = resultInfo.medal.ToString();
		labelCoin.text = resultInfo.totalCoin.ToString();
		labelPassAward.text = i18n.GetString(287) + resultInfo.passCoin;
		labelBreakRecord.text = i18n.GetString(288) + resultInfo.recordCoin;
		labelPickup.text = i18n.GetString(289) + resultInfo.pickupCoin;
		labelAddition.text = i18n.GetString(290) + resultInfo.additionCoin;
	}

	private void OpenTreasure(int index)
	{
		// A second click on a chest that is already open does nothing, so the item is shown and
		// the callback fires only once.
		if (treasureOpened[index])
		{
			return;
		}
		treasureOpened[index] = true;
		UMengConstant.CheckFirstOpenBox();
		treasureWidgets[index].ShowItemGet(GetTreasureItem(resultInfo.treasures[index]));
		if (null != mActionDelegate)
		{
			mActionDelegate();
		}
	}

	private void OnClickTreasureImportant(GameObject go)
	{
		if (importantOpened)
		{
			return;
		}
		// isImportantFree is set by ResultInfo during the new-player guide; in every other case
		// the purchase is left to the delegate's owner.
		if (resultInfo.isImportantFree)
		{
			OpenTreasureImportant(null);
		}
		else
		{
			ButtonTreasureImportantDelegate(go);
		}
	}

	// 紫色宝箱开启（免费或购买成功后）
	public void OpenTreasureImportant(string message)
	{
		// This flag makes any later clicks return early in OnClickTreasureImportant.
		importantOpened = true;
		UMengConstant.CheckFirstOpenBoxVIP();
		mItemImportant.ShowItemGet(GetTreasureItem(resultInfo.importantTreasure));
	}

	private static string GetTreasureItem(TreasureInfo treasure)
	{
		// A null treasure, such as importantTreasure when the level has no award, shows an empty
		// item text.
		if (null == treasure)
		{
			return string.Empty;
		}
		return BuyInfoModel.GetItem(treasure.itemName, treasure.itemValue);
	}

	public bool IsTreasureAllOpened()
	{
		// If there are no medal chests, the array is empty and the method returns true.
		foreach (bool opened in treasureOpened)
		{
			if (!opened)
			{
				return false;
			}
		}
		return true;
	}

	public void ShowGuideResultReward(string invokeName)
	{
		// invokeName must name one of the Invoke methods below, because Invoke finds the method on
		// this component by its name after the 0.5 s delay.
		Invoke(invokeName, TIME_SHOW_GUIDE);
	}

	protected void ShowGuideResultRewardInvoke()
	{
		ResultRewardGuide.Create(gameObject, textureTitleBg.depth);
	}

	protected void ShowGuideSimpleResultWinInvoke()
	{
		// ShowAward is passed so the guide can refill the reward labels from resultInfo.
		SimpleResultWinGuide.Create(gameObject, textureTitleBg.depth, this, new Constant.VoidVoidDelegate(ShowAward));
	}

	protected void ShowGuideResultReward4AssistantInvoke()
	{
		ResultRewardGuide4Assistant.Create(gameObject, textureTitleBg.depth);
	}

	// 可以开启的奖章宝箱
	public List<ItemResultAwardTreasureWidget> mItemResultAwardTreasureWidgets
	{
		get { return openableTreasureWidgets; }
	}

	public int importantBuyId
	{
		get { return resultInfo.importantBuyId; }
	}
}
