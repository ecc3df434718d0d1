/*
 * Shows the three offers on the lost-race screen and the result message beneath them. The
 * controller fills the public delegate fields in its Awake. Init then binds each offer to either
 * its purchase delegate or its matching failure delegate, depending on whether the offer applies.
 * BuyedItem01 and BuyedItem02 switch an offer to its failure binding after a purchase. Init
 * finishes by attaching ResultAfterLoseGuide with a message chosen from the star count.
 */
using UnityEngine;

public class AfterLoseView : AbstractView
{
    public UITexture textureTitleBg;
        public UILabel labelTitleText;
        public ImageButtonWidget buttonBack;
        public ItemAfterLoseWidget Item01;
        public ItemAfterLoseWidget Item02;
        public ItemAfterLoseWidget Item03;
        public UILabel labelFailureBuyTips;

        public UIEventListener.VoidDelegate BackDelegate;
        public UIEventListener.VoidDelegate WrenchRepairDelegate;
        public UIEventListener.VoidDelegate CarTryDelegate;
        public UIEventListener.VoidDelegate TreasureExchangeDelegate;
        public UIEventListener.VoidDelegate WrenchRepairFailureDelegate;
        public UIEventListener.VoidDelegate CarTryFailureDelegate;

        // 三个妙招的父节点
        public GameObject ConsumeRootGo {
            get { return Item01.transform.parent.gameObject; }
        }
	public AfterLoseView()
	{
	}
    
    private void Awake ()
    {
        labelTitleText.text = i18n.GetString (299);
        labelFailureBuyTips.text = i18n.GetString (566);
    }

    private void Start ()
    {
        // Bound in Start, after the Awake calls of the object's components, so the BackDelegate
        // assigned in AfterLoseController.Awake is already present.
        buttonBack.SetDelegate (BackDelegate);
    }

        public void Init(ItemPlayerResultWidget itemPlayerResultWidget) {
            CarInfo carInfo = CarInfoModel.GetSelected ();
            // An unlocked car gets the failure binding and text 302 instead of a price, so repair
            // is only sold for a car that is not unlocked.
            if (!carInfo.isUnlock)
            {
                Item01.Init (WrenchRepairDelegate, i18n.GetString (300), i18n.GetString (301), carInfo.repairValueBuyInfo.currencyValue);
            }
            else
            {
                Item01.Init (WrenchRepairFailureDelegate, i18n.GetString (300), i18n.GetString (301), i18n.GetString (302));
            }

            CarInfo car21 = CarInfoModel.GetCarInfo (11);
            // The trial price comes from the BuyInfo at the car's tryBuyId, the same id that
            // TryTheCar later buys.
            if (car21.canTry)
            {
                Item02.Init (CarTryDelegate, i18n.GetString (303), i18n.GetString (304), BuyInfoModel.GetInfo (car21.tryBuyId).currencyValue);
            }
            else
            {
                Item02.Init (CarTryFailureDelegate, i18n.GetString (303), i18n.GetString (304), i18n.GetString (305));
            }

            ShopInfo shopInfo = ShopInfoModel.GetShopInfo (15);
            Item03.Init (TreasureExchangeDelegate, i18n.GetString (306), i18n.GetString (307), shopInfo.currency.currencyValue);

			//result
			LevelInfo levelInfo = itemPlayerResultWidget.levelInfo;
			// Star count picks the message: 1 and 0 have their own texts; other counts use 670
			// unless the result is a bonus, where 2 to 5 each have a text and any other count
			// leaves the string empty. For example, 3 stars with a bonus gives 668, and without
			// one gives 670.
			string flagStr = string.Empty;
			if (levelInfo.starCount == 1)
			{
				flagStr = i18n.GetString (664);
			}
			else if (levelInfo.starCount == 0)
			{
				flagStr = i18n.GetString (665);
			}
			else {
				if (itemPlayerResultWidget.isBonus)
				{
					if (levelInfo.starCount == 2)
					{
						flagStr = i18n.GetString (666);
					}
					else if (levelInfo.starCount == 4)
					{
						flagStr = i18n.GetString (667);
					}
					else if (levelInfo.starCount == 3)
					{
						flagStr = i18n.GetString (668);
					} else if (levelInfo.starCount == 5)
					{
						flagStr = i18n.GetString (669);
					}
				}
				else
				{
					flagStr = i18n.GetString (670);
				}
			}
			// The guide is layered relative to the title background's depth.
			ResultAfterLoseGuide.Create (gameObject, textureTitleBg.depth, this, flagStr);
		}

		/**
		 * 确定购买修理后的后续处理
		 **/
		public void BuyedItem01() {
			// Same binding that Init uses for an unlocked car.
			Item01.Init (WrenchRepairFailureDelegate, i18n.GetString (300), i18n.GetString (301), i18n.GetString (302));
        }

		/**
		 * 确定购买尝试后的后续处理
		 **/
		public void BuyedItem02() {
			Item02.Init (CarTryFailureDelegate, i18n.GetString (303), i18n.GetString (304), i18n.GetString (305));
        }
}
