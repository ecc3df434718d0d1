/*
 * Holds analytics event ids, labels and string.Format templates as constants, and sends every
 * event report through the two-argument OnEvent, which hands it to PlatformUtil. The CheckFirst
 * methods each guard one milestone with a PlayerPrefs integer flag: a missing key reads as 1, the
 * method writes -1 and then reports, so each milestone is sent once per stored preferences. Some
 * of them also time a step. A "click" method stamps the shared uploadTimeStart, and a later "into"
 * method reads it through GetUploadDuration, so the click must run first for the seconds to mean
 * anything. The remaining statics forward pay, buy, use, bonus, level and lifecycle calls
 * unchanged, and FormatFPS turns FPSCounter2 readings into a short bucket label.
 */
using UnityEngine;
using System;

/// <summary>
/// Constants come in two kinds. Event ids such as PAY, STEP, VISIT and PASS go in OnEvent's first
/// argument. Labels or templates go in the second, and the trailing comments give what each
/// placeholder index must hold.
/// </summary>
public class UMengConstant
{
	////////////////////////////////////////////////////////////////////////////////
	//*********************  Event Constants************************************//
	
	
	// PAY
	public const String PAY = "Pay";
	/// <summary>
	/// Templates are filled with string.Format, e.g. sid 3 and price 6 give "Goods_3_Start_6".
	/// Passing fewer arguments than the highest index used throws FormatException.
	/// </summary>
	public const String GOODS_X_START_Y = "Goods_{0}_Start_{1}";			// 0 : sid; 1 : price
	public const String GOODS_X_OK_Y = "Goods_{0}_OK_{1}";					// 0 : sid; 1 : price
	/// <summary>
	/// The code is placed right after "Failed" with no underscore, so sid 3, code 2 and price 6
	/// give "Goods_3_Failed2_6".
	/// </summary>
	public const String GOODS_X_FAILED_Y = "Goods_{0}_Failed{1}_{2}";		// 0 : sid; 1 : code; 2 : price
	// BUY
	public const String BUY = "Buy";
	public const String GOODS_X_BUY_Y = "Goods_{0}_Buy_{1}";				// 0 : sid; 1 : price
	// EXCHANGE
	public const String EXCHANGE = "Exchange";
	
	
	// SHOP
	public const String GARAGE_X = "Garage_{0}";		// 0 : car index
	public const String SHOP_COIN_X = "Shop_Coin_{0}";	// 0 : coin group
	public const String SHOP_CAR_X = "Shop_CarGroup_{0}";	// 0 : car group
	public const String SHOP_TOOL_X = "Shop_ToolGroup_{0}";// 0 : tool group
	// ASSIST FREE
	public const String ASSIST_FREE_N2_X = "Fit_N2_{0}";		// 0 : car index
	/// <summary>
	/// The "Fit_" templates take a car index and the "Race_" ones below take a level index. Apart
	/// from that they differ only in their prefix text, so the two kinds of index are not
	/// interchangeable.
	/// </summary>
	public const String ASSIST_FREE_SPURT_X = "Fit_Spurt_{0}";	// 0 : car index
	public const String ASSIST_FREE_MAGNET_X = "Fit_Magnet_{0}";// 0 : car index
	public const String ASSIST_FREE_N2_RACE_X = "Race_N2_{0}";		// 0 : level index
	public const String ASSIST_FREE_SPURT_RACE_X = "Race_Spurt_{0}";// 0 : level index
	public const String ASSIST_FREE_MAGNET_RACE_X = "Race_Magnet_{0}";// 0 : level index
	// EGG
	public const String EGG = "BoxVIP_{0}";	// 0 : BoxVIP
	// FAIL PAY
	public const String FAIL_X = "Fail_Style1_{0}";		// 0 : style index
	public const String FAIL_Y = "Fail_Style2_{0}";		// 0 : style index
	public const String FAIL_Z = "Fail_Style3_{0}";		// 0 : style index
	// GIFT
	public const String GIFT = "Gift_{0}_{1}";	// 0 : type; 1 : gift name
	public const String FIRST_GIFT = "FirstPay_Gift_{0}";	// 0 : gift name
	// TRY GIRL
	public const String TRY_X = "Try_{0}";				// 0 : girl name
	
	// CHAPTER
	public const String CHAPTER_X = "Chapter_{0}";	// 0 : index
	
	
	// LACK
	public const String LACK = "Lack";
	
	// PAY X
	public const String PAY_X = "{0}";			// 0 : pay content name
	// PAY X CANCEL
	public const String PAY_X_CANCEL = "{0}_Cancel";// 0 : dialog content name
	// PAY X OK
	public const String PAY_X_OK = "{0}_OK";	// 0 : pay content name
	
	
	
	// STEP
	public const String STEP = "Step";
	// Start
	public const String STEP_START 					= "00-Start";
	// Race
	public const String STEP_1_GUIDE_RACE_START		= "01-Guide_Race_Start";
	/// <summary>
	/// Filled by CheckFirstIntoRaceBeforeAnim with GetUploadDuration output, e.g. 7.2 seconds after
	/// the click gives "02-Guide_Race_07".
	/// </summary>
	public const String STEP_1_GUIDE_RACE_1			= "02-Guide_Race_{0}";
	public const String STEP_1_GUIDE_RACE_SKIP		= "03-Guide_Race_Skip";
	public const String STEP_1_GUIDE_RACE_QUIT		= "04-Guide_Race_Quit";
	public const String STEP_1_GUIDE_RACE_END 		= "05-Guide_Race_End";
	// Reward
	public const String STEP_51_GUIDE_REWARD_START	= "51-Guide_Reward_Start";
	/// <summary>
	/// The reward steps carry prefixes 51 to 53 while every other step string uses 00 to 33, even
	/// though they are declared between the race and level guide steps.
	/// </summary>
	public const String STEP_52_GUIDE_REWARD_SKIP 	= "52-Guide_Reward_Skip";
	public const String STEP_53_GUIDE_REWARD_END	= "53-Guide_Reward_End";
	// Level
	public const String STEP_2_GUIDE_LEVEL_START	= "06-Guide_Level_Start";
	public const String STEP_2_GUIDE_LEVEL_SKIP 	= "07-Guide_Level_Skip";
	public const String STEP_2_GUIDE_LEVEL_END		= "08-Guide_Level_End";
	// Car
	public const String STEP_3_GUIDE_CAR_START 		= "09-Guide_Car_Start";
	public const String STEP_3_GUIDE_CAR_SKIP 		= "10-Guide_Car_Skip";
	public const String STEP_3_GUIDE_CAR_END		= "11-Guide_Car_End";
	// Equip
	public const String STEP_4_GUIDE_EQUIP_START	= "12-Guide_Equip_Start";
	public const String STEP_4_GUIDE_EQUIP_SKIP 	= "13-Guide_Equip_Skip";
	public const String STEP_4_GUIDE_EQUIP_END		= "14-Guide_Equip_End";
	// Main
	public const String STEP_5_GUIDE_MAIN_START		= "15-Guide_Main_Start";
	public const String STEP_5_GUIDE_MAIN_SKIP 		= "16-Guide_Main_Skip";
	public const String STEP_5_GUIDE_MAIN_END		= "17-Guide_Main_End";
	
	// End
	public const String STEP_END					= "18-Guide_End";
	
	// Idle
	public const String STEP_IDLE					= "20-Idle";
	// Level
	public const String STEP_SCENE_START			= "21-Scene_Start";
	public const String STEP_SCENE_END 				= "22-Scene_End";
	/// <summary>
	/// CheckFirstIntoLevel fills this with the seconds since the latest CheckFirstClickLevel call,
	/// rounded and capped at 99, e.g. 4.6 s gives "23-Scene_05".
	/// </summary>
	public const String STEP_SCENE_SCROLL			= "23-Scene_{0}";	//{0} : 01 to 99
	public const String STEP_SCENE_DETAIL			= "24-Secen_Detail";
	// Car
	public const String STEP_CAR_START				= "25-Car_Start";
	public const String STEP_CAR_END				= "26-Car_End";
	/// <summary>
	/// CheckFirstIntoCar fills this with GetUploadDuration output, a two-digit seconds count capped
	/// at 99, e.g. 3.2 s after CheckFirstClickCar gives "27-Car_03".
	/// </summary>
	public const String STEP_CAR_SCROLL 			= "27-Car_{0}";		//{0} : 1 to 20
	// Equip
	public const String STEP_EQUIP					= "28-Fit_Tool";
	// Race
	public const String STEP_RACE_LOAD				= "29-Race_Load";
	public const String STEP_RACE_INTO 				= "30-Race_Into";
	/// <summary>
	/// The seconds here run from the latest CheckFirstClickStart call to the first boss-level
	/// entry, e.g. 12.4 s gives "31-Race_Into_12".
	/// </summary>
	public const String STEP_RACE_INTO_NUM 			= "31-Race_Into_{0}";	// {0} 01 ~ 99
	public const String STEP_RACE_START				= "32-Race_Start";
	public const String STEP_RACE_END			 	= "33-Race_End";
	
	
	
	// Pass
	public const String PASS 						= "Pass";
	// Race
	public const String RACE_X_INTO 				= "Race_{0}_Into";			//{0} 01 ~ 99
	public const String RACE_X_PASS 				= "Race_{0}_Pass";			//{0} 01 ~ 99
	/// <summary>
	/// The second argument comes from GameSettings.GetLevelPlayCountFormat in CheckFirstPassRace.
	/// </summary>
	public const String RACE_X_PASS_Y 				= "Race_{0}_PASS_{1}";		//{0} 01 ~ 99; {1} 10 ~ 99
	/// <summary>
	/// The second argument is the score parameter of CheckFirstPassRace, inserted right after
	/// "Star", e.g. level "03" with score 2 gives "Race_03_Star2".
	/// </summary>
	public const String RACE_X_STAR_Y 				= "Race_{0}_Star{1}";		//{0} 01 ~ 99; {1} 1 ~ 3
	/// <summary>
	/// These three are sent by the level-count checks on every call whose condition holds, not
	/// behind a stored flag.
	/// </summary>
	public const String RACE_98_PASS 				= "Race_98_PASS";			//完成所有普通关卡
	public const String RACE_99_PASS 				= "Race_99_PASS";			//完成所有特殊关卡
	public const String RACE_00_PASS 				= "Race_00_PASS";			//完成所有关卡(包括普通和特殊)
	// Play
	public const String RACE_X_PLAY					= "Race_{0}_Play";			//{0} 01 ~ 99
	
	
	// Visit
	public const String VISIT 						= "Visit";
	
	// Start
	public const String START 						= "Start";
	// Idle
	public const String IDLE 						= "Idle";
	
	// Buy
	public const String BUY_VISIT 					= "Buy";
	
	// Setup
	public const String SETUP 						= "Setup";
	// About
	public const String ABOUT 						= "About";
	// Help
	public const String HELP 						= "Help";
	// Feedback
	public const String FEEDBACK 					= "Feedback";
	
	// Person
	public const String PERSON 						= "Person";
	// Head
	public const String HEAD 						= "Head";
	// Name
	public const String NAME 						= "Name";
	
	// Shop
	public const String SHOP 						= "Shop";
	// shop_1
	public const String SHOP_1 						= "shop_1";
	// shop_2
	public const String SHOP_2 						= "shop_2";
	// shop_3
	public const String SHOP_3 						= "shop_3";
	// shop_4
	public const String SHOP_4 						= "shop_4";
	
	// Girl
	public const String GIRL 						= "Girl";
	// GirlUp
	public const String GIRL_UP						= "GirlUp";
	
	// Garage
	public const String GARAGE						= "Garage";
	// CarPackage
	public const String CAR_PACKAGE					= "CarPackage";
	// CarUp
	public const String CAR_UP						= "CarUp";
	/// <summary>
	/// The "OK" labels are reported by separate methods under separate keys, so opening a screen
	/// and confirming on it are each counted once.
	/// </summary>
	public const String CAR_UP_OK					= "CarUpOK";
	// CarColor
	public const String CAR_COLOR					= "CarColor";
	public const String CAR_COLOR_OK				= "CarColorOK";
	// Task
	public const String TASK						= "Task";
	// Try
	public const String TRY							= "Try";
	/// <summary>
	/// This has its own label and key, apart from TRY, so a try view entered from the garage is
	/// counted once on its own, whether or not the plain try view was already reported.
	/// </summary>
	public const String TRY_FROM_GARAGE				= "TryFromGarage";
	// Gift
	public const String GIFT_VISIT					= "Gift";
	// Box
	public const String BOX							= "Box";
	// BoxVIP
	public const String BOXVIP						= "BoxVIP";
	
	// N2
	public const String N2							= "N2";
	// Spurt
	public const String SPURT						= "Spurt";
	// Magnet
	public const String MAGNET						= "Magnet";
	// Control
	public const String CONTROL						= "Control";
	// View
	public const String VIEW						= "View";
	// Pause
	public const String PAUSE						= "Pause";
	// Checkin
	public const String CHECKIN						= "Checkin";
	// CarUse
	public const String CAR_USE						= "CarUse";
	/// <summary>
	/// CheckFirstIntoRaceBeforeAnim fills this with the level index and
	/// CarInfoModel.GetSelected().id for boss and special levels only.
	/// </summary>
	public const String CAR_USE_X					= "Race_{0}_{1}";	// {0} lv 01~99; {1} car 01~20
	// CarUp
	public const String CAR_UP_MAIN					= "CarUp";
	/// <summary>
	/// Only this template takes the stat name as an argument. The next three put Acc, Con or Str as
	/// fixed text after {0}.
	/// </summary>
	public const String CAR_UP_TYPE_MAX_2			= "{0}_Max_{1}";	// {0} Acc Con Str; {1} level 1~10
	public const String CAR_UP_TYPE_X				= "{0}_Acc_{1}";	// {0} Acc Con Str; {1} level 1~10
	public const String CAR_UP_TYPE_CON_X			= "{0}_Con_{1}";	// {0} Acc Con Str; {1} level 1~10
	public const String CAR_UP_TYPE_STR_X			= "{0}_Str_{1}";	// {0} Acc Con Str; {1} level 1~10
	public const String CAR_UP_TYPE_MAX_1			= "{0}_Full";		// {0} Car  index 1~20
	// Girl
	public const String GIRL_X						= "GirlUp_{0}_{1}";		// {0} Acc Con Str; {1} level 1~10
	// Color
	public const String COLOR						= "Color";
	/// <summary>
	/// This is a plain two-part joiner: any two values are placed around a single underscore.
	/// </summary>
	public const String COLOR_X						= "{0}_{1}";
	// Tool
	public const String TOOL						= "Tool";
	
	public const String ASSIST_X_N2					= "Race_{0}_N2_{1}";		// {0} lv 01~99; {1} level 1~10
	public const String ASSIST_X_SPURT				= "Race_{0}_Spurt_{1}";		// {0} lv 01~99; {1} level 1~10
	public const String ASSIST_X_MAGNET				= "Race_{0}_Magnet_{1}";	// {0} lv 01~99; {1} level 1~10
	
	// Drive
	public const String DRIVE						= "Drive";
	public const String DRIVE_X_GS					= "Race_{0}_GS";			// {0} lv 01~99
	public const String DRIVE_X_TS					= "Race_{0}_TS";			// {0} lv 01~99
	public const String DRIVE_X_NEAR				= "Race_{0}_Near";
	public const String DRIVE_X_FAR					= "Race_{0}_Far";
	
	// Head
	public const String HEAD_MAIN					= "Head";
	/// <summary>
	/// CheckFirstPersonalChange fills this with GameSettings.PlayerHead minus its first 8
	/// characters.
	/// </summary>
	public const String HEAD_X						= "head_{0}";
	
	// FPS
	public const String FPS							= "FPS";
	/// <summary>
	/// There are two placeholders. The FormatFPS result has the same "x_y" shape and could fill the
	/// second one.
	/// </summary>
	public const String FPS_X						= "Race_{0}_FPS_{1}";
	
	
	// CheckIn
	public const String CHECKIN_X					= "CheckIn";
	
	// LEVEL
	public const String LEVEL_X						= "{0}";
	
	// CRACK : 检查破解包
	public const String CRACK						= "Crack";
	
	// MM Pay Failed
	public const String MM_PAY_FAIL					= "MMPayFail";
	
	// PAY PLATFORM
	public const String PAY_PLATFORM_X				= "Goods_{0}_{1}_{2}";		// 0 : price; 1 ios/android; 2 MM/UU
	
	// KEY
	// is_switch_protect; 屏蔽功能的 Key
	// -1	: 正常状态
	// 1	: 不请求任何protect相关功能，屏蔽debug菜单
	public const bool IS_SWITCH_PROTECT = true;
	/// <summary>
	/// IS_SWITCH_PROTECT is a compile-time constant, so any branch that tests it is fixed when the
	/// game is built. Only this key string is a runtime lookup value.
	/// </summary>
	public const String KEY_SWITCH_PROTECT = "switch_protect";

	// is_switch_gift; 屏蔽galleryNew功能
	public const bool IS_SWITCH_GIFT_START = false;
	/// <summary>
	/// This pairs the constant default false with the key string to look up at runtime, in the same
	/// way as the protect switch.
	/// </summary>
	public const String KEY_SWITCH_GIFT_START = "switch_gift_start";
	
	// is_switch_demo; 演示
	public const String KEY_SWITCH_DEMO = "switch_demo";
	
	
	
	// 参数定义
	// UMENG : config_param

	// T_UPGRADE_FULL; 手机跳转到商店购买界面全部车辆的等级和配件
	public const string T_UPGRADE_FULL = "T_UPGRADE_FULL";
	
	// T_ITEM_MAGNET; 手机跳转到商店购买界面特定磁石个数
	public const string T_ITEM_MAGNET = "T_ITEM_MAGNET";
	
	// T_ITEM_N2O; 手机跳转到商店购买界面特定氮气罐个数
	public const string T_ITEM_N2 = "T_ITEM_N2O";
	
	// T_ITEM_DASH; 手机跳转到商店购买界面特定加速道具个数
	public const string T_ITEM_SPURT = "T_ITEM_DASH";
	
	// T_ITEM_GAS; 手机跳转到商店购买界面特定燃料个数
	public const string T_ITEM_GAS = "T_ITEM_GAS";
	
	// T_ITEM_COIN; 手机跳转到商店购买界面特定金币个数
	public const string T_ITEM_COIN = "T_ITEM_COIN";
	
	// T_ITEM_DIAMOND; 手机跳转到商店购买界面特定钻石个数
	public const string T_ITEM_DIAMOND = "T_ITEM_DIAMOND";
	
	
	// 转盘抽奖
	public enum TriggerEnum
	{
		/// <summary>
		/// The members start at 1 and none has the value 0, so default(TriggerEnum) is not a named
		/// member.
		/// </summary>
		System = 1,
		Treasure = 2,
	}
	public static void onEvent(string eventID)
	{
	}
	/// <summary>
	/// Every report made inside this class goes through this overload. C# names are case-sensitive,
	/// so the lowercase onEvent overloads are separate methods.
	/// </summary>
	public static void OnEvent(string eventId, string label)
	{
		PlatformUtil.OnEvent(eventId, label);
	}
	
	public static void onEvent(string eventID, int m)
	{
	}
	
	public static void onEventCalculate(string eventID, string value)
	{
	}
	
	public static void onEventCalculate(string eventID, string[] tag, string[] value)
	{
	}
	
	/// <summary>
	/// StartLevel, FailLevel and FinishLevel pass the level string through unchanged. Nothing in
	/// this class calls them, so callers elsewhere decide when a level starts or ends.
	/// </summary>
	public static void StartLevel(string level)
	{
		PlatformUtil.StartLevel(level);
	}
	public static void FailLevel(string level)
	{
		PlatformUtil.FailLevel(level);
	}
	public static void FinishLevel(string level)
	{
		PlatformUtil.FinishLevel(level);
	}
	
	// 直接购买 : 指支付后直接获得道具 
	public static void Pay(double cash, double coin)
	{
		// Both Pay overloads forward their arguments to PlatformUtil in the same order. This one
		// takes only the cash paid and the coins granted.
		PlatformUtil.Pay(cash, coin);
	}
	
	public static void Pay(double cash, string item, int amount, double price)
	{
		// This overload adds the item name, amount and unit price to the cash figure, for a
		// purchase that yields goods directly.
		PlatformUtil.Pay(cash, item, amount, price);
	}
	
	// 金币购买 : 指用虚拟币购买道具 
	public static void Buy(string item, int amount, double price)
	{
		// Buy and Use share the parameter order item, amount, price and forward it unchanged. The
		// comments above separate buying with virtual currency from spending an owned item.
		PlatformUtil.Buy(item, amount, price);
	}
	
	// 消耗 : 指购买道具之后，消耗某道具 
	public static void Use(string item, int amount, double price)
	{
		PlatformUtil.Use(item, amount, price);
	}
	
	// 奖励活动送的虚拟币，游戏中通过系统奖励的虚拟币 
	public static void Bonus(string item, int amount, double price, int trigger)
	{
		// The trigger is taken as an int rather than TriggerEnum, so any integer reaches
		// PlatformUtil.
		PlatformUtil.Bonus(item, amount, price, trigger);
	}
	
	// 继续
	public static void Resume()
	{
		// Resume and Pause keep no state here and only forward the call.
		PlatformUtil.Resume();
	}
	
	// 暂停
	public static void Pause()
	{
		PlatformUtil.Pause();
	}
	
	// 清除缓存
	public static void FlushData()
	{
		// UploadCrackChannel calls this straight after its single event, rather than leaving the
		// event to be sent later.
		PlatformUtil.FlushData();
	}
	
	// 获取服务器参数
	public static string GetConfigParams(string key, bool crypt)
	{
		// The result from PlatformUtil is returned as it is, and the crypt flag is passed through
		// untouched. The T_ key strings are declared under a config_param heading.
		return PlatformUtil.GetConfigParams(key, crypt);
	}
	
	#region 漏洞应对
	
	/// <summary>
	/// This holds seconds measured from DateTime's zero tick in local time, set by the four
	/// stamping methods. Until the first stamp it stays 0, so any GetUploadDuration call before
	/// then gives a huge difference that is capped to 99.
	/// </summary>
	private static double uploadTimeStart = 0L; // 打开游戏之后时间
	
	// 检查破解包
	// 当官方下载时,渠道号增加后缀
	// 当破解包下载时,渠道号不发生变化
	// 统计后台的数据错误(多的一方),就是破解包
	public static void UploadCrackChannel()
	{
		// The flag is written as -1 before the event is sent, so the event is never retried, even
		// if sending fails. Deleting the key makes it fire again.
		if(PlayerPrefs.GetInt("is_first_upload_crack_channel", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_upload_crack_channel", -1);
			// The label is the channel id from PlatformUtil. Per the notes above, installs whose
			// channel id lacks the suffix tell the two kinds of package apart in the statistics.
			OnEvent(CRACK, PlatformUtil.GetChannelId());
			FlushData();
		}
	}
	
	#endregion
	////////////////////////////////////////////////////////////////////////////////
	//*************************** Logic ***************************************//
	
	
	public static void CheckFirstLaunch()
	{
		// The time is stamped on every call, even after the first launch was reported, so
		// durations always run from the most recent stamp.
		uploadTimeStart = (new TimeSpan(DateTime.Now.Ticks)).TotalSeconds;
		if(PlayerPrefs.GetInt("is_first_launch", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_launch", -1);
			// The STEP and VISIT reports share one flag here, so both go out together on the first
			// launch only.
			OnEvent(STEP, STEP_START);
			OnEvent(VISIT, START);
		}
	}
	
	/// <summary>
	/// The main view is reported under STEP here and under VISIT by the next method, with separate
	/// keys. Each fires once, independently of the other.
	/// </summary>
	public static void CheckFirstMainView()
	{
		if(PlayerPrefs.GetInt("is_first_main_view", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_main_view", -1);
			OnEvent(STEP, STEP_IDLE);
		}
	}
	
	public static void CheckFirstVisitMainView()
	{
		if(PlayerPrefs.GetInt("is_first_visit_main_view", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_visit_main_view", -1);
			OnEvent(VISIT, IDLE);
		}
	}
	
	/// <summary>
	/// The guide start and end methods each have their own key. An end can be reported without a
	/// matching start if only the end method is ever called.
	/// </summary>
	public static void CheckFirstIntoMainGuide()
	{
		if(PlayerPrefs.GetInt("is_first_guide_main_start", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_guide_main_start", -1);
			OnEvent(STEP, STEP_5_GUIDE_MAIN_START);
		}
	}
	
	public static void CheckFirstEndMainGuide()
	{
		if(PlayerPrefs.GetInt("is_first_guide_main_end", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_guide_main_end", -1);
			OnEvent(STEP, STEP_5_GUIDE_MAIN_END);
		}
	}
	
	
	public static void CheckFirstTaskView()
	{
		if(PlayerPrefs.GetInt("is_first_task_view", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_task_view", -1);
			OnEvent(VISIT, TASK);
		}
	}
	
	public static void CheckFirstTryView()
	{
		if(PlayerPrefs.GetInt("is_first_try_view", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_try_view", -1);
			OnEvent(VISIT, TRY);
		}
	}
	
	public static void CheckFirstTryViewFromGarage()
	{
		if(PlayerPrefs.GetInt("is_first_try_view_from_garage", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_try_view_from_garage", -1);
			OnEvent(VISIT, TRY_FROM_GARAGE);
		}
	}
	
	public static void CheckFirstGiftView()
	{
		if(PlayerPrefs.GetInt("is_first_gift_view", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_gift_view", -1);
			OnEvent(VISIT, GIFT_VISIT);
		}
	}
	
	public static void CheckFirstSettingView()
	{
		if(PlayerPrefs.GetInt("is_first_setting_view", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_setting_view", -1);
			OnEvent(VISIT, SETUP);
		}
	}
	
	public static void CheckFirstPersonalView()
	{
		if(PlayerPrefs.GetInt("is_first_personal_view", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_personal_view", -1);
			OnEvent(VISIT, PERSON);
		}
	}
	
	public static void CheckFirstPersonalChange(string playerName, string playerHead)
	{
		// The head and the name are compared separately against the values stored in GameSettings,
		// using case-sensitive string equality.
		if(!GameSettings.PlayerHead.Equals(playerHead))
		{
			if(PlayerPrefs.GetInt("is_first_change_head", 1) == 1)
			{
				PlayerPrefs.SetInt("is_first_change_head", -1);
				OnEvent(VISIT, HEAD);
			}
			// This head label is sent on every change, not only the first. Substring(8) throws
			// ArgumentOutOfRangeException if PlayerHead is shorter than 8 characters.
			OnEvent(HEAD, string.Format(HEAD_X, GameSettings.PlayerHead.Substring(8)));		// e.g head_0, head_2
		}
		
		// A changed name only triggers the one-time VISIT report. No per-change name event is
		// sent.
		if(!GameSettings.PlayerName.Equals(playerName))
		{
			if(PlayerPrefs.GetInt("is_first_change_name", 1) == 1)
			{
				PlayerPrefs.SetInt("is_first_change_name", -1);
				OnEvent(VISIT, NAME);
			}
		}
	}
	
	public static void CheckFirstHelpView()
	{
		if(PlayerPrefs.GetInt("is_first_help_view", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_help_view", -1);
			OnEvent(VISIT, HELP);
		}
	}
	
	public static void CheckFirstAboutView()
	{
		if(PlayerPrefs.GetInt("is_first_about_view", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_about_view", -1);
			OnEvent(VISIT, ABOUT);
		}
	}
	
	public static void CheckFirstFeedbackView()
	{
		if(PlayerPrefs.GetInt("is_first_feedback_view", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_feedback_view", -1);
			OnEvent(VISIT, FEEDBACK);
		}
	}
	
	public static void CheckFirstStoreView()
	{
		if(PlayerPrefs.GetInt("is_first_store_view", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_store_view", -1);
			OnEvent(VISIT, SHOP);
		}
	}
	/// <summary>
	/// Each store tab has its own key, so opening tab 2 first still leaves tab 1's first visit to
	/// be reported later.
	/// </summary>
	public static void CheckFirstStoreTab01()
	{
		if(PlayerPrefs.GetInt("is_first_store_tab_01", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_store_tab_01", -1);
			OnEvent(VISIT, SHOP_1);
		}
	}
	
	public static void CheckFirstStoreTab02()
	{
		if(PlayerPrefs.GetInt("is_first_store_tab_02", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_store_tab_02", -1);
			OnEvent(VISIT, SHOP_2);
		}
	}
	
	public static void CheckFirstStoreTab03()
	{
		if(PlayerPrefs.GetInt("is_first_store_tab_03", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_store_tab_03", -1);
			OnEvent(VISIT, SHOP_3);
		}
	}
	
	public static void CheckFirstStoreTab04()
	{
		if(PlayerPrefs.GetInt("is_first_store_tab_04", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_store_tab_04", -1);
			OnEvent(VISIT, SHOP_4);
		}
	}
	
	public static void CheckFirstAssistView()
	{
		if(PlayerPrefs.GetInt("is_first_assist_view", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_assist_view", -1);
			OnEvent(VISIT, GIRL);
		}
	}
	public static void CheckFirstAssistUp()
	{
		if(PlayerPrefs.GetInt("is_first_assist_up", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_assist_up", -1);
			OnEvent(VISIT, GIRL_UP);
		}
	}
	
	
	/// <summary>
	/// Stamps the start time on every call. The next CheckFirstIntoLevel measures from the latest
	/// click, even if that click was not the first.
	/// </summary>
	public static void CheckFirstClickLevel()
	{
		uploadTimeStart = (new TimeSpan(DateTime.Now.Ticks)).TotalSeconds;
		
		if(PlayerPrefs.GetInt("is_first_click_level", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_click_level", -1);
			OnEvent(STEP, STEP_SCENE_START);
		}
	}
	
	public static void CheckFirstIntoLevel()
	{
		if(PlayerPrefs.GetInt("is_first_into_level", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_into_level", -1);
			// The duration is read before either event is sent, and both events go out under the
			// one flag.
			string uploadData = GetUploadDuration();
			OnEvent(STEP, STEP_SCENE_END);
			OnEvent(STEP, string.Format(STEP_SCENE_SCROLL, uploadData));
		}
	}
	
	public static void CheckFirstIntoRewardGuide()
	{
		if(PlayerPrefs.GetInt("is_first_guide_reward_start", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_guide_reward_start", -1);
			OnEvent(STEP, STEP_51_GUIDE_REWARD_START);
		}
	}
	public static void CheckFirstEndRewardGuide()
	{
		if(PlayerPrefs.GetInt("is_first_guide_reward_end", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_guide_reward_end", -1);
			OnEvent(STEP, STEP_53_GUIDE_REWARD_END);
		}
	}
	
	public static void CheckFirstIntoLevelGuide()
	{
		if(PlayerPrefs.GetInt("is_first_guide_level_start", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_guide_level_start", -1);
			OnEvent(STEP, STEP_2_GUIDE_LEVEL_START);
		}
	}
	
	public static void CheckFirstEndLevelGuide()
	{
		if(PlayerPrefs.GetInt("is_first_guide_level_end", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_guide_level_end", -1);
			OnEvent(STEP, STEP_2_GUIDE_LEVEL_END);
		}
	}
	
	/// <summary>
	/// The level detail view is reported under STEP, not VISIT, so it sits in the step funnel.
	/// </summary>
	public static void CheckFirstLevelDetailView()
	{
		if(PlayerPrefs.GetInt("is_first_level_detail_view", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_level_detail_view", -1);
			OnEvent(STEP, STEP_SCENE_DETAIL);
		}
	}
	
	/// <summary>
	/// Stamps the time for CheckFirstIntoCar, in the same way as the level click.
	/// </summary>
	public static void CheckFirstClickCar()
	{
		uploadTimeStart = (new TimeSpan(DateTime.Now.Ticks)).TotalSeconds;
		
		if(PlayerPrefs.GetInt("is_first_click_car", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_click_car", -1);
			OnEvent(STEP, STEP_CAR_START);
		}
	}
	
	public static void CheckFirstIntoCar()
	{
		if(PlayerPrefs.GetInt("is_first_into_car", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_into_car", -1);
			// If no click stamped the time first, the gap runs from the last stamp of any kind
			// (launch, level, start), or from zero, and is capped at 99.
			string uploadData = GetUploadDuration();
			OnEvent(STEP, STEP_CAR_END);
			OnEvent(STEP, string.Format(STEP_CAR_SCROLL, uploadData));
		}
	}
	
	public static void CheckFirstGarageView()
	{
		if(PlayerPrefs.GetInt("is_first_garage_view", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_garage_view", -1);
			OnEvent(VISIT, GARAGE);
		}
	}
	public static void CheckFirstCarPackage()
	{
		if(PlayerPrefs.GetInt("is_first_car_package", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_car_package", -1);
			OnEvent(VISIT, CAR_PACKAGE);
		}
	}
	
	public static void CheckFirstIntoCarGuide()
	{
		if(PlayerPrefs.GetInt("is_first_guide_car_start", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_guide_car_start", -1);
			OnEvent(STEP, STEP_3_GUIDE_CAR_START);
		}
	}
	
	public static void CheckFirstEndCarGuide()
	{
		if(PlayerPrefs.GetInt("is_first_guide_car_end", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_guide_car_end", -1);
			OnEvent(STEP, STEP_3_GUIDE_CAR_END);
		}
	}
	
	public static void CheckFirstCarUpView()
	{
		if(PlayerPrefs.GetInt("is_first_car_up_view", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_car_up_view", -1);
			OnEvent(VISIT, CAR_UP);
		}
	}
	public static void CheckFirstCarUpOK()
	{
		if(PlayerPrefs.GetInt("is_first_car_up_ok", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_car_up_ok", -1);
			OnEvent(VISIT, CAR_UP_OK);
		}
	}
	
	public static void CheckFirstCarPaintView()
	{
		// The key name differs from the method name (is_first_color for the paint view), so search
		// by the key string when adding flags to avoid reusing one.
		if(PlayerPrefs.GetInt("is_first_color", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_color", -1);
			OnEvent(VISIT, CAR_COLOR);
		}
	}
	public static void CheckFirstCarPaintOK()
	{
		if(PlayerPrefs.GetInt("is_first_color_ok", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_color_ok", -1);
			OnEvent(VISIT, CAR_COLOR_OK);
		}
	}
	
	/// <summary>
	/// Equipping is reported as STEP_EQUIP, while the equip guide steps below use their own
	/// separate keys.
	/// </summary>
	public static void CheckFirstCarEquipView()
	{
		if(PlayerPrefs.GetInt("is_first_car_equip_view", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_car_equip_view", -1);
			OnEvent(STEP, STEP_EQUIP);
		}
	}
	
	public static void CheckFirstIntoEquipGuide()
	{
		if(PlayerPrefs.GetInt("is_first_guide_equip_start", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_guide_equip_start", -1);
			OnEvent(STEP, STEP_4_GUIDE_EQUIP_START);
		}
	}
	
	public static void CheckFirstEndEquipGuide()
	{
		if(PlayerPrefs.GetInt("is_first_guide_equip_end", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_guide_equip_end", -1);
			OnEvent(STEP, STEP_4_GUIDE_EQUIP_END);
		}
	}
	
	public static void CheckFirstClickStart()
	{
		// Stamps the time for CheckFirstIntoRaceBeforeAnim, which reads it on the first guide race
		// and on the first boss race.
		uploadTimeStart = (new TimeSpan(DateTime.Now.Ticks)).TotalSeconds;
		
		if(PlayerPrefs.GetInt("is_first_click_start", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_click_start", -1);
			OnEvent(STEP, STEP_RACE_LOAD);
		}
	}
	
	public static void CheckFirstIntoRaceBeforeAnim()
	{
		LevelInfo levelInfo = LevelInfoModel.GetSelected();
		// The guide and boss branches are independent. A level marked as both sends both pairs,
		// each with the same duration taken from one stamp.
		if(levelInfo.isGuide)
		{
			if(PlayerPrefs.GetInt("is_first_guide_race_start", 1) == 1)
			{
				PlayerPrefs.SetInt("is_first_guide_race_start", -1);
				string uploadData = GetUploadDuration();
				OnEvent(STEP, STEP_1_GUIDE_RACE_START);
				OnEvent(STEP, string.Format(STEP_1_GUIDE_RACE_1, uploadData));
			}
		}
		if(levelInfo.isBoss)
		{
			if(PlayerPrefs.GetInt("is_first_into_race_before_animation", 1) == 1)
			{
				PlayerPrefs.SetInt("is_first_into_race_before_animation", -1);
				string uploadData = GetUploadDuration();
				OnEvent(STEP, STEP_RACE_INTO);
				OnEvent(STEP, string.Format(STEP_RACE_INTO_NUM, uploadData));
			}
		}
		
		// The key comes from Constant.GetKeyLevelFirstInto for this level's index, so each level
		// has its own first-entry flag. It is built twice with the same argument.
		if(PlayerPrefs.GetInt(Constant.GetKeyLevelFirstInto(levelInfo.index), 1) == 1)
		{
			PlayerPrefs.SetInt(Constant.GetKeyLevelFirstInto(levelInfo.index), -1);
			OnEvent(PASS, string.Format(RACE_X_INTO, Utils.FormatDoubleDigit(levelInfo.index)));
		}
		// This is sent on every entry, with no flag, so it counts plays rather than first entries.
		OnEvent(PASS, string.Format(RACE_X_PLAY, Utils.FormatDoubleDigit(levelInfo.index)));
		
		// The car used is reported only for boss or special levels, on every entry.
		if(levelInfo.isBoss || levelInfo.isSpecial)
		{
			OnEvent(CAR_USE, string.Format(CAR_USE_X, Utils.FormatDoubleDigit(levelInfo.index), CarInfoModel.GetSelected().id));
		}
	}
	
	public static void CheckFirstIntoRaceAfterAnim()
	{
		// Only boss levels count here, matching the boss branch in CheckFirstIntoRaceBeforeAnim.
		if(LevelInfoModel.GetSelected().isBoss)
		{
			if(PlayerPrefs.GetInt("is_first_into_race_after_animation", 1) == 1)
			{
				PlayerPrefs.SetInt("is_first_into_race_after_animation", -1);
				OnEvent(STEP, STEP_RACE_START);
			}
		}
	}
	
	public static void CheckFirstUseN2O()
	{
		// In a guide level the flag is left untouched, so the first use outside the guide is still
		// reported.
		if(!LevelInfoModel.GetSelected().isGuide)
		{
			if(PlayerPrefs.GetInt("is_first_use_n2o", 1) == 1)
			{
				PlayerPrefs.SetInt("is_first_use_n2o", -1);
				OnEvent(VISIT, N2);
			}
		}
	}
	public static void CheckFirstUseSpurt()
	{
		if(!LevelInfoModel.GetSelected().isGuide)
		{
			if(PlayerPrefs.GetInt("is_first_use_spurt", 1) == 1)
			{
				PlayerPrefs.SetInt("is_first_use_spurt", -1);
				OnEvent(VISIT, SPURT);
			}
		}
	}
	
	public static void CheckFirstUseMagnet()
	{
		if(!LevelInfoModel.GetSelected().isGuide)
		{
			if(PlayerPrefs.GetInt("is_first_use_magnet", 1) == 1)
			{
				PlayerPrefs.SetInt("is_first_use_magnet", -1);
				OnEvent(VISIT, MAGNET);
			}
		}
	}
	
	public static void CheckFirstSwitchControl()
	{
		if(!LevelInfoModel.GetSelected().isGuide)
		{
			if(PlayerPrefs.GetInt("is_first_switch_control", 1) == 1)
			{
				PlayerPrefs.SetInt("is_first_switch_control", -1);
				OnEvent(VISIT, CONTROL);
			}
		}
	}
	public static void CheckFirstSwitchView()
	{
		if(!LevelInfoModel.GetSelected().isGuide)
		{
			if(PlayerPrefs.GetInt("is_first_switch_view", 1) == 1)
			{
				PlayerPrefs.SetInt("is_first_switch_view", -1);
				OnEvent(VISIT, VIEW);
			}
		}
	}
	/// <summary>
	/// Pausing is counted whatever the level type, unlike the in-race item and switch checks above.
	/// </summary>
	public static void CheckFirstPause()
	{
		if(PlayerPrefs.GetInt("is_first_pause", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_pause", -1);
			OnEvent(VISIT, PAUSE);
		}
	}
	
	public static void CheckFirstCheckin()
	{
		if(PlayerPrefs.GetInt("is_first_checkin", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_checkin", -1);
			OnEvent(VISIT, CHECKIN);
		}
	}
	
	public static void CheckFirstEndRace()
	{
		// Only boss levels count here, so the race-end step pairs with the boss-only
		// STEP_RACE_INTO and STEP_RACE_START.
		if(LevelInfoModel.GetSelected().isBoss)
		{
			if(PlayerPrefs.GetInt("is_first_end_race", 1) == 1)
			{
				PlayerPrefs.SetInt("is_first_end_race", -1);
				OnEvent(STEP, STEP_RACE_END);
			}
		}
	}
	/// <summary>
	/// Quitting and ending the guide race have separate keys, so both can be reported on one
	/// device.
	/// </summary>
	public static void CheckFirstQuitRaceGuide()
	{
		if(PlayerPrefs.GetInt("is_first_guide_race_quit", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_guide_race_quit", -1);
			OnEvent(STEP, STEP_1_GUIDE_RACE_QUIT);
		}
	}
	
	public static void CheckFirstEndRaceGuide()
	{
		if(PlayerPrefs.GetInt("is_first_guide_race_end", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_guide_race_end", -1);
			OnEvent(STEP, STEP_1_GUIDE_RACE_END);
		}
	}
	
	public static void CheckFirstPassRace(LevelInfo levelInfo, int score)
	{
		// GameSettings uses its own convention: -1 from GetLevelFirstPass means the level has not
		// been passed yet. That is the opposite of the PlayerPrefs flags above, where -1 means
		// done.
		if(GameSettings.GetLevelFirstPass(levelInfo.index) == -1)
		{
			// The level is marked passed before its three events are sent. A second pass of the
			// same level sends none of them.
			GameSettings.SetLevelFirstPass(levelInfo.index, true);
			
			OnEvent(PASS, string.Format(RACE_X_PASS, Utils.FormatDoubleDigit(levelInfo.index)));
			// For example, level 1 gives "Race_01_PASS_" followed by GetLevelPlayCountFormat's
			// result, e.g. "Race_01_PASS_10".
			OnEvent(PASS, string.Format(RACE_X_PASS_Y, Utils.FormatDoubleDigit(levelInfo.index), GameSettings.GetLevelPlayCountFormat(levelInfo.index)));		// e.g Race_01_PASS_10, Race_01_PASS_11
			OnEvent(PASS, string.Format(RACE_X_STAR_Y, Utils.FormatDoubleDigit(levelInfo.index), score));
		}
	}
	
	public static void CheckFirstPassRaceNormalAll()
	{
		// There is no stored flag here. Every call made while the normal-level maximum equals
		// NORMAL_NUM sends RACE_98_PASS again.
		if(GameSettings.LevelMaxNormal == LevelInfoModel.NORMAL_NUM)
		{
			OnEvent(PASS, RACE_98_PASS);
		}
	}
	
	public static void CheckFirstPassRaceSpecialAll()
	{
		if(GameSettings.LevelMaxSpecial == LevelInfoModel.SPECIAL_NUM)
		{
			OnEvent(PASS, RACE_99_PASS);
		}
	}
	
	public static void CheckFirstPassRaceAll()
	{
		// Both level counts must reach their maximums. Like the two checks above, this repeats on
		// every call once the condition holds.
		if(GameSettings.LevelMaxNormal == LevelInfoModel.NORMAL_NUM && GameSettings.LevelMaxSpecial == LevelInfoModel.SPECIAL_NUM)
		{
			OnEvent(PASS, RACE_00_PASS);
		}
	}
	
	public static void CheckFirstOpenBox()
	{
		if(PlayerPrefs.GetInt("is_first_open_box", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_open_box", -1);
			OnEvent(VISIT, BOX);
		}
	}
	
	/// <summary>
	/// The VIP box has its own key, apart from the plain box, so opening one does not suppress the
	/// other.
	/// </summary>
	public static void CheckFirstOpenBoxVIP()
	{
		if(PlayerPrefs.GetInt("is_first_open_box_vip", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_open_box_vip", -1);
			OnEvent(VISIT, BOXVIP);
		}
	}
	public static void CheckFirstSkipGuide(string type)
	{
		// One shared key guards every guide type, so only the first skip of any guide is reported.
		// A type that matches no branch still uses up the flag.
		if(PlayerPrefs.GetInt("is_first_guide_skip", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_guide_skip", -1);
			// The type string is compared with the StepEnum member names using exact,
			// case-sensitive equality, e.g. "race" matches StepEnum.race but "Race" matches
			// nothing.
			if(type.Equals(AbstractGuide.StepEnum.race.ToString()))
			{
				OnEvent(STEP, STEP_1_GUIDE_RACE_SKIP);
			}
			else if(type.Equals(AbstractGuide.StepEnum.reward.ToString()))
			{
				OnEvent(STEP, STEP_52_GUIDE_REWARD_SKIP);
			}
			else if(type.Equals(AbstractGuide.StepEnum.level.ToString()))
			{
				OnEvent(STEP, STEP_2_GUIDE_LEVEL_SKIP);
			}
			else if(type.Equals(AbstractGuide.StepEnum.car.ToString()))
			{
				OnEvent(STEP, STEP_3_GUIDE_CAR_SKIP);
			}
			else if(type.Equals(AbstractGuide.StepEnum.equip.ToString()))
			{
				OnEvent(STEP, STEP_4_GUIDE_EQUIP_SKIP);
			}
			else if(type.Equals(AbstractGuide.StepEnum.main.ToString()))
			{
				OnEvent(STEP, STEP_5_GUIDE_MAIN_SKIP);
			}
		}
	}
	
	public static void CheckFirstEndGuide()
	{
		// This sends STEP_END once, independently of whether each guide's own end or skip was
		// reported.
		if(PlayerPrefs.GetInt("is_first_guide_end", 1) == 1)
		{
			PlayerPrefs.SetInt("is_first_guide_end", -1);
			OnEvent(STEP, STEP_END);
		}
	}
	
	
	/// <summary>
	/// This is static state written only by GetUploadDuration. It keeps the last reading after the
	/// call returns.
	/// </summary>
	private static double curTime;
	private static string GetUploadDuration()
	{
		// The clock reading uses the same scale as uploadTimeStart, so the difference is in
		// seconds. A negative difference, e.g. after the clock moves back, is not clamped, so -3
		// formats as "-03".
		curTime = (new TimeSpan(DateTime.Now.Ticks)).TotalSeconds;
		double duration = curTime - uploadTimeStart;
		// The cap keeps the label at two digits, e.g. 250 seconds is reported as 99.
		if(duration > 99)
		{
			duration = 99;
		}
		// Mathf.RoundToInt rounds halves to even, so 12.5 gives 12 and 13.5 gives 14. "D2" then
		// pads single digits, e.g. 7 gives "07".
		return string.Format("{0:D2}", Mathf.RoundToInt((float)duration));
	}
	
	#region FPS
	
	/**
	  *** FPS 
	**/
	// e.g. 3_1 :::::::::: floor((fps - 1) / 10) and if(floor((fps - 1) / 10) > 4) -> 4
	// e.g. rt = 49.99, then floor(49.99 - 1 / 10) = floor(48.99 / 10) = 48/10 = 4.8 = 4
	
	public static string FormatFPS()
	{
		// Both readings are static values on FPSCounter2, taken once here so the two buckets come
		// from the same moment.
		float avg = FPSCounter2.averageFPS;
		float min = FPSCounter2.minimumFPS;
		// 平均
		int avgLoca = (int)(avg - 1) / 10;
		// The cast applies to (avg - 1) before the integer division. So 60 fps gives 59/10 = 5,
		// clamped to 4, and 0.5 fps gives (int)(-0.5) = 0. Non-negative readings land in buckets 0
		// to 4.
		if(avgLoca > 4)	avgLoca = 4;
		// 最低
		int minLoca = (int)(min - 1) / 10;
		// The minimum uses the same buckets, e.g. a minimum of 18 fps gives (int)17/10 = 1.
		if(minLoca > 4)	minLoca = 4;
		
		// The minimum bucket comes first and the average second, e.g. min 18 and avg 55 give
		// "1_4".
		return string.Format("{0}_{1}", minLoca, avgLoca);
	}
	#endregion
}
