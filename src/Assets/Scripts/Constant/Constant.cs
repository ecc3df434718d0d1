/*
 * Shared constants and helpers: delegate types, build flags, screen scale factors, contact texts
 * from the string table, the demo deadline check, a scene change with a loading dialog, and
 * builders for saved preference key strings. The three scale fields start at 1 and are set by
 * Welcome. Each alias property reads one of them at access time. Contact texts are looked up in
 * i18n on every access, so they follow the current language.
 */
using UnityEngine;
using System;

public class Constant
{
	public delegate void VoidVoidDelegate();
	public delegate void VoidBoolDelegate(bool value);
	public delegate void VoidStringDelegate(string value);
	public delegate float FloatIntDelegate(int value);

	public const bool IS_DEBUG = false;
	public const bool IS_CN = true;

	// 屏幕适配: the UI is laid out for 960x540; Welcome works out the screen's scale at start.
	public static float xScale = 1.0f;
	/// <summary>
	/// Code that reads the scales before Welcome has run gets an unscaled 1.
	/// </summary>
	public static float yScale = 1.0f;
	public static float yScaleInverse = 1.0f;

	/// <summary>
	/// Each alias returns the current field value, not a copy taken at startup, so it follows any
	/// later change to the scale.
	/// </summary>
	public static float RADIO { get { return xScale; } }
	public static float RADIO_Y { get { return yScale; } }
	public static float RADIO_SCALE { get { return yScaleInverse; } }
	public static float RATIO_X { get { return xScale; } }
	public static float RATIO_Y { get { return yScale; } }
	public static float adaptWidthRatio { get { return xScale; } }
	public static float adaptHeightRatio { get { return yScale; } }
	public static float SCREEN_SCALE_X { get { return xScale; } }
	public static float SCALE_RATIO { get { return xScale; } }
	public static float BOX_WIDTH_SCALE { get { return xScale; } }
	public static float UI_CUT_SCALE { get { return yScale; } }
	public static float SCALE { get { return yScaleInverse; } }
	// 滑动距离按屏幕像素计算
	public static float RATE_DEVICES { get { return Screen.width / 960f; } }
	/// <summary>
	/// Read from the live screen width; for example, a 1920-pixel-wide screen gives 2.0.
	/// </summary>
	public static float PARAM_WIDTH_SCALE { get { return Screen.width / 960f; } }
	// 车库背景视角移动的时间系数
	public const float stMoveTimeFactor = 1.0f;

	// 联系方式
	public static string txtPhoneNum { get { return i18n.GetString(StringData.ABOUT_TEL); } }
	public static string txtQQNum { get { return i18n.GetString(StringData.ABOUT_QQ); } }
	public static string txtQQGroupNum { get { return i18n.GetString(StringData.ABOUT_QQ_GROUP); } }
	/// <summary>
	/// These four properties read the same string ids as the three above, plus the homepage id.
	/// </summary>
	public static string SINA_WEIBO { get { return i18n.GetString(StringData.ABOUT_TEL); } }
	public static string OFFICIAL_QQ { get { return i18n.GetString(StringData.ABOUT_QQ); } }
	public static string OFFICIAL_QQQUN { get { return i18n.GetString(StringData.ABOUT_QQ_GROUP); } }
	public static string OFFICIAL_WEBSITE { get { return i18n.GetString(StringData.ABOUT_HOMEPAGE); } }
	public static string http { get { return i18n.GetString(StringData.ABOUT_HOMEPAGE); } }

	// 试玩版截止时间: GameSettings载入时取在线参数"demo_time"
	public static string critial_data_ref;

	/**
	 * 试玩版是否已过期: 截止时间未知或无法识别时也按过期处理
	 */
	public static bool IsDeadTime()
	{
		// Parsing uses the invariant culture, so the device locale does not change how the text is
		// read. The deadline is compared with local DateTime.Now.
		DateTime deadline;
		if (string.IsNullOrEmpty(critial_data_ref) || !DateTime.TryParse(critial_data_ref, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out deadline))
		{
			return true;
		}
		// Reaching the exact deadline moment already counts as expired.
		return DateTime.Now >= deadline;
	}

	/**
	 * 载入另一个场景, 载入期间显示载入中对话框
	 */
	public static void ReplaceSceneWithLoading(AbstractController controller, string sceneName)
	{
		// Application.LoadLevel takes effect at the end of the current frame, so the dialog is
		// created after the call while the current scene is still loaded.
		Application.LoadLevel(sceneName);
		ComponentConstant.CreateDialogLoading(SceneConstant.commonController, null, controller, i18n.GetString(StringData.LOADING));
	}

	// PlayerPrefs keys
	public static string GetKeyCarLocked(int carId) { return "car_locked_" + carId; }
	/// <summary>
	/// Each key is a prefix plus the id, for example GetKeyLevelMedal(12) gives level_medal_12.
	/// Saved values are read back by these exact strings, so changing one loses what was stored
	/// under the old key.
	/// </summary>
	public static string GetKeyCarPaintLocked(int paintId) { return "car_paint_locked_" + paintId; }
	public static string GetKeyCarPaintIndex(int carId) { return "car_paint_index_" + carId; }
	public static string GetKeyChapterLocked(int chapterId) { return "chapter_locked_" + chapterId; }
	public static string GetKeyLevelLocked(int levelId) { return "level_locked_" + levelId; }
	public static string GetKeyLevelNew(int levelId) { return "level_new_" + levelId; }
	public static string GetKeyLevelNewUnlock(int levelId) { return "level_new_unlock_" + levelId; }
	/// <summary>
	/// The two ids are joined with an underscore; level 3 with gift 7 gives level_showed_gift_3_7.
	/// </summary>
	public static string GetKeyLevelShowedGift(int levelId, int giftId) { return "level_showed_gift_" + levelId + "_" + giftId; }
	public static string GetKeyLevelPlayCount(int levelId) { return "level_play_count_" + levelId; }
	public static string GetKeyLevelFirstPass(int levelId) { return "level_first_pass_" + levelId; }
	public static string GetKeyLevelFirstInto(int levelId) { return "level_first_into_" + levelId; }
	public static string GetKeyLevelMedal(int levelId) { return "level_medal_" + levelId; }
	public static string GetKeyLevelRecord(int levelId) { return "level_record_" + levelId; }
	/// <summary>
	/// These four keys take a car id even though they start with level_.
	/// </summary>
	public static string GetKeyLevelMaxspeed(int carId) { return "level_maxspeed_" + carId; }
	public static string GetKeyLevelAccele(int carId) { return "level_accele_" + carId; }
	public static string GetKeyLevelControl(int carId) { return "level_control_" + carId; }
	public static string GetKeyLevelCrash(int carId) { return "level_crash_" + carId; }
	public static string GetKeyTaskCompleted(int taskId) { return "task_completed_" + taskId; }
	public static string GetKeyTaskGot(int taskId) { return "task_got_" + taskId; }
	public static string GetKeyGiftGot(int giftId) { return "gift_got_" + giftId; }
	public static string GetKeySkipModeIntroduce(int modeId) { return "skip_mode_introduce_" + modeId; }
	public static string GetKeyFirstRaceOfMode(int modeId) { return "first_race_of_mode_" + modeId; }
}
