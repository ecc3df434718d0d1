/*
 * Checks the shop, car, paint, gift and other tables through the game's models, in the test
 * process itself. Nothing is relaunched, so the game's statics and table objects carry over from
 * test to test. Each test except the strings test begins with Clean, then sets only the counts it
 * reads, buys, grants or upgrades, and compares the counts and table state that result.
 */
using System.Linq;
using GameDataInfo;
using UnityEngine;
using Xunit;

// The shop, cars, upgrades, paints, gifts, sign-in, assistant, equipment and strings, through the game's models.
public class DataBTests
{
	// A fresh player: empty PlayerPrefs, the game's data loaded, every car back to its table state (only the first unlocked).
	static void Clean()
	{
		// Reset clears scene objects an earlier test left, such as a tagged ObjPay.
		PlayerLoop.Reset();
		PlayerPrefs.DeleteAll();
		AndroidJavaObject.calls.Clear();
		GameSettings.LoadData();
		LevelInfoModel.currentLevel = null;	// the first level of the first page is selected: a level without a car of its own
		GameSettings.levelPageIndex = 0;
		GameSettings.levelItemIndex = 0;
		// The car objects keep their state between tests, so each is relocked (all but car 0) and
		// then refreshed with UpdateState.
		foreach (CarInfo[] cars in CarInfoData.RESULT)
		{
			foreach (CarInfo car in cars)
			{
				car.locked = car.carId != 0;
				car.UpdateState();
			}
		}
	}

	// ---------------------------------------------------------------- buying

	[Fact]
	public void BuyingWithDiamondsTakesThePriceAndGrantsTheItem()
	{
		Clean();
		GameSettings.CountDiamond = 15;
		GameSettings.CountN2O = 0;
		string toast = null;
		// N2O costs 10 diamonds here (15 to 5) and grants 10 nitro. The toast is formatted from
		// strings 494 and 8 with that count.
		BuyInfoModel.Buy(BuyInfoData.ITEM_N2O, "N2O", null, s => toast = s, null);
		Assert.Equal(5, GameSettings.CountDiamond);
		Assert.Equal(10, GameSettings.CountN2O);
		Assert.Equal(string.Format(i18n.GetString(494), i18n.GetString(8), 10), toast);
	}

	[Fact]
	public void TooFewDiamondsIsRefusedAndTheMissingDiamondsCanOnlyBeBoughtThroughPayment()
	{
		Clean();
		new GameObject("ObjPay").tag = "ObjPay";	// the pay listener of the scene
		GameSettings.CountDiamond = 5;
		GameSettings.CountN2O = 0;
		bool granted = false;
		// Five diamonds against a price of 10 are refused: nothing is taken, nothing is granted
		// and the success callback never runs.
		BuyInfoModel.Buy(BuyInfoData.ITEM_N2O, "N2O", null, s => granted = true, null);
		Assert.False(granted);
		Assert.Equal(5, GameSettings.CountDiamond);
		Assert.Equal(0, GameSettings.CountN2O);
		// the smallest diamond pack that covers the lack is a real-money purchase: it goes to the pay plugin, unanswered
		Assert.Single(AndroidJavaObject.calls, c => c.EndsWith(".payFree()"));
		// the store's pack of 20 (pay point 01), not its iOS twin
		Assert.Contains("currentActivity.onEvent(Pay, Goods_01_Start_PayAnd_FREE)", AndroidJavaObject.calls);
	}

	[Fact]
	public void DiamondsAreExchangedForCoinsAtTheGamesRate()
	{
		Clean();
		GameSettings.CountDiamond = 10;
		GameSettings.CountCoin = 0;
		// All 10 diamonds buy 10000 coins, 1000 a diamond. ExchangeCurrency gives that rate both
		// ways with 2 and 1 as third argument, and 1 for 10 diamonds with 0.
		BuyInfoModel.Buy(BuyInfoData.ITEM_COINPACK_1_IOS, "coins", null, s => { }, null);
		Assert.Equal(0, GameSettings.CountDiamond);
		Assert.Equal(10000, GameSettings.CountCoin);
		Assert.Equal(10000f, BuyInfoModel.ExchangeCurrency("DIA", 10, 2));
		Assert.Equal(10f, BuyInfoModel.ExchangeCurrency("COI", 10000, 1));
		Assert.Equal(1f, BuyInfoModel.ExchangeCurrency("DIA", 10, 0));
	}

	[Fact]
	public void ACarPackUnlocksEachCarOfItsMask()
	{
		Clean();
		GameSettings.CountDiamond = 240;
		// The pack takes all 240 diamonds. 136 = 128 + 8, bits 7 and 3, so only cars 3 and 7 leave
		// the locked list.
		BuyInfoModel.Buy(BuyInfoData.ITEM_CARPACK_1, "pack", null, s => { }, null);
		Assert.Equal(0, GameSettings.CountDiamond);
		// mask 136 = cars 3 (X6) and 7 (HX)
		Assert.Equal(new[] { 1, 2, 4, 5, 6, 8, 9, 10, 11 }, CarInfoModel.GetLockedCarList().Select(c => c.carId));
	}

	[Fact]
	public void AGiftGrantsEachOfItsItemsAndIsMarkedGot()
	{
		Clean();
		GameSettings.CountDiamond = 60;
		GameSettings.CountCoin = 0;
		GameSettings.CountN2O = 0;
		GiftInfo beginner = GiftInfoModel.GetGiftInfoById(BuyInfoModel.GetInfo(BuyInfoData.GIFT_BEGINNER).itemValue);
		// The gift is marked not got first, since another test may have got it. 60 diamonds pay
		// for it, and it grants 20000 coins, 10 nitro and car 2 (mask 4 = bit 2).
		GameSettings.SetGiftGot(beginner, false);
		BuyInfoModel.Buy(BuyInfoData.GIFT_BEGINNER, "gift", null, s => { }, null);
		Assert.Equal(20000, GameSettings.CountCoin);
		Assert.Equal(10, GameSettings.CountN2O);
		Assert.False(CarInfoModel.GetCarInfo(2).locked);	// car mask 4: CAMARO
		Assert.True(beginner.isItemGot);
	}

	// ---------------------------------------------------------------- cars

	[Fact]
	public void CarsAreListedByClassOnlyTheFirstIsUnlockedAndALockedChoiceFallsBackToTheMainCar()
	{
		Clean();
		GameSettings.MAIN_CAR_ID = 0;
		// The class sizes add to 3 + 4 + 3 + 2 = 12 cars, and with only car 0 open, 11 are locked.
		Assert.Equal(new[] { 3, 4, 3, 2 }, Enumerable.Range(0, CarInfoModel.GetClassCount()).Select(CarInfoModel.GetClassSubCount));
		Assert.Equal("A", CarInfoModel.GetCarInfo(2, 0).className);
		Assert.Equal(11, CarInfoModel.GetLockedCarList().Count);

		// Choosing locked car 9 selects it at first, but the main car stays 0, and asking for the
		// main car moves the selection back to car 0.
		CarInfoModel.ChooseTheCar(9);
		Assert.Same(CarInfoModel.GetCarInfo(9), CarInfoModel.GetSelected());
		Assert.Same(CarInfoModel.GetCarInfo(0), CarInfoModel.GetUnlockedCarInfo());
		Assert.Same(CarInfoModel.GetCarInfo(0), CarInfoModel.GetMainCarInfo());	// VENENO is locked
		Assert.Same(CarInfoModel.GetCarInfo(0), CarInfoModel.GetSelected());

		// Once the car is unlocked, the same choice sticks and is saved as MAIN_CAR_ID 9.
		GameSettings.UnlockCar(CarInfoModel.GetCarInfo(9));
		CarInfoModel.ChooseTheCar(9);
		Assert.Same(CarInfoModel.GetCarInfo(9), CarInfoModel.GetMainCarInfo());
		Assert.Equal(9, GameSettings.MAIN_CAR_ID);
	}

	[Fact]
	public void ACarsPerformanceScoreComesFromItsCurrentAndFullyUpgradedFigures()
	{
		Clean();
		CarInfo car = CarInfoModel.GetCarInfo(0);
		Assert.Equal(new object[] { 220f, 17f, 55f, 2 }, new object[] { car.maxSpeed, car.accele, car.control, car.crash });
		Assert.Equal(541, car.currentPerformanceValue);
		Assert.Equal(683, car.topPerformanceValue);
	}

	// ---------------------------------------------------------------- upgrades and paint

	[Fact]
	public void AnUpgradeIsBoughtLevelByLevelUntilTheCarIsFull()
	{
		Clean();
		CarInfo car = CarInfoModel.GetCarInfo(0);
		GameSettings.CountCoin = 250;
		// The first speed level takes all 250 coins, raises speed from 220 to 223 and moves the
		// next price to UPGRADE3.
		BuyInfoModel.Buy(car.dMaxspeed, null, null, s => GameSettings.UpgradeLevelMaxspeed(car, null), null);
		Assert.Equal(0, GameSettings.CountCoin);
		Assert.Equal(223f, car.maxSpeed);
		Assert.Equal(BuyInfoData.UPGRADE3, car.dMaxspeed);

		// the jeep starts at its second crash level; the rest of the car is priced in diamonds
		Assert.Equal(1, car.crashCurrentIndex);
		Assert.Equal(BuyInfoData.IMPACT3, car.dCrash);
		BuyInfo rest = car.repairValueBuyInfo;
		Assert.Equal("DIA", rest.currency);
		Assert.Equal(106, rest.currencyValue);	// speed 28.5 + acceleration 28.75 + control 28.75 + crash 20

		// Setting a stat to its last index fills it. The car counts as full only once crash is
		// filled too, with speed at 255, crash at 3 and -1 as the speed price, meaning no further
		// level.
		GameSettings.UpgradeLevelMaxspeed(car, car.maxPerMaxspeed - 1);
		GameSettings.UpgradeLevelAccele(car, car.maxPerAccele - 1);
		GameSettings.UpgradeLevelControl(car, car.maxPerControl - 1);
		Assert.False(car.upgradeIsFull);
		GameSettings.UpgradeLevelCrash(car, car.maxPerCrash - 1);
		Assert.True(car.upgradeIsFull);
		Assert.Equal(new object[] { 255f, 3 }, new object[] { car.maxSpeed, car.crash });
		Assert.Equal(-1, car.dMaxspeed);
		Assert.Equal(car.topPerformanceValue, car.currentPerformanceValue);
	}

	[Fact]
	public void PaintsBelongToTheirCarLockedOnesOpenWhenBoughtAndTheChoiceIsKept()
	{
		Clean();
		CarInfo car = CarInfoModel.GetCarInfo(1);
		PaintInfo[] paints = PaintInfoModel.GetPaintList(1);
		Assert.Equal(new[] { PaintInfoData.White_PY, PaintInfoData.Red_PY, PaintInfoData.White_DPY }, paints.Select(p => p.paintId));
		// The paint is locked by hand, bought for all 2000 coins and unlocked in the success
		// callback. It must stay open after needDiamond is set.
		GameSettings.SetPaintLocked(paints[1], true);
		Assert.True(paints[1].inscrutable);

		GameSettings.CountCoin = 2000;
		BuyInfoModel.Buy(paints[1].buyId, null, null, s => GameSettings.UnlockPaint(paints[1]), null);
		Assert.Equal(0, GameSettings.CountCoin);
		paints[1].needDiamond = true;	// as the table reads on the next start
		Assert.False(GameSettings.GetPaintLocked(paints[1]));

		// Paint index 1 is saved for car 1, and UpdateState applies it.
		GameSettings.SetIndexCarPaint(car, 1);
		car.UpdateState();
		Assert.Same(paints[1], car.paintInfo);

		// A rival built with White_DPY starts on car 1's third paint. UpdateCarPaint may change
		// it, but only to one of that car's paints.
		PlayerInfo rival = new PlayerInfo(1, 0, 1, 1, "", 0f, 0f, 0f, 0f, 0, PaintInfoData.White_DPY);
		Assert.Same(paints[2], rival.carInfo.paintInfo);
		rival.UpdateCarPaint();
		Assert.Contains(rival.carInfo.paintInfo, paints);

		Assert.True(CarPaintModel.QueryCarPaint("R8_2").IsLocked);	// priced paint
		Assert.False(CarPaintModel.QueryCarPaint("R8_1").IsLocked);
		Assert.Null(CarPaintModel.QueryCarPaint("R8_9"));
	}

	// ---------------------------------------------------------------- sign-in, gifts, assistant, equipment, shop

	[Fact]
	public void TheSevenSignInDaysGrantTheirItems()
	{
		Clean();
		GameSettings.CountCoin = 0;
		GameSettings.CountDiamond = 0;
		GameSettings.CountMagnet = 0;
		Assert.Equal(DailyInfoData.DAY_COUNT, DailyInfoData.Infos.Length);
		foreach (DailyInfo day in DailyInfoData.Infos)
		{
			// Granting each day in turn from zero gives 17000 coins, 10 diamonds and 5 magnets in
			// all.
			BuyInfoModel.GetItem(day.Key, day.Num);
		}
		Assert.Equal(17000, GameSettings.CountCoin);
		Assert.Equal(10, GameSettings.CountDiamond);
		Assert.Equal(5, GameSettings.CountMagnet);
	}

	[Fact]
	public void ATestCarGiftIsFoundByItsCarAndOnlyItemPacksCanBeGotAgain()
	{
		Clean();
		// The X6 test-car gift is found through car id 3 and matches the item value of
		// GIFT_TESTCAR_X6. Once got, it is ending.
		GiftInfo x6 = GiftInfoModel.GetGiftInfoByCarId(3);
		Assert.Equal(BuyInfoModel.GetInfo(BuyInfoData.GIFT_TESTCAR_X6).itemValue, x6.giftId);
		Assert.Equal(3, x6.carInfoID);
		GameSettings.SetGiftGot(x6, false);
		GameSettings.GotGift(x6);
		Assert.True(x6.ending);

		GiftInfo n2oPack = GiftInfoModel.GetGiftInfoById(BuyInfoModel.GetInfo(BuyInfoData.GIFT_N2O).itemValue);
		// The nitro pack is an item pack, so getting it does not mark it got and it can be got
		// again.
		GameSettings.GotGift(n2oPack);
		Assert.False(n2oPack.isItemGot);
	}

	[Fact]
	public void TheAssistantUpgradesLevelByLevelUpToItsLast()
	{
		Clean();
		GameSettings.AssistantLevel = 10;
		AssistantInfo next = AssistantInfoModel.NextAssistantInfo();	// what level 11 adds: half a second of nitro
		Assert.Equal(new[] { 0.5f, 0f, 0f }, new[] { next.n2o_time, next.dash_time, next.magnet_time });
		Assert.Equal(BuyInfoData.ASSISTANT_UP11, next.buy_id);

		Assert.NotNull(AssistantInfoModel.current);	// shown by the assistant screen before its upgrade button
		GameSettings.CountCoin = 22000;
		// 22000 coins pay for level 11. After the upgrade the race-side nitro time reads 2
		// seconds.
		BuyInfoModel.Buy(next.buy_id, null, null, s => AssistantInfoModel.UpgradeAssistant(), null);
		Assert.Equal(0, GameSettings.CountCoin);
		Assert.Equal(11, GameSettings.AssistantLevel);
		Assert.Equal(2f, AssistantInfoModel.instance.nitroPlusTime);	// the race reads the new level's times

		// At max_total there is no next level, and AddAssistantLevel refuses and leaves the level
		// as it was.
		GameSettings.AssistantLevel = AssistantInfoModel.max_total;
		Assert.Null(AssistantInfoModel.NextAssistantInfo());
		Assert.False(GameSettings.AddAssistantLevel());
		Assert.Equal(AssistantInfoModel.max_total, GameSettings.AssistantLevel);
	}

	[Fact]
	public void AnEquipmentIsLackingWhenAnyOfItsThreeCountsIsEmpty()
	{
		Clean();
		Assert.Equal(3, EquipInfoModel.GetTotalCount());
		Assert.Equal(BuyInfoData.ITEM_DASH, EquipInfoModel.GetInfo(EquipInfoData.INDEX_DASH).vsID);
		// One of each of the three counts is enough, and magnet at 0 alone makes the equipment
		// lacking.
		GameSettings.CountN2O = 1;
		GameSettings.CountDash = 1;
		GameSettings.CountMagnet = 1;
		Assert.False(EquipInfoModel.IsAnyEquipLack());
		GameSettings.CountMagnet = 0;
		Assert.True(EquipInfoModel.IsAnyEquipLack());
	}

	[Fact]
	public void TheShopListsItsTabsAndWorksOutItsDiscounts()
	{
		Clean();
		ShopInfo[] diamonds = ShopInfoModel.GetShopInfoArray(ShopInfo.TypeEnum.diamond.ToString());
		Assert.Equal(new[] { 0, 1, 2, 3 }, diamonds.Select(s => s.IdOfShop));
		Assert.Equal(new[] { 10, 0 }, ShopInfoModel.GetDiscount(diamonds[0]));
		// The second figure, 15, is 75 - 60: the diamonds given beyond what is paid for.
		Assert.Equal(new[] { 8, 15 }, ShopInfoModel.GetDiscount(diamonds[1]));	// 75 diamonds for the price of 60
		Assert.Equal(new[] { 8, 0 }, ShopInfoModel.GetDiscount(ShopInfoModel.GetShopInfo(ShopInfoData.CAR2)));
		Assert.Equal(new[] { 7, 0 }, ShopInfoModel.GetDiscount(ShopInfoModel.GetShopInfo(ShopInfoData.ITEM4)));	// 28 for 40

		string exchange = ShopInfo.TypeEnum.exchange.ToString();
		// GetSuitedShopInfo picks an exchange offer for a sum: EXCHANGE2 for 60000 and EXCHANGE4
		// for 10000000. The item tab has no such offer, and a sum of 0 matches none.
		Assert.Equal(ShopInfoData.EXCHANGE2, ShopInfoModel.GetSuitedShopInfo(exchange, 60000).IdOfShop);
		Assert.Equal(ShopInfoData.EXCHANGE4, ShopInfoModel.GetSuitedShopInfo(exchange, 10000000).IdOfShop);
		Assert.Null(ShopInfoModel.GetSuitedShopInfo(ShopInfo.TypeEnum.item.ToString(), 10000000));
		Assert.Null(ShopInfoModel.GetSuitedShopInfo(exchange, 0));
	}

	// ---------------------------------------------------------------- strings

	[Fact]
	public void StringsComeInTheChosenLanguage()
	{
		try
		{
			// The default language gives the Chinese name. LANGUAGE_COUNT is past the last
			// language, so setting it leaves English in place.
			i18n.InitCurrentLanguage();
			Assert.Equal("金币", i18n.GetString(StringData.NAME_COIN));
			i18n.CurrentLanguage = StringData.LANGUAGE_ENGLISH;
			Assert.Equal("Coin", i18n.GetString(StringData.NAME_COIN));
			i18n.CurrentLanguage = StringData.LANGUAGE_COUNT;	// no such language: kept
			Assert.Equal("Coin", i18n.GetString(StringData.NAME_COIN));
		}
		finally
		{
			// i18n is static and shared with the other tests, such as the toast built at 738, so
			// the default language is restored whatever happens.
			i18n.InitCurrentLanguage();
		}
	}
}
