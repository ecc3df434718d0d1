/*
 * Renders one reward entry of a gift. Create instantiates the ItemGift prefab under a container
 * and places it either in a row or in a two-column grid. Init then picks the icon sprite and
 * caption from the item type. For the currency and consumable types, the caption joins a type
 * name, a connecting string and the itemId number; for cars, itemId is used to look up a CarInfo.
 */
using System;
using UnityEngine;
using GameEnum;

public class ItemGiftWidget : AbstractWidget
{
	public UIWidget widgetBG;

	public UISprite itemIcon;

	public UILabel labelDes;

	public override void Start()
	{
		base.Start();
	}

	public void Init(GiftItemInfo giftItemInfo, bool flagEffect)
	{
		if (flagEffect)
		{
			ParticleConstant.ShowEffectPropBG03(base.gameObject, base.transform.parent, this.itemIcon.gameObject, this.widgetBG);
		}
		string itemType = giftItemInfo.itemType;
		int itemId = giftItemInfo.itemId;
		// An unknown item type, or a car id with no match, leaves both the icon and the caption
		// empty.
		string str = string.Empty;
		string text = string.Empty;

		if (itemType.Equals(GameData.ItemTypeEnum.coin.ToString())) {
		    str = GameData.ItemImgEnum.item_coin.ToString();
		    text = i18n.GetString(5) + " " + i18n.GetString(498) + itemId;
		} else if (itemType.Equals(GameData.ItemTypeEnum.diamond.ToString())) {
		    str = GameData.ItemImgEnum.item_diamond.ToString();
		    text = i18n.GetString(6) + " " + i18n.GetString(498) + itemId;
		} else if (itemType.Equals(GameData.ItemTypeEnum.gas.ToString())) {
		    str = GameData.ItemImgEnum.item_gas.ToString();
		    text = i18n.GetString(7) + " " + i18n.GetString(498) + itemId;
		} else if (itemType.Equals(GameData.ItemTypeEnum.n2o.ToString())) {
		    str = GameData.ItemImgEnum.item_n2o.ToString();
		    text = i18n.GetString(8) + " " + i18n.GetString(498) + itemId;
		} else if (itemType.Equals(GameData.ItemTypeEnum.dash.ToString())) {
		    str = GameData.ItemImgEnum.item_dash.ToString();
		    text = i18n.GetString(9) + " " + i18n.GetString(498) + itemId;
		} else if (itemType.Equals(GameData.ItemTypeEnum.magnet.ToString())) {
		    str = GameData.ItemImgEnum.item_magnet.ToString();
		    text = i18n.GetString(10) + " " + i18n.GetString(498) + itemId;
		} else if (itemType.Equals(GameData.ItemTypeEnum.car.ToString())) {
		    var carsWithItemId = CarInfoModel.GetCarInfoListByItemId(itemId);
		    // Only the first car matching the item id is used.
		    CarInfo carInfoConfig = (carsWithItemId.Count > 0) ? carsWithItemId[0] : null;
		    
		    if (null != carInfoConfig) {
		        text = i18n.GetString(carInfoConfig.titleId);
		        str = GameData.ItemImgEnum.item_CAR_.ToString() + carInfoConfig.imgId;
		    }

		}
		this.itemIcon.spriteName = str;
		this.labelDes.text = text;
	}

	public static void Create(GameObject parentContainer, int index, int total, GiftItemInfo giftItemInfo, bool specialFlag)
	{
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/Component/ItemGift"));
		gameObject.transform.parent = parentContainer.transform;
		if (specialFlag)
		{
			// Row layout takes x from GetPositionOfList and keeps the container's scale.
			gameObject.transform.localPosition = new Vector3((float)Utils.GetPositionOfList(index, total, 180), 0f, 0f);
			gameObject.transform.localScale = parentContainer.transform.localScale;
		}
		else
		{
			// Grid layout: index 0 goes to (130, 20), 1 to (220, 20), 2 to (130, −70) and 3 to
			// (220, −70), scaled to 75% of the container.
			int num = 130 + 90 * (index % 2);
			int num2 = 20 - 90 * (index / 2);
			gameObject.transform.localPosition = new Vector3((float)num, (float)num2, 0f);
			gameObject.transform.localScale = Vector3.Scale(parentContainer.transform.localScale, new Vector3(0.75f, 0.75f, 0.75f));
		}
		gameObject.transform.localEulerAngles = parentContainer.transform.localEulerAngles;
		// specialFlag doubles as the effect flag, so only row entries get the background particle
		// effect.
		gameObject.GetComponent<ItemGiftWidget>().Init(giftItemInfo, specialFlag);
	}
}
