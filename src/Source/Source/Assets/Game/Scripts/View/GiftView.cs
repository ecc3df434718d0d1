/*
 * Shows one gift-pack offer built from a GiftInfo. Init fills the title and description and
 * positions the price label, price container and buy button by whether the type is superpack. It
 * also builds the price row from priceInfo and spawns ItemGiftWidget entries for rewardList.
 * RefreshLabel formats the price text per gift type. For testcar it derives a countdown from
 * GameSettings.getPieEventTime, ticks it once per second through CountDownGiftTime, and mirrors it
 * into an optional confirm dialog. Button delegates must be assigned by the caller before Start
 * wires them.
 */
using GameEnum;
using System;
using UnityEngine;

public class GiftView : AbstractView
{
	private GameObject _parentContainer;

	private GiftInfo _giftInfo;

	private DialogCommonController labelController;

	public UILabel labelTitle;

	public ImageButtonWidget btnGet;

	public UILabel labelTip;

	public GameObject gContainer;

	public UISprite spriteReward2;

	public UILabel labelReward2;

	public GameObject gContainer2;

	public UISprite spriteReward1;

	public UILabel labelReward1;

	public GameObject gContainer3;

	public UISprite spriteReward3;

	public UILabel labelReward3;

	public LabelButtonWidget btnGet2;

	public UIAtlas atlas;

	public SwitchScaleWidget[] panelSwitchWidgetAry;

	public UIEventListener.VoidDelegate del2;

	public UIEventListener.VoidDelegate del;

	/// <summary>
	/// Sprite name of the separator placed between adjacent rewards in the non-superpack layout.
	/// </summary>
	private string _strSignNormal = "img_and";

	/// <summary>
	/// Seconds left in the two-hour testcar window; recomputed by RefreshLabel and decremented by
	/// CountDownGiftTime.
	/// </summary>
	private int countDownPieEventSeconds = 7200;

	private static Vector3 _localPositionTitle = new Vector3(0f, -41f, 0f);

	private static Vector3 _localPositionTitle2 = new Vector3(-90f, -100f, 0f);

	private static Vector3 _localPositionLabel = new Vector3(0f, -70f, 0f);

	private static Vector3 _localPositionLabel2 = new Vector3(-30f, -140f, 0f);

	private static Vector3 _localPositionBtn = new Vector3(0f, -130f, 0f);

	private static Vector3 _localPositionBtn2 = new Vector3(180f, -130f, 0f);

	public GameObject parentContainer
	{
		get
		{
			return this._parentContainer;
		}
		set
		{
			this._parentContainer = value;
		}
	}

	public string getCountDownPieEvent
	{
		get
		{
			return Utils.ConvertTime2String4HMS(this.countDownPieEventSeconds, "{0}:{1}:{2}");
		}
	}

	public DialogCommonController confirmDialog
	{
		set
		{
			this.labelController = value;
		}
	}

	private void Awake()
	{
	}

	private void Start()
	{
		// del and del2 are read only here, so they must be set before Start runs.
		this.btnGet2.SetDelegate(this.del2);
		this.btnGet.SetDelegate(this.del);
	}

	private void OnApplicationPause(bool pause)
	{
		// On resume the remaining time is recomputed from the clock, so time spent paused is
		// counted.
		if (!pause)
		{
			this.RefreshLabel();
		}
	}

	public void Init(GiftInfo giftInfo, Vector3? titlePosition)
	{
		this._giftInfo = giftInfo;
		this.labelTitle.text = giftInfo.title;
		this.labelTip.text = giftInfo.description;
		// Non-superpack offers use the centred title, container and button positions; superpack
		// offers use the offset set.
		if (!giftInfo.type.Equals(GiftInfo.TypeEnum.superpack.ToString()))
		{
			this.labelReward2.transform.localPosition = GiftView._localPositionTitle;
			this.gContainer2.transform.localPosition = GiftView._localPositionLabel;
			this.btnGet2.SetPos(GiftView._localPositionBtn);
		}
		else
		{
			this.labelReward2.transform.localPosition = GiftView._localPositionTitle2;
			this.gContainer2.transform.localPosition = GiftView._localPositionLabel2;
			this.btnGet2.SetPos(GiftView._localPositionBtn2);
		}
		this.RefreshLabel();
		SwitchScaleWidget[] array = this.panelSwitchWidgetAry;
		for (int i = 0; i < array.Length; i++)
		{
			SwitchScaleWidget switchScaleWidget = array[i];
			// Each switch widget hides toward titlePosition, which the caller may pass as null.
			switchScaleWidget.vectorHidePosition = titlePosition;
		}
		// Without priceInfo or a positive amount the price container is destroyed. Otherwise both
		// price icons take the diamond or coin sprite matching priceType, and any other currency
		// keeps the prefab's sprites.
		if (giftInfo.priceInfo == null || giftInfo.priceInfo.amountValue <= 0)
		{
			UnityEngine.Object.Destroy(this.gContainer2);
		}
		else
		{
			this.labelReward1.text = giftInfo.valueAmount.ToString();
			this.labelReward3.text = giftInfo.priceInfo.amountValue.ToString();
			string priceType = giftInfo.priceInfo.priceType;
			if (priceType.Equals(GameData.CurrencyTypeEnum.DIA.ToString()))
			{
				this.spriteReward1.spriteName = GameData.ItemImgEnum.item_diamond.ToString();
				this.spriteReward3.spriteName = GameData.ItemImgEnum.item_diamond.ToString();
			}
			else if (priceType.Equals(GameData.CurrencyTypeEnum.COI.ToString()))
			{
				this.spriteReward1.spriteName = GameData.ItemImgEnum.item_coin.ToString();
				this.spriteReward3.spriteName = GameData.ItemImgEnum.item_coin.ToString();
			}
			this.gContainer2.SetActive(true);
		}
		this.btnGet2.SetLabel(GiftInfoModel.GetLabelText(giftInfo));
		if (!giftInfo.type.Equals(GiftInfo.TypeEnum.superpack.ToString()))
		{
			UnityEngine.Object.Destroy(this.spriteReward2.gameObject);
			for (int j = 0; j < giftInfo.rewardList.Count; j++)
			{
				ItemGiftWidget.Create(this.gContainer, j, giftInfo.rewardList.Count, giftInfo.rewardList[j], true);
			}
			// One separator fewer than rewards. For example, three rewards get two signs, placed
			// by GetPositionOfList over Count − 1 slots.
			for (int k = 0; k < giftInfo.rewardList.Count - 1; k++)
			{
				UISprite uISprite = NGUITools.AddSprite(this.gContainer, this.atlas, this._strSignNormal);
				uISprite.transform.localPosition = new Vector3((float)Utils.GetPositionOfList(k, giftInfo.rewardList.Count - 1, 180), 0f, 0f);
				uISprite.depth = 58;
				uISprite.height = 40;
				uISprite.width = 40;
			}
		}
		else
		{
			this.spriteReward2.gameObject.SetActive(true);
			// Superpack skips the first reward and lays out the rest in a grid. For example, four
			// rewards create three widgets at indexes 0 to 2, with total still passed as 4.
			for (int l = 0; l < giftInfo.rewardList.Count - 1; l++)
			{
				ItemGiftWidget.Create(this.gContainer, l, giftInfo.rewardList.Count, giftInfo.rewardList[l + 1], false);
			}
		}
	}

    private void RefreshLabel()
    {
        if (this._giftInfo.type.Equals(GiftInfo.TypeEnum.testcar.ToString()))
        {
            // Elapsed seconds are clock seconds minus the stored event time. For example, 1800
            // elapsed seconds leave 7200 − 1800 = 5400, formatted through ConvertTime2String4HMS.
            double dstResult = Convert.ToDouble(GameSettings.getPieEventTime);
            var timeSpan = new TimeSpan(DateTime.Now.Ticks);
            double totalSeconds = timeSpan.TotalSeconds;
            this.countDownPieEventSeconds = 7200 - (int)(totalSeconds - dstResult);
            if (this.countDownPieEventSeconds <= 0)
            {
                this.countDownPieEventSeconds = 0;
            }
            else if (!base.IsInvoking("CountDownGiftTime"))
            {
                base.InvokeRepeating("CountDownGiftTime", 0f, 1f);
            }
            string text = Utils.ConvertTime2String4HMS(this.countDownPieEventSeconds, "{0}:{1}:{2}");
            // priceAmount serves as a format string; the testcar branch passes it the countdown
            // text as its only argument.
            this.labelReward2.text = string.Format(this._giftInfo.priceAmount, text);
            if (null != this.labelController)
            {
                this.labelController.InitContent(string.Format(i18n.GetString(467), text));
            }
        }
        else if (this._giftInfo.type.Equals(GiftInfo.TypeEnum.firstpay.ToString()))
        {
            // The first-pay offer shows the display price of shop entry 1.
            ShopInfo shopInfo = ShopInfoModel.GetShopInfo(1);
            this.labelReward2.text = string.Format(this._giftInfo.priceAmount, shopInfo.priceInfo.priceValueShow);
        }
        else if (this._giftInfo.type.Equals(GiftInfo.TypeEnum.superpack.ToString()))
        {
            this.labelReward2.text = string.Format(this._giftInfo.priceAmount, this._giftInfo.valueAmount, this._giftInfo.priceInfo.amountValue);
        }
        else
        {
            this.labelReward2.text = this._giftInfo.priceAmount;
        }
    }

	protected void CountDownGiftTime()
	{
		if (this.countDownPieEventSeconds <= 0)
		{
			return;
		}
		string text = Utils.ConvertTime2String4HMS(this.countDownPieEventSeconds, "{0}:{1}:{2}");
		this.labelReward2.text = string.Format(this._giftInfo.priceAmount, text);
		if (null != this.labelController)
		{
			this.labelController.InitContent(string.Format(i18n.GetString(467), text));
		}
		// Decrements after displaying, so the first tick shows the value RefreshLabel just
		// computed.
		this.countDownPieEventSeconds--;
	}

	public void DisableBtnGet()
	{
		this.btnGet2.Disabled();
	}

    public void MoveOut()
    {
        SwitchScaleWidget[] array = this.panelSwitchWidgetAry;
        for (int i = 0; i < array.Length; i++)
        {
            SwitchScaleWidget switchScaleWidget = array[i];
            switchScaleWidget.Out();
        }
        if (null != this._parentContainer)
        {
            this._parentContainer.GetComponent<SwitchWidget>().Out();
        }
        // Adds a TweenAlpha that fades this view from opaque to transparent over 0.2 seconds.
        TweenAlpha tweenAlpha = base.gameObject.AddComponent<TweenAlpha>();
        tweenAlpha.from = 1f;
        tweenAlpha.to = 0f;
        tweenAlpha.duration = 0.2f;
        tweenAlpha.method = UITweener.Method.EaseOut;
    }
}
