/*
 * Keeps the player's saved state in static fields backed by Unity PlayerPrefs: tutorial flags,
 * settings, currencies and item counts, selection indexes, and lock and progress data for levels,
 * chapters, cars and paints. LoadData must run first. It fills the cached fields from PlayerPrefs,
 * then loads metadata and unlocks the base level. Most properties write through on set, updating
 * the field and its PlayerPrefs key together. Per-id flags for tasks, gifts, levels, chapters,
 * cars and paints skip the cache and use keys built by Constant. These flags are mostly stored as
 * 1 for true and -1 for false, and item counts are stored as strings parsed on each read.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GameSettings {
	
	/// <summary>
	/// Stored as the int in control_way. DEFAULT equals KEY, so a fresh install starts at 1, and
	/// driveMode treats GRAVITY (0) as the other choice.
	/// </summary>
	public enum ControlWayEnum {
		KEY = 1,
		GRAVITY = 0,
		DEFAULT = KEY	
	};
	
	/// <summary>
	/// Stored as the int in drive_view. DEFAULT equals OVERLOOK, so a fresh install starts at 0.
	/// </summary>
	public enum DriveViewEnum {
		STANDARD = 1,
		OVERLOOK = 0,
		DEFAULT = OVERLOOK	
	};
	
	/// <summary>
	/// Used for music_switch and sound_switch, which both default to ON (1). LoadData gives
	/// fluency_switch OFF (0) instead.
	/// </summary>
	public enum SwitchEnum {
		ON = 1,
		OFF = 0,
		DEFAULT = ON	
	};
	
	// 比赛类型，按比赛模式区分
	public enum RaceType {
		/// <summary>
		/// Each member reuses the int value of a GameConstant.ModeEnum member, so a RaceType and
		/// that mode cast to the same int.
		/// </summary>
		Formal = (int)GameConstant.ModeEnum.rank,
		Traffic = (int)GameConstant.ModeEnum.impact,
		XBomb = (int)GameConstant.ModeEnum.survivor,
	};
	
	// 助手提示的层级
	public enum CarAssistMessageEnume {
		HELP_EQUIP = 0,
	};
	
	/// <summary>
	/// Set only at the very end of LoadData. If any step throws partway through, the flag stays
	/// false and the next LoadData call runs the whole load again.
	/// </summary>
	private static bool isLoaded = false;
	/// <summary>
	/// CheckGravitySensor only ever turns this on, but the public setter below can also turn it
	/// off.
	/// </summary>
	private static bool isGravitySupported = false;
	
	public static bool IsGravitySupported {
        set { isGravitySupported = value;}
		get { return isGravitySupported; }
	} 
	
	/// <summary>
	/// Treats any non-zero Input.acceleration reading as proof of an accelerometer. A zero reading
	/// leaves the flag false, so callers can repeat the check on later frames. Once the flag is
	/// true, the comparison is skipped.
	/// </summary>
	public static void CheckGravitySensor()
	{
		if (!IsGravitySupported)
		{
			Vector3 gvt = new Vector3(0, 0, 0);
			if (!gvt.Equals(Input.acceleration))
			{
				IsGravitySupported = true;
			}
		}
	}
	
	/// <summary>
	/// Must run before any getter here, because the string-backed counts stay null until it runs
	/// and int.Parse would throw on them. LoadData assigns the fields directly, not through the
	/// setters, so a default used here is not written to PlayerPrefs until a setter later runs for
	/// that value.
	/// </summary>
	public static void LoadData()
	{
		if(!isLoaded)
        {
			guide_finished_one = PlayerPrefs.GetInt("guide_finished_one", -1);
			guide_finished_two = PlayerPrefs.GetInt("guide_finished_two", -1);
			guide_finished_three = PlayerPrefs.GetInt("guide_finished_three", -1);
			
			guide_finished_simple_result_win = PlayerPrefs.GetInt("guide_finished_simple_result_win", -1);
			guide_finished_simple_level = PlayerPrefs.GetInt("guide_finished_simple_level", -1);
			guide_finished_simple_car = PlayerPrefs.GetInt("guide_finished_simple_car", -1);
			guide_finished_simple_car_equip = PlayerPrefs.GetInt("guide_finished_simple_car_equip", -1);
			guide_finished_simple_main = PlayerPrefs.GetInt("guide_finished_simple_main", -1);
			guide_finished_simple = PlayerPrefs.GetInt("guide_finished_simple", -1);
			
			// The default of 1 applies only while the key is absent. A value stored through
			// IsFirstGame replaces it.
			is_first_game = PlayerPrefs.GetInt("is_first_game", 1);
			
			is_charged = PlayerPrefs.GetInt("is_charged", -1);
			
			has_test_chance = PlayerPrefs.GetInt("has_test_chance", 1);
			index_test_card = PlayerPrefs.GetInt("test_car_id", -1);
			main_car_id = PlayerPrefs.GetInt("main_car_id", 0);
			
			control_way = PlayerPrefs.GetInt("control_way", (int)ControlWayEnum.DEFAULT);
			drive_view = PlayerPrefs.GetInt("drive_view", (int)DriveViewEnum.DEFAULT);
			music_switch = PlayerPrefs.GetInt("music_switch", (int)SwitchEnum.DEFAULT);
			sound_switch = PlayerPrefs.GetInt("sound_switch", (int)SwitchEnum.DEFAULT);
			fluency_switch = PlayerPrefs.GetInt("fluency_switch", (int)SwitchEnum.OFF);
			
			// C# evaluates a default argument before the call, so PlatformUtil.GetDefaultHeroName
			// and GetPhoneModel run on every load, even when a stored value exists.
			hero_name = PlayerPrefs.GetString("hero_name", PlatformUtil.GetDefaultHeroName());
			hero_head = PlayerPrefs.GetString("hero_head", "userHead01");
			count_coin = PlayerPrefs.GetString("count_coin", 5000.ToString());
			count_magnet = PlayerPrefs.GetString("count_magnet", 1.ToString());
			count_diamond = PlayerPrefs.GetString("count_diamond", 5.ToString());
			count_n2o = PlayerPrefs.GetString("count_n2o", 1.ToString());
			count_gas = PlayerPrefs.GetString("count_gas", "0");
			count_dash = PlayerPrefs.GetString("count_dash", 1.ToString());
			
			phone_model = PlayerPrefs.GetString("phone_model", PlatformUtil.GetPhoneModel());
						
			// first_launch_time and chapter_new default to null. The other time strings in this
			// method default to "0".
			first_launch_time = PlayerPrefs.GetString("first_launch_time", null);
			launch_time = PlayerPrefs.GetString("launch_time", "0");
			signin_date_time = PlayerPrefs.GetString("signin_date_time", "0");
			count_signin = PlayerPrefs.GetInt("count_signin", 0);
			count_signin_continue = PlayerPrefs.GetInt("count_signin_continue", 0);
			count_medal = PlayerPrefs.GetInt("count_medal", 0);
			assistant_level = PlayerPrefs.GetInt("assistant_level", 1);
			
			// The PlayerPrefs key names here differ from the field and property names, so any
			// search for the stored data must use these strings. The any-level index starts at -1,
			// and the max-level index starts at 0.
			index_any_passed_race_level = PlayerPrefs.GetInt("any_race_level_passed", -1);
			index_max_passed_race_level = PlayerPrefs.GetInt("max_race_level_passed", 0);
			count_passed_normal_level = PlayerPrefs.GetInt("pass_level_count_normal", 0);
			count_passed_special_level = PlayerPrefs.GetInt("pass_level_count_special", 0);
			index_level_page = PlayerPrefs.GetInt("index_level_page", 0);
			index_level_item = PlayerPrefs.GetInt("index_level_item", 0);
			
			chapter_new = PlayerPrefs.GetString("chapter_new", null);
			
			index_car_class = PlayerPrefs.GetInt("index_car_class", 0);
			index_car_item = PlayerPrefs.GetInt("index_car_item", 0);

			// These reset times hold the seconds strings written by UseTestChance, SubCountGas and
			// dateRecover. Each defaults to "0" while its key is absent.
			reset_time_gas_recover = PlayerPrefs.GetString("gas_recover_time", "0");
			reset_time_test_drive = PlayerPrefs.GetString("test_drive_gift_time", "0");
			reset_time_test_recover = PlayerPrefs.GetString("test_drive_recover_time", "0");
			big_version_flag = PlayerPrefs.GetInt("big_version_flag", 1);
			
			// The order puts MetaData.LoadDatas before any use of LevelInfoModel.baseLevel.
			// UnlockLevel may cascade into UnlockChapter, which already unlocks special levels;
			// the next line repeats that step for the base level's chapter.
			MetaData.LoadDatas();
			UnlockLevel(LevelInfoModel.baseLevel);
			LevelInfoModel.UnlockSpecialLevelByChapter(LevelInfoModel.baseLevel.chapterId);
            
			// This runs only on the first successful load. The result is kept in Constant for code
			// outside this class.
			Constant.critial_data_ref = PlatformUtil.GetOnlineDemoTime();
			
			isLoaded = true;
		}	
	}

	/// <summary>
	/// Guide flags hold -1 until their Finish method stores 1. The setters write through any value,
	/// so assigning 0 or -1 resets a guide.
	/// </summary>
	private static int guide_finished_one;
	private static int guide_finished_two;
	public static int GuideFinishedOne
	{
		set 
		{
			guide_finished_one = value;	
			PlayerPrefs.SetInt("guide_finished_one", guide_finished_one);
		}	
		get {return guide_finished_one;}
	}
	public static void FinishGuideOne()
	{
		GuideFinishedOne = 1;	
	}
		
	public static int GuideFinishedTwo
	{
		set 
		{
			guide_finished_two = value;
			PlayerPrefs.SetInt("guide_finished_two", guide_finished_two);
		}
		get {return guide_finished_two;}
	}
	public static void FinishGuideTwo()
	{
		GuideFinishedTwo = 1;	
	}
	
	/// <summary>
	/// The 0 initializer is replaced by LoadData, which reads -1 when the key is absent.
	/// </summary>
	private static int guide_finished_three = 0;
	public static int GuideFinishedThree
	{
		set 
		{
			guide_finished_three = value;
			PlayerPrefs.SetInt("guide_finished_three", guide_finished_three);
		}
		get {return guide_finished_three;}
	}
	public static void FinishGuideThree()
	{
		GuideFinishedThree = 1;	
	}
	
	private static int guide_finished_simple_result_win;
	public static int GuideFinishedSimpleResultWin
	{
		set 
		{
			guide_finished_simple_result_win = value;
			PlayerPrefs.SetInt("guide_finished_simple_result_win", guide_finished_simple_result_win);
		}
		get {return guide_finished_simple_result_win;}
	}
	public static void FinishGuideSimpleResultWin()
	{
		GuideFinishedSimpleResultWin = 1;	
	}
	
	private static int guide_finished_simple_level;
	public static int GuideFinishedSimpleLevel
	{
		set 
		{
			guide_finished_simple_level = value;
			PlayerPrefs.SetInt("guide_finished_simple_level", guide_finished_simple_level);
		}
		get {return guide_finished_simple_level;}
	}
	public static void FinishGuideSimpleLevel()
	{
		GuideFinishedSimpleLevel = 1;	
	}
	
	private static int guide_finished_simple_car;
	public static int GuideFinishedSimpleCar
	{
		set 
		{
			guide_finished_simple_car = value;
			PlayerPrefs.SetInt("guide_finished_simple_car", guide_finished_simple_car);
		}
		get {return guide_finished_simple_car;}
	}
	public static void FinishGuideSimpleCar()
	{
		GuideFinishedSimpleCar = 1;	
	}
	
	private static int guide_finished_simple_car_equip;
	public static int GuideFinishedSimpleCarEquip
	{
		set 
		{
			guide_finished_simple_car_equip = value;
			PlayerPrefs.SetInt("guide_finished_simple_car_equip", guide_finished_simple_car_equip);
		}
		get {return guide_finished_simple_car_equip;}
	}
	public static void FinishGuideSimpleCarEquip()
	{
		GuideFinishedSimpleCarEquip = 1;	
	}
	
	private static int guide_finished_simple_main;
	public static int GuideFinishedSimpleMain
	{
		set 
		{
			guide_finished_simple_main = value;
			PlayerPrefs.SetInt("guide_finished_simple_main", guide_finished_simple_main);
		}
		get {return guide_finished_simple_main;}
	}
	public static void FinishGuideSimpleMain()
	{
		GuideFinishedSimpleMain = 1;	
	}
	
	private static int guide_finished_simple;
	public static int GuideFinishedSimple
	{
		set 
		{
			guide_finished_simple = value;
			PlayerPrefs.SetInt("guide_finished_simple", guide_finished_simple);
		}
		get {return guide_finished_simple;}
	}
	public static void FinishGuideSimple()
	{
		GuideFinishedSimple = 1;	
	}
	
	private static int is_first_game;
	public static int IsFirstGame
	{
		set 
		{
			is_first_game = value;	
			PlayerPrefs.SetInt("is_first_game", is_first_game);
		}	
		get {return is_first_game;}
	}
	
	
	/// <summary>
	/// -1 means no charge has been recorded. Charged turns it into 1, and firstPayGiftSurplusCount
	/// reports 1 only while the value is still -1.
	/// </summary>
	private static int is_charged;
	public static int IsCharged
	{
		set 
		{
			is_charged = value;	
			PlayerPrefs.SetInt("is_charged", is_charged);
		}	
		get {return is_charged;}
	}
	/// <summary>
	/// Writes only while the value is -1, so repeat calls do nothing. If IsCharged was set to any
	/// other value, such as 0, this call also does nothing.
	/// </summary>
	public static void Charged()
	{
		if (is_charged == -1)
		{
			IsCharged = 1;		
		}
	}
	
#region task
	/// <summary>
	/// Reads the stored key rather than taskinfo.completed. A stored 1 gives true; -1, an absent
	/// key, or any other value gives false.
	/// </summary>
	public static bool GetTaskCompleted(TaskInfo taskinfo)
	{
		int ret = PlayerPrefs.GetInt(Constant.GetKeyTaskCompleted(taskinfo.taskId), -1);
		if (ret == 1)
		{
			return true;	
		} 
		else if (ret == -1)
		{
			return false;
		}
		return false;
	}
	
	/// <summary>
	/// Does nothing when taskinfo.completed already equals value, so the saved key changes only
	/// together with the in-memory flag. True stores 1 and false stores -1.
	/// </summary>
	public static void SetTaskCompleted(TaskInfo taskinfo, bool value)
	{
		if (taskinfo.completed != value)
		{
			taskinfo.completed = value;
			if (value)
			{
				PlayerPrefs.SetInt(Constant.GetKeyTaskCompleted(taskinfo.taskId), 1);
			}
			else
			{
				PlayerPrefs.SetInt(Constant.GetKeyTaskCompleted(taskinfo.taskId), -1);
			}
		}
	}
	
	public static void CompletedTask(TaskInfo taskinfo)
	{
		SetTaskCompleted(taskinfo, true);
	}
	
	/// <summary>
	/// Same reading rule as GetTaskCompleted, applied to the got key: only a stored 1 is true.
	/// </summary>
	public static bool GetTaskGot(TaskInfo taskinfo)
	{
		int ret = PlayerPrefs.GetInt(Constant.GetKeyTaskGot(taskinfo.taskId), -1);
		if (ret == 1)
		{
			return true;	
		} 
		else if (ret == -1)
		{
			return false;
		}
		return false;
	}
	
	/// <summary>
	/// Same change guard as SetTaskCompleted, compared against taskinfo.got.
	/// </summary>
	public static void SetTaskGot(TaskInfo taskinfo, bool value)
	{
		if (taskinfo.got != value)
		{
			taskinfo.got = value;
			if (value)
			{
				PlayerPrefs.SetInt(Constant.GetKeyTaskGot(taskinfo.taskId), 1);
			}
			else
			{
				PlayerPrefs.SetInt(Constant.GetKeyTaskGot(taskinfo.taskId), -1);
			}
		}
	}
	
	public static void GotTask(TaskInfo taskinfo)
	{
		SetTaskGot(taskinfo, true);
	}
#endregion

#region gift
	/// <summary>
	/// Only a stored 1 counts as got. An absent key reads as false.
	/// </summary>
	public static bool GetGiftGot(GiftInfo giftinfo)
	{
		int ret = PlayerPrefs.GetInt(Constant.GetKeyGiftGot(giftinfo.giftId), -1);
		if (ret == 1)
		{
			return true;	
		} 
		else if (ret == -1)
		{
			return false;
		}
		return false;
	}
	
	/// <summary>
	/// Writes nothing when giftinfo.got already matches value. Otherwise it updates the field and
	/// stores 1 for true or -1 for false.
	/// </summary>
	public static void SetGiftGot(GiftInfo giftinfo, bool value)
	{
		if (giftinfo.got != value)
		{
			giftinfo.got = value;
			if (value)
			{
				PlayerPrefs.SetInt(Constant.GetKeyGiftGot(giftinfo.giftId), 1);
			}
			else
			{
				PlayerPrefs.SetInt(Constant.GetKeyGiftGot(giftinfo.giftId), -1);
			}
		}
	}
	
	public static void GotGift(GiftInfo giftinfo)
	{
		SetGiftGot(giftinfo, true);
	}
#endregion
	
#region alowTestDrive
	/// <summary>
	/// 1 means a test-drive chance is available and -1 means it has been used. LoadData defaults it
	/// to 1.
	/// </summary>
	private static int has_test_chance;
	public static int HasTestChance
	{
		set 
		{
			has_test_chance = value;
			PlayerPrefs.SetInt("has_test_chance", has_test_chance);
		}	
		get {return has_test_chance;}
	}
	
	/// <summary>
	/// Restores the chance and picks the car for it. Random.Range with int bounds excludes the
	/// maximum, so with 3 locked cars the index is 0, 1 or 2. With no locked cars, the test car id
	/// becomes -1.
	/// </summary>
	public static void RecoverTestChance()
	{
		HasTestChance = 1;
		List<CarInfo> lockedCars = CarInfoModel.GetLockedCarList();
		if (lockedCars.Count > 0)
		{
			IndexTestCard = lockedCars[UnityEngine.Random.Range(0, lockedCars.Count)].carId;
		}
		else
		{
			IndexTestCard = -1;
		}
	}
	
	/// <summary>
	/// Marks the chance used and stamps the current local time. The stamp is
	/// TimeSpan(DateTime.Now.Ticks).TotalSeconds, i.e. ticks divided by 10,000,000, stored as a
	/// double's string form.
	/// </summary>
	public static void UseTestChance()
	{
		HasTestChance = -1;
		ResetTimeTestDrive = ((TimeSpan)(new System.TimeSpan(System.DateTime.Now.Ticks))).TotalSeconds.ToString(); 
	}
	
	private static string reset_time_test_drive;
	public static string ResetTimeTestDrive
	{
		set 
		{
			reset_time_test_drive = value;	
			PlayerPrefs.SetString("test_drive_gift_time", reset_time_test_drive);
		}	
		get {return reset_time_test_drive;}
	}
	
	/// <summary>
	/// Holds a car id under the key test_car_id, or -1 when RecoverTestChance found no locked car.
	/// </summary>
	private static int index_test_card;
	public static int IndexTestCard 
	{
		set 
		{
			index_test_card = value;
			PlayerPrefs.SetInt("test_car_id", index_test_card);
		} 
		get 
		{
			return index_test_card;
		}
	}
#endregion	
	
#region car
	
	/// <summary>
	/// Defaults to car id 0 in LoadData.
	/// </summary>
	private static int main_car_id;
	public static int MAIN_CAR_ID 
	{
		set 
		{
			main_car_id = value;
			PlayerPrefs.SetInt("main_car_id", main_car_id);
		} 
		get 
		{
			return main_car_id;
		}
	}
#endregion	
	
#region settings
	/// <summary>
	/// LoadData replaces these 0 initializers with the enum defaults. The setters store any int
	/// without checking it against the enums.
	/// </summary>
	private static int control_way = 0;
	public static int controlWay 
	{
		set 
		{
			control_way = value;
			PlayerPrefs.SetInt("control_way", control_way);
		} 
		get 
		{
			return control_way;
		} 
	}	
	
	private static int drive_view = 0;
	public static int driveView
	{
		set 
		{
			drive_view = value;
			PlayerPrefs.SetInt("drive_view", drive_view);
		} 
		get 
		{
			return drive_view;
		}  
	}	
	
	private static int music_switch = 0;
	public static int musicSwitch 
	{
		set 
		{
			music_switch = value;
			PlayerPrefs.SetInt("music_switch", music_switch);
		} 
		get 
		{
			return music_switch;
		}  
	}	
		
	private static int sound_switch = 0;
	public static int soundSwitch 
	{
		set 
		{
			sound_switch = value;
			PlayerPrefs.SetInt("sound_switch", sound_switch);
		} 
		get 
		{
			return sound_switch;
		}  
	}	
		
	private static int fluency_switch = 0;
	public static int fluencySwitch 
	{
		set 
		{
			fluency_switch = value;
			PlayerPrefs.SetInt("fluency_switch", fluency_switch);
		} 
		get 
		{
			return fluency_switch;
		} 
	}	
#endregion
	
#region coin	
    // Strage count_coin.
	private static string count_coin;
	/// <summary>
	/// The getter parses the cached string on every read. A stored value that is not an int makes
	/// this getter, and the Add/Sub methods, throw FormatException.
	/// </summary>
	public static int CountCoin
	{
		set 
		{
			count_coin = value.ToString();
			PlayerPrefs.SetString("count_coin", count_coin);
		} 
		get 
		{
			return int.Parse(count_coin);
		} 
	}	
	/// <summary>
	/// Parses the cached string, adds num, and writes through CountCoin so the new total is saved.
	/// For example, 5000 plus 300 stores "5300".
	/// </summary>
	public static void AddCountCoin(int num)
	{	
		CountCoin = int.Parse(count_coin) + num;
	}
	
	/// <summary>
	/// Deducts only when the balance covers the cost. A balance of 100 with cost 100 leaves 0 and
	/// returns true; with cost 150 it returns false and changes nothing.
	/// </summary>
	public static bool SubCountCoin(int value)
	{
		if (int.Parse(count_coin) >= value)
		{	
			CountCoin = int.Parse(count_coin) - value;
			return true;
		}	
		return false;
	}
#endregion
	
#region prop	
    // Strage count_magnet.
	private static string count_magnet;
	public static int CountMagnet
	{
		set 
		{
			count_magnet = value.ToString();
			PlayerPrefs.SetString("count_magnet", count_magnet);
		} 
		get 
		{
			return int.Parse(count_magnet);
		} 
	}	
	public static void AddCountMagnet(int num)
	{	
		CountMagnet = int.Parse(count_magnet) + num;
	}
	/// <summary>
	/// Same rule as SubCountCoin: the count is left untouched and false returned when fewer than
	/// value magnets remain.
	/// </summary>
	public static bool SubCountMagnet(int value)
	{
		if (int.Parse(count_magnet) >= value)
		{	
			CountMagnet = int.Parse(count_magnet) - value;
			return true;
		}	
		return false;
	}
	/// <summary>
	/// Spends one magnet through SubCountMagnet. The Use call runs only when that deduction
	/// succeeded. The return value tells the caller whether a magnet was available.
	/// </summary>
	public static bool UseMagnet()
	{
		bool ret = SubCountMagnet(1);
		if (ret)
		{
			UMengConstant.Use("T_ITEM_MAGNET", 1, 500d);
		}
		return ret;
	}
	
    // Strage count_diamond.
	private static string count_diamond;
	public static int CountDiamond
	{
		set 
		{
			count_diamond = value.ToString();
			PlayerPrefs.SetString("count_diamond", count_diamond);
		} 
		get 
		{
			return int.Parse(count_diamond);
		} 
	}	
	public static void AddCountDiamond(int value)
	{	
		CountDiamond = int.Parse(count_diamond) + value;
	}
	public static bool SubCountDiamond(int value)
	{
		if (int.Parse(count_diamond) >= value)
		{	
			CountDiamond = int.Parse(count_diamond) - value;
			return true;
		}	
		return false;
	}
	
    // Strage count_n2o.
	private static string count_n2o;
	public static int CountN2O
	{
		set 
		{
			count_n2o = value.ToString();
			PlayerPrefs.SetString("count_n2o", count_n2o);
		} 
		get 
		{
			return int.Parse(count_n2o);
		} 
	}	
	public static void AddCountN2O(int value)
	{	
		CountN2O = int.Parse(count_n2o) + value;
	}
	public static bool SubCountN2O(int value)
	{
		if (int.Parse(count_n2o) >= value)
		{	
			CountN2O = int.Parse(count_n2o) - value;
			return true;
		}	
		return false;
	}
	/// <summary>
	/// Same pattern as UseMagnet for one N2O. Nothing is reported when the count is already 0.
	/// </summary>
	public static bool UseN2O()
	{
		bool ret = SubCountN2O(1);
		if (ret)
		{
			UMengConstant.Use("T_ITEM_N2O", 1, 500d);
		}
		return ret;
	}
	
    // Strage count_gas.
	private static string count_gas;
	public static int CountGas
	{
		set 
		{
			count_gas = value.ToString();
			PlayerPrefs.SetString("count_gas", count_gas);
		} 
		get 
		{
			return int.Parse(count_gas);
		} 
	}	
	public static void AddCountGas(int value)
	{	
		CountGas = int.Parse(count_gas) + value;
	}
	/// <summary>
	/// When the count was at least 20 before this spend, the current time is first saved as the gas
	/// recover time. For example, 20 to 19 stamps the time, while 12 to 11 keeps the earlier stamp.
	/// A failed spend stamps nothing.
	/// </summary>
	public static bool SubCountGas (int value)
	{
		if (int.Parse(count_gas) >= value)
		{	
			if (int.Parse(count_gas) >= 20)
			{
				ResetTimeGasRecover = ((TimeSpan)(new System.TimeSpan(System.DateTime.Now.Ticks))).TotalSeconds.ToString(); 
			}
			CountGas = int.Parse(count_gas) - value;
			return true;
		}	
		return false;
	}
	
	/// <summary>
	/// Uses the same seconds format as ResetTimeTestDrive. LoadData defaults it to "0".
	/// </summary>
	private static string reset_time_gas_recover;
	public static string ResetTimeGasRecover
	{
		set 
		{
			reset_time_gas_recover = value;	
			PlayerPrefs.SetString("gas_recover_time", reset_time_gas_recover);
		}	
		get {return reset_time_gas_recover;}
	}
	
	/// <summary>
	/// Spends one gas through SubCountGas, so the recover-time stamp rule above also applies here.
	/// </summary>
	public static bool UseGas ()
	{
		bool ret = SubCountGas(1);
		if (ret)
		{
			UMengConstant.Use("T_ITEM_GAS", 1, 1000d);
		}
		return ret;
	}
	
    // Strage count_dash.
	private static string count_dash;
	public static int CountDash
	{
		set 
		{
			count_dash = value.ToString();
			PlayerPrefs.SetString("count_dash", count_dash);
		} 
		get 
		{
			return int.Parse(count_dash);
		} 
	}	
	public static void AddCountDash(int value)
	{	
		CountDash = int.Parse(count_dash) + value;
	}
	public static bool SubCountDash (int value)
	{
		if (int.Parse(count_dash) >= value)
		{	
			CountDash = int.Parse(count_dash) - value;
			return true;
		}	
		return false;
	}
	/// <summary>
	/// Same pattern as UseMagnet for one dash. It returns false without changes when no dash is
	/// left.
	/// </summary>
	public static bool UseDash ()
	{
		bool ret = SubCountDash(1);
		if (ret)
		{
			UMengConstant.Use("T_ITEM_DASH", 1, 1000d);
		}
		return ret;
	}
#endregion

#region expand
	
	private static string hero_name;
	public static string HeroName 
	{
		set 
		{
			hero_name = value;
			PlayerPrefs.SetString("hero_name", hero_name);
		} 
		get 
		{
			return hero_name;
		}
	}
	
	private static string hero_head;
	public static string HeroHead 
	{
		set 
		{
			hero_head = value;
			PlayerPrefs.SetString("hero_head", hero_head);
		} 
		get 
		{
			return hero_head;
		}
	}
	
	/// <summary>
	/// LoadData only fills the field, so the model string from PlatformUtil reaches PlayerPrefs
	/// only after this setter runs.
	/// </summary>
	private static string phone_model;
	public static string PhoneModel 
	{
		set 
		{
			phone_model = value;
			PlayerPrefs.SetString("phone_model", phone_model);
		} 
		get 
		{
			return phone_model;
		}  
	}
	
	
	private static string first_launch_time;
	public static string FirstLaunchTime
	{
		set 
		{
			first_launch_time = value;
			PlayerPrefs.SetString("first_launch_time", first_launch_time);
		} 
		get 
		{
			return first_launch_time;
		}  
	}
	
	private static string launch_time;
	public static string LaunchTime
	{
		set 
		{
			launch_time = value;
			PlayerPrefs.SetString("launch_time", launch_time);
		} 
		get 
		{
			return launch_time;
		}  
	}
	
	private static string signin_date_time;
	public static string ClickSignInDateTime
	{
		set 
		{
			signin_date_time = value;
			PlayerPrefs.SetString("signin_date_time", signin_date_time);
		} 
		get 
		{
			return signin_date_time;
		}  
	}
		
	private static int count_signin = 0;
	public static int CountSignIn
	{
		set {
			count_signin = value;
			PlayerPrefs.SetInt ("count_signin", count_signin);
		} 
		get {
			return count_signin;
		}  
	}

	private static int count_signin_continue = 0;
	public static int CountSignInContinue
	{
		set {
			count_signin_continue = value;
			PlayerPrefs.SetInt ("count_signin_continue", count_signin_continue);
		} 
		get {
			return count_signin_continue;
		}  
	}

	private static int count_medal = 0;
	public static int CountMedal
	{
		set {
			count_medal = value;
			PlayerPrefs.SetInt ("count_medal", count_medal);
		} 
		get {
			return count_medal;
		}  
	}
	
	/// <summary>
	/// Adds to the field first, then reassigns it through CountMedal, and that reassignment is what
	/// saves the sum. SetLevelMedal feeds medal gains in here.
	/// </summary>
	public static void AddCountMedal(int value)
	{
		count_medal += value;
		CountMedal = count_medal;
	}
	
	/// <summary>
	/// A public field, so code that writes it directly skips the PlayerPrefs write done by the
	/// AssistantLevel setter.
	/// </summary>
	public static int assistant_level;
	public static int AssistantLevel
	{
		set {
			assistant_level = value;
			PlayerPrefs.SetInt ("assistant_level", assistant_level);
		} 
		// Reading clamps the level to AssistantInfoData.datas.Length and saves the clamped value,
		// so a read can write PlayerPrefs. For example, with 5 entries a stored 7 becomes 5.
		get 
		{
			if (assistant_level >= AssistantInfoData.datas.Length)
			{
				AssistantLevel = AssistantInfoData.datas.Length;	
			}
			return assistant_level;
		}  
	}
	/// <summary>
	/// Increments the field, then checks it against AssistantInfoModel.specialAssistantLevel. Above
	/// that cap, the field is pulled back and false is returned with nothing saved; otherwise the
	/// new level is saved and true returned. With a cap of 4, 3 becomes 4 (true), and 4 stays 4
	/// (false).
	/// </summary>
	public static bool AddAssistantLevel()
	{
		assistant_level++;
		if (assistant_level > AssistantInfoModel.specialAssistantLevel)
		{
			assistant_level = AssistantInfoModel.specialAssistantLevel;
			return false;
		}
		else
		{
			AssistantLevel = assistant_level;		
			return true;
		}
	}
#endregion	
	
#region level
	private static int index_level_page;
	public static int IndexLevelPage 
	{
		set 
		{
			index_level_page = value;
			PlayerPrefs.SetInt("index_level_page", index_level_page);
		} 
		get 
		{
			return index_level_page;
		} 
	}	
	/// <summary>
	/// Steps forward one page and clamps to the last index, GetLevelPageCount() - 1. With 5 pages,
	/// page 4 stays 4. The clamped value is then saved through the setter.
	/// </summary>
	public static void AddIndexLevelPage()
	{
		index_level_page ++;
		if (index_level_page >= LevelInfoModel.GetLevelPageCount() - 1)
		{
			index_level_page = LevelInfoModel.GetLevelPageCount() - 1;
		}
		IndexLevelPage = index_level_page;
	}
	/// <summary>
	/// Steps back one page with a floor of 0, so page 0 stays 0 and is saved again.
	/// </summary>
	public static void SubIndexLevelPage()
	{
		index_level_page --;
		if (index_level_page <= 0)
		{
			index_level_page = 0;
		}
		IndexLevelPage = index_level_page;
	}
	
	private static int index_level_item; 
	public static int levelItemIndex 
	{
		set 
		{
			index_level_item = value;
			PlayerPrefs.SetInt("index_level_item", index_level_item);
		} 
		get 
		{
			return index_level_item;
		} 
	}	
	
	/// <summary>
	/// A level that has any medal is never new. Otherwise the key defaults to 1, so an unvisited
	/// level counts as new. Only a stored -1, which LevelPlayed writes, clears the mark.
	/// </summary>
	public static bool GetLevelNew(LevelInfo levelinfo)
	{
		if (levelinfo.medal > 0)
		{
			return false;
		}
		int ret = PlayerPrefs.GetInt(Constant.GetKeyLevelNew(levelinfo.levelId), 1);
		if (ret == 1)
		{
			return true;	
		} 
		else if (ret == -1)
		{
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Writes nothing when levelinfo.isNew already equals value. Otherwise it updates the field and
	/// stores 1 or -1.
	/// </summary>
	public static void SetLevelNew(LevelInfo levelinfo, bool value)
	{
		if (levelinfo.isNew != value)
		{
			levelinfo.isNew = value;
			if (value)
			{
				PlayerPrefs.SetInt(Constant.GetKeyLevelNew(levelinfo.levelId), 1);
			}
			else
			{
				PlayerPrefs.SetInt(Constant.GetKeyLevelNew(levelinfo.levelId), -1);
			}
		}
	}
	
	public static void LevelPlayed(LevelInfo levelinfo)
	{
		SetLevelNew(levelinfo, false);
	}
	
	/// <summary>
	/// Locked levels never show the new-unlock mark. Unlocked ones show it until -1 is stored, and
	/// an absent key counts as true.
	/// </summary>
	public static bool GetLevelNewUnlock(LevelInfo levelinfo)
	{
		if (levelinfo.isLocked)
		{
			return false;	
		}
		int ret = PlayerPrefs.GetInt(Constant.GetKeyLevelNewUnlock(levelinfo.levelId), 1);
		if (ret == 1)
		{
			return true;	
		} 
		else if (ret == -1)
		{
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Writes without any change check, since LevelInfo holds no matching field to compare against
	/// here.
	/// </summary>
	public static void SetLevelNewUnlock(LevelInfo levelinfo, bool value)
	{
		if (value)
		{
			PlayerPrefs.SetInt(Constant.GetKeyLevelNewUnlock(levelinfo.levelId), 1);
		}
		else
		{
			PlayerPrefs.SetInt(Constant.GetKeyLevelNewUnlock(levelinfo.levelId), -1);
		}
	}
	
	/// <summary>
	/// Stored under any_race_level_passed. LoadData defaults it to -1.
	/// </summary>
	private static int index_any_passed_race_level; 
	public static int IndexAnyPassedRaceLevel 
	{
		set 
		{
			index_any_passed_race_level = value;
			PlayerPrefs.SetInt("any_race_level_passed", index_any_passed_race_level);
		} 
		get 
		{
			return index_any_passed_race_level;
		} 
	}	
	
	/// <summary>
	/// A public field like assistant_level, so direct writes bypass the PlayerPrefs save in the
	/// property.
	/// </summary>
	public static int index_max_passed_race_level = 0; 
	public static int IndexMaxPassedRaceLevel 
	{
		set 
		{
			index_max_passed_race_level = value;
			PlayerPrefs.SetInt("max_race_level_passed", index_max_passed_race_level);
		} 
		get 
		{
			return index_max_passed_race_level;
		} 
	}	
	
	
	private static int count_passed_normal_level; 
	public static int CountPassedNormalLevel 
	{
		set 
		{
			count_passed_normal_level = value;
			PlayerPrefs.SetInt("pass_level_count_normal", count_passed_normal_level);
		} 
		get 
		{
			return count_passed_normal_level;
		} 
	}	
	/// <summary>
	/// The ++ reads through the getter and writes through the setter, so the increment is saved.
	/// </summary>
	public static void AddNormalLevelPassCount()
	{
		CountPassedNormalLevel ++;
	}
	
	private static int count_passed_special_level; 
	public static int CountPassedSpecialLevel 
	{
		set 
		{
			count_passed_special_level = value;
			PlayerPrefs.SetInt("pass_level_count_special", count_passed_special_level);
		} 
		get 
		{
			return count_passed_special_level;
		} 
	}	
	public static void AddSpecialLevelPassCount()
	{
		CountPassedSpecialLevel ++;
	}
	
	/// <summary>
	/// Keyed by the level and gift pair together. Only a stored 1 means the gift was shown.
	/// </summary>
	public static bool GetLevelShowedGift(int levelId, int giftId)
	{
		int ret = PlayerPrefs.GetInt(Constant.GetKeyLevelShowedGift(levelId, giftId), -1);
		if (ret == 1)
		{
			return true;	
		} 
		else if (ret == -1)
		{
			return false;
		}
		return false;
	}
	
	/// <summary>
	/// Writes without a change check, storing 1 for true and -1 for false.
	/// </summary>
	public static void SetLevelShowedGift(int levelId, int giftId, bool value)
	{
		if (value)
		{
			PlayerPrefs.SetInt(Constant.GetKeyLevelShowedGift(levelId, giftId), 1);
		}
		else
		{
			PlayerPrefs.SetInt(Constant.GetKeyLevelShowedGift(levelId, giftId), -1);
		}
	}
	
	/// <summary>
	/// Defaults to locked. Only a stored -1 reads as unlocked; any other value, including an absent
	/// key, reads as locked.
	/// </summary>
	public static bool GetLevelLocked(LevelInfo levelinfo, string extra, bool defaultLocked)
	{
		int ret = PlayerPrefs.GetInt(Constant.GetKeyLevelLocked(levelinfo.levelId), 1);
		if (ret == 1)
		{
			return true;	
		} 
		else if (ret == -1)
		{
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Both the field and the key change only when levelinfo.isLocked differs from value. True
	/// stores 1 and false stores -1.
	/// </summary>
	public static void SetLevelLocked(LevelInfo levelinfo, bool value)
	{
		if (levelinfo.isLocked != value)
		{
			levelinfo.isLocked = value;
			if (value)
			{
				PlayerPrefs.SetInt(Constant.GetKeyLevelLocked(levelinfo.levelId), 1);
			}
			else
			{
				PlayerPrefs.SetInt(Constant.GetKeyLevelLocked(levelinfo.levelId), -1);
			}
		}
	}
	
	/// <summary>
	/// Unlocks the level, then its chapter if the chapter is still locked. A level with no
	/// chapterInfo only unlocks itself. Unlocking the chapter also records it as the new chapter
	/// and unlocks its special levels through SetChapterLocked.
	/// </summary>
	public static void UnlockLevel(LevelInfo levelinfo)
	{
		SetLevelLocked(levelinfo, false);
		if (levelinfo.chapterInfo != null)
        {
            if (levelinfo.chapterInfo.isLocked)
            {
                UnlockChapter(levelinfo.chapterInfo) ;
            }
        }
	}
#endregion
	
#region chapter
	/// <summary>
	/// Chapters with a negative chapterIndex are never locked and skip the PlayerPrefs read. All
	/// other chapters default to locked until -1 is stored for them.
	/// </summary>
	public static bool GetChapterLocked(ChapterInfo chapterinfo)
	{   
		if (chapterinfo.chapterIndex < 0)
		{
			return false;
		}
		int ret = PlayerPrefs.GetInt(Constant.GetKeyChapterLocked(chapterinfo.chapterId), 1);
		if (ret == 1)
		{
			return true;	
		} 
		else if (ret == -1)
		{
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Only a real change writes anything. On unlock, it also stores the chapter id in
	/// LevelMapChapterNew and unlocks that chapter's special levels. A repeat unlock call therefore
	/// does not repeat these side effects.
	/// </summary>
	public static void SetChapterLocked(ChapterInfo chapterinfo, bool value)
	{
		if (chapterinfo.isLocked != value)
		{
			chapterinfo.isLocked = value;
			if (value)
			{
				PlayerPrefs.SetInt(Constant.GetKeyChapterLocked(chapterinfo.chapterId), 1);
			}
			else
			{
				PlayerPrefs.SetInt(Constant.GetKeyChapterLocked(chapterinfo.chapterId), -1);
				
				LevelMapChapterNew = chapterinfo.chapterId.ToString();
				LevelInfoModel.UnlockSpecialLevelByChapter(chapterinfo.chapterId);
			}
		}
	}
	
	public static void UnlockChapter(ChapterInfo chapterinfo)
	{
		SetChapterLocked(chapterinfo, false);	
	}
	
	/// <summary>
	/// Holds a chapter id as a string, written by SetChapterLocked when a chapter unlocks. It stays
	/// null until the first unlock or a stored value.
	/// </summary>
	private static string chapter_new;	
	public static string LevelMapChapterNew 
	{
		set 
		{
			chapter_new = value;
			PlayerPrefs.SetString("chapter_new", chapter_new);
		} 
		get 
		{
			return chapter_new;
		} 
	}	
#endregion	

#region car
	/// <summary>
	/// The selected paint index per car, with 0 when none has been stored.
	/// </summary>
	public static int GetIndexCarPaint(CarInfo carinfo)
	{
		return PlayerPrefs.GetInt(Constant.GetKeyCarPaintIndex(carinfo.carId), 0);
	}
	
	/// <summary>
	/// Saves the index first, then has carinfo apply it, so the stored index and the car's current
	/// paint stay in step.
	/// </summary>
	public static void SetIndexCarPaint(CarInfo carinfo, int value)
	{		
		PlayerPrefs.SetInt(Constant.GetKeyCarPaintIndex(carinfo.carId), value);
		carinfo.UpdatePaintCurrent(value);
	}
	
	private static int index_car_class; 
	/// <summary>
	/// Both the setter and the getter pass through Utils.LimitValue with the range 0 to
	/// GetClassCount() - 1 and last argument false. A stored value outside the current class count
	/// is therefore limited again on each read.
	/// </summary>
	public static int IndexCarClass 
	{
		set 
		{
			index_car_class = Utils.LimitValue(value, 0, CarInfoModel.GetClassCount() - 1, false);
			PlayerPrefs.SetInt("index_car_class", index_car_class);
		} 
		get 
		{
			return Utils.LimitValue(index_car_class, 0, CarInfoModel.GetClassCount() - 1, false);
		} 
	}	
	/// <summary>
	/// Moves the field by one and limits it with last argument true, a different LimitValue mode
	/// from the one the property uses. The result then goes through the setter, which limits again
	/// with false and saves.
	/// </summary>
	public static void AddIndexCarClass()
	{
		index_car_class++;
		index_car_class = Utils.LimitValue(index_car_class, 0, CarInfoModel.GetClassCount() - 1, true);
		IndexCarClass = index_car_class;
	}
	public static void SubIndexCarClass()
	{
		index_car_class--;
		index_car_class = Utils.LimitValue(index_car_class, 0, CarInfoModel.GetClassCount() - 1, true);
		IndexCarClass = index_car_class;
	}
	
	private static int index_car_item; 
	public static int carItemIndex 
	{
		set 
		{
			index_car_item = value;
			PlayerPrefs.SetInt("index_car_item", index_car_item);
		} 
		get 
		{
			return index_car_item;
		} 
	}	
	
	/// <summary>
	/// Only hidden cars consult PlayerPrefs. A car whose hidden flag is false reads as unlocked
	/// with no lookup. For a hidden car, an absent key means locked.
	/// </summary>
	public static bool GetCarLocked(CarInfo carinfo)
	{
		if (carinfo.hidden) {
			int ret = PlayerPrefs.GetInt(Constant.GetKeyCarLocked(carinfo.carId), 1);
			if (ret == 1)
			{
				return true;	
			} 
			else if (ret == -1)
			{
				return false;
			}
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Sets carinfo.hidden along with the key, with no change check. Unlocking clears hidden, so
	/// later GetCarLocked calls return false straight away.
	/// </summary>
	public static void SetCarLocked(CarInfo carinfo, bool value)
	{
		carinfo.hidden = value;
		if (value)
		{
			PlayerPrefs.SetInt(Constant.GetKeyCarLocked(carinfo.carId), 1);
		}
		else
		{
			PlayerPrefs.SetInt(Constant.GetKeyCarLocked(carinfo.carId), -1);
		}
	}
	
	public static void UnlockCar(CarInfo carinfo)
	{
		SetCarLocked(carinfo, false);
	}
	
	/// <summary>
	/// Same rule as GetCarLocked, but keyed on needDiamond. Paints that do not need diamonds are
	/// never locked.
	/// </summary>
	public static bool GetPaintLocked(PaintInfo paintinfo)
	{
		if (paintinfo.needDiamond) {
			int ret = PlayerPrefs.GetInt(Constant.GetKeyCarPaintLocked(paintinfo.paintId), 1);
			if (ret == 1)
			{
				return true;	
			} 
			else if (ret == -1)
			{
				return false;
			}
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Writes needDiamond and the key on every call. Unlocking clears needDiamond, so
	/// GetPaintLocked then skips the lookup.
	/// </summary>
	public static void SetPaintLocked(PaintInfo paintinfo, bool value)
	{
		paintinfo.needDiamond = value;
		if (value)
		{
			PlayerPrefs.SetInt(Constant.GetKeyCarPaintLocked(paintinfo.paintId), 1);
		}
		else
		{
			PlayerPrefs.SetInt(Constant.GetKeyCarPaintLocked(paintinfo.paintId), -1);
		}
	}
	
	public static void UnlockPaint(PaintInfo paintinfo)
	{
		SetPaintLocked(paintinfo, false);
	}
#endregion	

#region property
	
	public static int GetLevelPlayCount(int levelId)
	{
		return PlayerPrefs.GetInt(Constant.GetKeyLevelPlayCount(levelId), 0);
	}
	
	/// <summary>
	/// Buckets the play count before formatting it: 0 to 5 pass through, 6 to 10 show 10, 11 to 30
	/// show 20, and above 30 show 30. For example, 7 plays give 10 and 25 plays give 20.
	/// </summary>
	public static string GetLevelPlayCountFormat(int levelId)
    {
        int count = GetLevelPlayCount(levelId);
        int ret = 0;
        if (count <= 5)
        {
            ret = count;
        }
        else if (count <= 10)
        {
            ret = 10;    
        }
        else if (count <= 30)
        {
            ret = 20;    
        }
        else
        {
            ret = 30;    
        }
		return Utils.FormatDoubleDigit(ret);
	}

	public static void SetLevelPlayCount(int levelId, int value)
	{
		PlayerPrefs.SetInt(Constant.GetKeyLevelPlayCount(levelId), value);
	}
	
	/// <summary>
	/// Reads, increments and writes the count, so an unplayed level goes from 0 to 1.
	/// </summary>
	public static void AddLevelPlayCount(int levelId)
	{
		SetLevelPlayCount(levelId, GetLevelPlayCount(levelId) + 1);
	}
	
	/// <summary>
	/// Returns -1 while nothing is stored, and 1 after SetLevelFirstPass(true).
	/// </summary>
	public static int GetLevelFirstPass(int levelId)
	{
		return PlayerPrefs.GetInt(Constant.GetKeyLevelFirstPass(levelId), -1);
	}
	
	public static void SetLevelFirstPass(int levelId, bool value)
	{
		if (value)
		{
			PlayerPrefs.SetInt(Constant.GetKeyLevelFirstPass(levelId), 1);
		}
		else
		{
			PlayerPrefs.SetInt(Constant.GetKeyLevelFirstPass(levelId), -1);
		}
	}

	public static int GetLevelMedal(int levelId)
	{
		return PlayerPrefs.GetInt(Constant.GetKeyLevelMedal(levelId), 0);
	}
	
	/// <summary>
	/// Keeps only improvements, so a value not above levelInfo.medal changes nothing. For main
	/// levels, the gain is added to the total medal count; for example, going from 1 to 3 adds 2.
	/// </summary>
	public static void SetLevelMedal(LevelInfo levelInfo, int value)
	{
		int oldValue = levelInfo.medal;
		if (value > oldValue)
		{
			levelInfo.medal = value;
			PlayerPrefs.SetInt(Constant.GetKeyLevelMedal(levelInfo.levelId), value);
			
			if (levelInfo.isMainLevel) {
				AddCountMedal(value - oldValue);
			} 
		}
	}
	
	/// <summary>
	/// Returns -1 when no record is stored for the level.
	/// </summary>
	public static float GetLevelRecord(int levelId)
	{
		return PlayerPrefs.GetFloat(Constant.GetKeyLevelRecord(levelId), -1);
	}
	
	public static void SetLevelRecord(int levelId, float value)
	{
		PlayerPrefs.SetFloat(Constant.GetKeyLevelRecord(levelId), value);
	}
	
	public static int GetLevelMaxspeed(int carId)
	{
		return PlayerPrefs.GetInt(Constant.GetKeyLevelMaxspeed(carId), 0);
	}
	
	public static void SetLevelMaxspeed(int carId, int value)
	{
		PlayerPrefs.SetInt(Constant.GetKeyLevelMaxspeed(carId), value);
	}
	
	/// <summary>
	/// A null target raises the stored level by one, so 2 becomes 3. Otherwise the target is stored
	/// as given. In both cases carInfo recomputes its max speed afterwards.
	/// </summary>
	public static void UpgradeLevelMaxspeed(CarInfo carInfo, int? targetValue)
	{
		if (targetValue == null)
		{
			SetLevelMaxspeed(carInfo.carId, GetLevelMaxspeed(carInfo.carId) + 1);
		}
		else
		{
			SetLevelMaxspeed(carInfo.carId, (int)targetValue);
		}
		carInfo.UpdateMaxSpeed();
	}
	
	public static int GetLevelAccele(int carId)
	{
		return PlayerPrefs.GetInt(Constant.GetKeyLevelAccele(carId), 0);
	}
	
	public static void SetLevelAccele(int carId, int value)
	{
		PlayerPrefs.SetInt(Constant.GetKeyLevelAccele(carId), value);
	}
	
	/// <summary>
	/// Same null-or-target rule as UpgradeLevelMaxspeed, followed by carInfo.UpdateAccele.
	/// </summary>
	public static void UpgradeLevelAccele(CarInfo carInfo, int? targetValue)
	{
		if (targetValue == null)
		{
			SetLevelAccele(carInfo.carId, GetLevelAccele(carInfo.carId) + 1);
		}
		else
		{
			SetLevelAccele(carInfo.carId, (int)targetValue);
		}
		carInfo.UpdateAccele();
	}
	
	public static int GetLevelControl(int carId)
	{
		return PlayerPrefs.GetInt(Constant.GetKeyLevelControl(carId), 0);
	}
	
	public static void SetLevelControl(int carId, int value)
	{
		PlayerPrefs.SetInt(Constant.GetKeyLevelControl(carId), value);
	}
	
	/// <summary>
	/// Same null-or-target rule, followed by carInfo.UpdateControl.
	/// </summary>
	public static void UpgradeLevelControl(CarInfo carInfo, int? targetValue)
	{
		if (targetValue == null)
		{
			SetLevelControl(carInfo.carId, GetLevelControl(carInfo.carId) + 1);
		}
		else
		{
			SetLevelControl(carInfo.carId, (int)targetValue);
		}
		carInfo.UpdateControl();
	}
	
	/// <summary>
	/// Raises the stored level to at least carInfo.crashLoop - 1 before returning it, so a read can
	/// write. With crashLoop 3 and stored 0, it stores and returns 2; a stored 4 is left as it is.
	/// </summary>
	public static int GetLevelCrash(CarInfo carInfo)
	{
        if (carInfo.crashLoop - 1 > PlayerPrefs.GetInt(Constant.GetKeyLevelCrash(carInfo.carId), 0))
        {
            PlayerPrefs.SetInt(Constant.GetKeyLevelCrash(carInfo.carId), carInfo.crashLoop - 1);
        }
		return PlayerPrefs.GetInt(Constant.GetKeyLevelCrash(carInfo.carId), 0);
	}
	
	public static void SetLevelCrash(int carId, int value)
	{
		PlayerPrefs.SetInt(Constant.GetKeyLevelCrash(carId), value);
	}
	
	/// <summary>
	/// The null path reads through GetLevelCrash, so the minimum is applied before the +1. With
	/// crashLoop 3 and stored 0, the level ends at 3.
	/// </summary>
	public static void UpgradeLevelCrash(CarInfo carInfo, int? targetValue)
	{
		if (targetValue == null)
		{
			SetLevelCrash(carInfo.carId, GetLevelCrash(carInfo) + 1);
		}
		else
		{
			SetLevelCrash(carInfo.carId, (int)targetValue);
		}
		carInfo.UpdateCrash();
	}
	
	/// <summary>
	/// Stores 1 or 0 rather than 1 or -1. Only a stored 1 skips, so by default the introduction is
	/// shown.
	/// </summary>
	public static bool GetSkipModeIntroduce(int modeId)
	{
		return PlayerPrefs.GetInt(Constant.GetKeySkipModeIntroduce(modeId), 0) == 1;
	}
	
	public static void SetSkipModeIntroduce(int modeId, bool value)
	{
		PlayerPrefs.SetInt(Constant.GetKeySkipModeIntroduce(modeId), value ? 1 : 0);
	}
	
	/// <summary>
	/// Defaults to true while the key is absent. SetFirstRaceOfMode(false) stores 0, which makes it
	/// read false.
	/// </summary>
	public static bool GetFirstRaceOfMode(int modeId)
	{
		bool ret = PlayerPrefs.GetInt(Constant.GetKeyFirstRaceOfMode(modeId), 1) == 1;
		return ret;	
	}
	
	public static void SetFirstRaceOfMode(int modeId, bool value)
	{
		PlayerPrefs.SetInt(Constant.GetKeyFirstRaceOfMode(modeId), value ? 1 : 0);
	}
#endregion

#region alias
	// 各界面读取的其他名称
	private static string reset_time_test_recover;
	// 每日恢复试驾机会的时间
	public static string dateRecover
	{
		set 
		{
			reset_time_test_recover = value;	
			PlayerPrefs.SetString("test_drive_recover_time", reset_time_test_recover);
		}	
		get {return reset_time_test_recover;}
	}
	
	/// <summary>
	/// LoadData defaults this to 1. The setter saves any value.
	/// </summary>
	private static int big_version_flag;
	public static int bigVersionFlag
	{
		set 
		{
			big_version_flag = value;	
			PlayerPrefs.SetInt("big_version_flag", big_version_flag);
		}	
		get {return big_version_flag;}
	}
	
	/// <summary>
	/// These aliases forward to the main properties. The settable ones save through the same
	/// setters, and the get-only ones cannot change the value.
	/// </summary>
	public static int _musicSwitch { set { musicSwitch = value; } get { return musicSwitch; } }
	public static int Music { get { return musicSwitch; } }
	public static int music { get { return musicSwitch; } }
	public static int die { get { return musicSwitch; } }
	public static int _soundSwitch { set { soundSwitch = value; } get { return soundSwitch; } }
	public static int soundEffectSwitch { set { soundSwitch = value; } get { return soundSwitch; } }
	public static int Sound { get { return soundSwitch; } }
	public static int isSound { get { return soundSwitch; } }
	public static int _keySwitch { set { controlWay = value; } get { return controlWay; } }
	public static int InputMethod { get { return controlWay; } }
	// 选择了重力（双手握）驾驶时为1
	public static int driveMode { get { return control_way == (int)ControlWayEnum.GRAVITY ? 1 : 0; } }
	public static int _driveView { set { driveView = value; } get { return driveView; } }
	public static int cameraType { set { driveView = value; } get { return driveView; } }
	public static int _fluencySwitch { set { fluencySwitch = value; } get { return fluencySwitch; } }
	/// <summary>
	/// All four read IsGravitySupported, so they become true only after CheckGravitySensor sees a
	/// non-zero reading or the setter turns the flag on.
	/// </summary>
	public static bool isAbleGravity { get { return IsGravitySupported; } }
	public static bool _canSwitchControlModel { get { return IsGravitySupported; } }
	public static bool displayN2oSwitchBtn { get { return IsGravitySupported; } }
	public static bool adjustWhenFirst { get { return IsGravitySupported; } }
	
	/// <summary>
	/// Every getter in this group reparses the cached count string through the main property on
	/// each read.
	/// </summary>
	public static int COIN_COUNT { get { return CountCoin; } }
	public static int CoinNumber { get { return CountCoin; } }
	public static int _countCoin { get { return CountCoin; } }
	public static int addCoinNum { get { return CountCoin; } }
	public static int DIAMOND_COUNT { get { return CountDiamond; } }
	public static int DiamondNumber { get { return CountDiamond; } }
	public static int _countDiamond { get { return CountDiamond; } }
	public static int addDiamondNum { get { return CountDiamond; } }
	public static int MagnetNumber { get { return CountMagnet; } }
	public static int _countMagnet { get { return CountMagnet; } }
	public static int addMagnetNum { get { return CountMagnet; } }
	public static int magnetCount { set { CountMagnet = value; } get { return CountMagnet; } }
	public static int _countN2O { get { return CountN2O; } }
	public static int n2oUpgradeLv { get { return CountN2O; } }
	public static int nitroCount { set { CountN2O = value; } get { return CountN2O; } }
	public static int ToolDashNumber { get { return CountDash; } }
	public static int _countDash { get { return CountDash; } }
	public static int dashUpgradeLv { get { return CountDash; } }
	public static int superSprintCount { set { CountDash = value; } get { return CountDash; } }
	public static int GasNumber { get { return CountN2O; } }
	
	public static string PlayerName { get { return HeroName; } }
	public static string riderName { set { HeroName = value; } get { return HeroName; } }
	public static string userName { get { return HeroName; } }
	public static string PlayerHead { get { return HeroHead; } }
	public static string riderIconName { set { HeroHead = value; } get { return HeroHead; } }
	public static string head { get { return HeroHead; } }
	
	public static int CLASS_INDEX { set { IndexCarClass = value; } get { return IndexCarClass; } }
	public static int carClassIndex { set { IndexCarClass = value; } get { return IndexCarClass; } }
	public static int selectClassIndex { set { IndexCarClass = value; } get { return IndexCarClass; } }
	public static int currentCarClassIndex { get { return IndexCarClass; } }
	public static int curType { set { IndexCarClass = value; } get { return IndexCarClass; } }
	public static int CAR_INDEX { set { carItemIndex = value; } get { return carItemIndex; } }
	public static int selectItemIndex { set { carItemIndex = value; } get { return carItemIndex; } }
	public static int currentCarItemIndex { get { return carItemIndex; } }
	public static int curSub { set { carItemIndex = value; } get { return carItemIndex; } }
	
	/// <summary>
	/// These read either the test car id, which is -1 when no locked car was found, or the chance
	/// flag, which is 1 while available and -1 once used.
	/// </summary>
	public static int TEST_CAR_ID { get { return IndexTestCard; } }
	public static int testCarIds { get { return IndexTestCard; } }
	public static int selectedCarID { get { return IndexTestCard; } }
	public static int superGiftCarId { get { return IndexTestCard; } }
	public static int playerCarInfoId { get { return IndexTestCard; } }
	public static int testCarSurplusCount { get { return HasTestChance; } }
	public static int playerCarTestCountRemain { get { return HasTestChance; } }
	public static int showSuperGift { get { return HasTestChance; } }
	public static string dateDrive { get { return ResetTimeTestDrive; } }
	public static string playerCarLastTestTime { get { return ResetTimeTestDrive; } }
	public static string getPieEventTime { get { return ResetTimeTestDrive; } }
	/// <summary>
	/// A settable alias of FirstLaunchTime, so assignments here are saved.
	/// </summary>
	public static string FTS { set { FirstLaunchTime = value; } get { return FirstLaunchTime; } }
	public static int dia { get { return IsCharged; } }
	// 未充值时首充礼包还剩一次
	public static int firstPayGiftSurplusCount { get { return is_charged == -1 ? 1 : 0; } }
	
	public static int levelPageIndex { set { IndexLevelPage = value; } get { return IndexLevelPage; } }
	public static int ChapterIndex { get { return IndexLevelPage; } }
	public static int priLevelCountIndex { set { IndexLevelPage = value; } get { return IndexLevelPage; } }
	public static int curLevelInPage { set { levelItemIndex = value; } get { return levelItemIndex; } }
	public static string ChapterJump { set { LevelMapChapterNew = value; } get { return LevelMapChapterNew; } }
	public static string recentLevelName { get { return LevelMapChapterNew; } }
	public static int LevelMaxNormal { get { return CountPassedNormalLevel; } }
	public static int LevelMaxSpecial { get { return CountPassedSpecialLevel; } }
	
	/// <summary>
	/// Settable aliases of the sign-in properties, so assignments here are saved under the same
	/// keys.
	/// </summary>
	public static string _timeSignIn { set { ClickSignInDateTime = value; } get { return ClickSignInDateTime; } }
	public static int _signetOld { set { CountSignInContinue = value; } get { return CountSignInContinue; } }
	public static int _signetAll { set { CountSignIn = value; } get { return CountSignIn; } }
	
	/// <summary>
	/// Get-only aliases. Guides are marked finished only through the Finish methods or the main
	/// setters.
	/// </summary>
	public static int guidePartOne { get { return GuideFinishedOne; } }
	public static int guidePartTwo { get { return GuideFinishedTwo; } }
	public static int guidePartThree { get { return GuideFinishedThree; } }
	// 跳过或完成全部简易引导后为1
	public static int guideSimpleSwitch { get { return GuideFinishedSimple; } }
	public static int guideSimple { get { return GuideFinishedSimpleResultWin; } }
	public static int guideSimpleLevel { get { return GuideFinishedSimpleLevel; } }
	public static int guideSimpleCar { get { return GuideFinishedSimpleCar; } }
	public static int guideSimpleCarEquip { get { return GuideFinishedSimpleCarEquip; } }
	public static int guideSimpleMain { get { return GuideFinishedSimpleMain; } }
#endregion
}
