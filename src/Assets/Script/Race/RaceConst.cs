/*
 * Gathers race tuning constants, UI name tables and enums, plus a few static values that change at
 * run time. Setup reads one vehicle's controllability and car name and rewrites the drift statics,
 * so it must run before any code reads them, and its values carry over until the next call. The
 * mode lookups read RaceManager.levelConfig, so a level config must be loaded, and they swap in
 * fixed test-level text when that level is marked isTest.
 */
using UnityEngine;

public class RaceConst
{
    public const bool cni = true;

    public const bool cnj = true;

    /// <summary>
    /// 调试用：道具不计数、不购买即可使用（正式版关闭）
    /// </summary>
    public const bool DEBUG_OPEN_UI = false;

    /// <summary>
    /// 调试用：道具数量无限（正式版关闭）
    /// </summary>
    public const bool InfinityPropIntensive = false;

    public const float cnk = 960f;

    public const float ࠃ = 540f;

    public const int cnl = 6;

    /// <summary>
    /// 赛道共有多少圈
    /// </summary>
    public const int cnm = 3;

    /// <summary>
    /// 玩家角色在排名页面里的序号
    /// </summary>
    public const int ࢎ = 0;
    public const int ࡒ = 4;
    public const int cnn = 8;
    /// <summary>
    /// 速度显示宽度
    /// </summary>
    public const int cno = 9;
    /// <summary>
    /// 赛道进度条宽度
    /// </summary>
    public const int cnp = 10;
    /// <summary>
	/// 赛道进度条宽度
	/// </summary>
    public const int cnq = 11;
    /// <summary>
	/// 加速涡轮强度条显示
	/// </summary>
    public const int ࠊ = 12;
    /// <summary>
	/// 加速条显示
	/// </summary>
    public const int ࡧ = 13;
    /// <summary>
	/// 排名显示
	/// </summary>
    public const int ࠏ = 14;
    /// <summary>
	/// helperText label
	/// </summary>
    public const int cnr = 15;
    /// <summary>
	/// Race
	/// </summary>
    public const int cns = 16;
    /// <summary>
	/// Status
	/// </summary>
    public const int cnt = 17;
    /// <summary>
	/// 胜败状态
	/// </summary>
    public const int ࢵ = 18;
    /// <summary>
	/// 获得金币
	/// </summary>
    public const int cnu = 19;
    /// <summary>
	/// 犯规提示
	/// </summary>
    public const int cnv = 20;
    /// <summary>
	/// 筋力量读数
	/// </summary>
    public const int cnw = 21;
    /// <summary>
	/// 比赛开始的三角形
	/// </summary>
	public const int ࡇ = 26;
	public const int ࢰ = 27;
	public const int ࡤ = 28;
    /// <summary>
    /// 2D音效
    /// </summary>
    public const int ࢉ = 30;
    public const int ࠂ = 31;
    /// <summary>
    /// 地面的Layer
    /// </summary>
    public const int ࡸ = 2048;
    /// <summary>
    /// 赛道的地板的Layer
    /// </summary>
    public const int cnx = 65536;

    public const string cny = "PropNitro";

    public const string cnz = "PropRandom";

    /// <summary>
    /// Setup compares the car name with the literals IMP and SPD, which equal coa and cob, so
    /// changing these constants alone does not change that check.
    /// </summary>
    public const string coa = "IMP";

    public const string cob = "SPD";

    public const string coc = "CTR";

    /// <summary>
    /// 漂移时候的旋转修正
    /// </summary>
    public const float cod = 1f;

    /// <summary>
    /// 撞车时的旋转系数
    /// </summary>
    public const float coe = 1f;

    public const float ࢤ = 50f;
    /// <summary>
    /// 漂移时记录转向的最大值比率
    /// </summary>
    public const float cof = 0.4f;

    /// <summary>
    /// 漂移时转向偏差的最大值比率
    /// </summary>
    public const float cog = 0.8f;

    /// <summary>
    /// 漂移时force及moment系数
    /// </summary>
    public const float ࡄ = 0.9f;

    public const float coh = 1f;
    /// <summary>
    /// 漂移时最大角度
    /// </summary>
    public const float coi = 0.13f;
    public const float ࡖ = 0.38f;
    /// <summary>
    /// 激活状态下的力矩偏差系数
    /// </summary>
    public const float ࡉ = 0.1f;

    /// <summary>
    /// 阻碍状态下的力矩系数
    /// </summary>
    public const float coj = 0.3f;
    /// <summary>
    /// 开始时漂移进度上限(S)
    /// </summary>
    public const float ࢿ = 0.8f;
    /// <summary>
    /// 开始时漂移进度上限: 自动走远(W)
    /// </summary>
    public const float cok = 0.9f;
    /// <summary>
    /// 手动刹车确定漂移的参数
    /// </summary>
    public const float MAX_DRIFT_DURATION = 0.2f;
    /// <summary>
    /// 正常驾驶控制系数
    /// </summary>
    public const float com = 0.25f;
    /// <summary>
    /// 根据车辆性能可控性计算DRIFT_ACHIVEMENT_FACTOR：可控性 - 临界值
    /// </summary>
    public const float ࢽ = 0.3f;

    /// <summary>
    /// 向心力的回复最大值
    /// </summary>
    public const float con = 50f;

    public const float coo = 100f;

    public const float cop = 10f;

    /// <summary>
    /// 轮子数据的索引
    /// </summary>
    public const int coq = 0;

    /// <summary>
    /// 轮子数据的索引
    /// </summary>
    public const int ࡏ = 1;

    /// <summary>
    /// 轮子数据的索引
    /// </summary>
    public const int ࢇ = 2;

    /// <summary>
    /// 轮子数据的索引
    /// </summary>
    public const int ࡲ = 3;

    public const int ࢶ = 4;

    public const float ࢨ = 2f;

    public const float cor = 20f;

    public const float ࡻ = 7f;

    public const float cot = 60f;

    public const float cou = 0.2f;

    public const float cov = 0.3f;

    public const int cow = 3;

    /// <summary >
    /// 受到speedWheel强化时的减速点
    /// </summary>
    public const float ࡷ = 10f;

    public const float cox = 30f;

    public const float coy = 20f;

    /// <summary>
    /// 箭头，随机道具，在UISprite下的索引
    /// </summary>
    public const int ࠈ = 0;

    /// <summary>
	/// 箭头，随机道具，在UISprite下的索引
	/// </summary>
    public const int ࡎ = 1;

    /// <summary>
    /// 箭头，随机道具，在UISprite下的索引
    /// </summary>
    public const int ࣃ = 2;

    /// <summary>
	/// 箭头，随机道具，在UISprite下的索引
	/// </summary>
    public const int ࡴ = 3;

    public const float ࠉ = 40f;

    public const float coz = 1.5f;

    public const float cpa = 3.5f;

    public const float cpb = 5f;

    /// <summary>
    /// 从PropHegi下调修正速度数据：被削减之前一直保持时间
    /// </summary>
    public const float ࡶ = 6f;

    /// <summary>
    /// 从PropHegi下调修正速度数据：下调开始后的时间
    /// </summary>
    public const float ࢺ = 3f;

    /// <summary>
    /// 阈值修正：The PROGRESS FACTOR CHECK TIME.
    ///	每隔 PROGRESS_FACTOR_CHECK_TIME 差异一次总点数
    /// </summary>
    public const float PROGRESS_FACTOR_CHECK_TIME = 5f;

    /// <summary>
    /// 阈值修正：The DIST FACTOR CHECK DIST.
    /// 每差异DIST_FACTOR_CHECK_DIST点数一次
    /// </summary>
    public const float DIST_FACTOR_CHECK_DIST = 10f;

    /// <summary>
    /// 点数计算的系数
    /// </summary>
    public const float distanceMul = 0.1f;

    public const float ࡘ = 0.2f;

    public const float cpd = 0.4f;

    public const float cpe = 150f;

    public const int cpf = 2;

    public const float cpg = 100f;
    /// <summary>
    /// 次数
    /// </summary>
    public const int ࠆ = 2;

    public const int ࠀ = 4;

    public const float cph = 900f;

    /// <summary>
    /// 賞金名称
    /// </summary>
    public const int ࣈ = 0;

    public const int ࢄ = 1;

    public const int ࡈ = 2;

    /// <summary>
    /// 对手各个车辆productor点数比率随机波动值
    /// </summary>
    public const float cpi = 0.5f;

    public const float cpj = 100f;

    public const int cpk = 999;

    public const int ࡍ = 0;

    public const float cpl = 27f;

    /// <summary>
    /// Stays 0 until Setup sets it to 0.2, 0.25 or 0.3, depending on the car name.
    /// </summary>
    public static float DRIFT_ACHIVEMENT_FACTOR;

    /// <summary>
    /// These three start with defaults that Setup overwrites from the vehicle's controllability.
    /// </summary>
    public static float DRIFT_STOP_NOSTEERTIME = 0.8f;

    public static float DRIFT_STOP_SMALL_STEER_TIME = 0.4f;

    public static float DRIFT_STOP_SMALL_STEER_VALUE = 0.6f;

    /// <summary>
    /// Setup also rewrites these two; cpp can go below zero, while ࡣ is clamped to the range 0 to
    /// 1.
    /// </summary>
    public static float cpp = 0.4f;

    public static float ࡣ = 0.3f;
    /// <summary>
    /// Values run from 0 to 5 in declaration order, with Circuit at 0 and Coin at 5.
    /// </summary>
    public enum RaceMode
    {
        Circuit,
        TimeAttack,
        Impact,
        Drift,
        Servival,
        Coin
    }

    public enum PropItemType
    {
        NITRO,
        RANDOM
    }

    /// <summary>
    /// 道具类型
    /// </summary>
    public enum RandomProperty
    {
        /// <summary>
        /// NONE is -1, so the items take 0 to 3: MANGENT is 0, SHADOW 1, NITRO 2 and POWER 3.
        /// </summary>
        NONE = -1,
        /// <summary>
        /// 磁铁
        /// 获得100币，获得道具
        /// </summary>
        MANGENT,
        /// <summary>
        /// 幽灵化
        /// 与其他车不接触
        /// </summary>
        SHADOW,
        /// <summary>
        /// N2O
        /// 爆发力提升 最大速度比平常快一点
        /// </summary>
        NITRO,
        /// <summary>
        /// 加速传感器
        /// 回复氮气，暂时提升击打力
        /// </summary>
        POWER
    }

    public enum PlayMode
    {
        /// <summary>
        /// Numbered from 1, so Rank is 1 and Kill is 5, and 0 is not a member.
        /// </summary>
        Rank = 1,
        Time,
        DieOut,
        Drift,
        Kill
    }

    /// <summary>
    /// 行为方向，正是正碰撞，负是反碰撞
    /// </summary>
    public enum RoadDirection
    {
        /// <summary>
        /// RaceConfig picks Positive for isTax levels and Reverse for all others.
        /// </summary>
        Positive = 1,
        Reverse = -1
    }
    
    public static readonly Vector3 flySpeedStrong = new Vector3(30f, 35f, 0.3f);

    public static readonly Vector3 flySpeed = new Vector3(10f, 10f, 0.3f);

    /// <summary>
    /// The four mode tables each hold six entries, and GetRaceModeIcon, GetRaceModeName and
    /// GetRaceModeTip read them by the same mode index. A valid index is therefore 0 to 5, and a
    /// new mode needs an entry in every table.
    /// </summary>
    public static readonly string[] modeIconSprite = new string[6] { "ico_mode_rank", "ico_mode_time", "ico_mode_impact", "ico_mode_coin", "ico_mode_survivor", "ico_mode_drift" };

    public static readonly string[] modeTitleSprite = new string[6] { "img_mode_rank", "img_mode_time", "img_mode_impact", "img_mode_coin", "img_mode_survivor", "img_mode_drift" };

    /// <summary>
    /// Holds i18n string ids, reachable only through GetRaceModeName.
    /// </summary>
    private static readonly int[] modeNameIds = new int[6] { 139, 140, 141, 142, 143, 144 };

    private static readonly int[] modeTipIds = new int[6] { 161, 162, 163, 164, 165, 166 };

    /// <summary>
    /// Four sprite names, the same count as the RandomProperty values from MANGENT to POWER.
    /// </summary>
    public static readonly string[] spriteItemIconName = new string[4] { "item_magnet", "item_cross", "item_n2o", "item_dash" };

    /// <summary>
    /// Entry i names the sprite for digit i, so a single digit from 0 to 9 indexes the array
    /// directly.
    /// </summary>
    public static readonly string[] SPEED_TEXT = new string[10] { "num_speed_0", "num_speed_1", "num_speed_2", "num_speed_3", "num_speed_4", "num_speed_5", "num_speed_6", "num_speed_7", "num_speed_8", "num_speed_9" };

    public static readonly Vector3 CrashStrikeForward = new Vector3(0f, 0f, 1000f);

    public static readonly string[] cpx = new string[3] { "YouWin", "TimeOver", "CarOver" };

    /// <summary>
    /// 补偿曲率变量
    /// </summary>
    public static readonly float[,] PropHeadBoxOffset = new float[12, 3]
	{
		{
			1.921964f,
			0.8055465f,
			2.171213f
		},
		{
			1.397166f,
			0.7475798f,
			2.532578f
		},
		{
			1.642258f,
			0.6413496f,
			2.584393f
		},
		{
			1.851788f,
			0.7611399f,
			2.549098f
		},
		{
			1.6875f,
			0.7171135f,
			2.346148f
		},
		{
			1.72589f,
			0.7110484f,
			2.197136f
		},
		{
			1.653566f,
			0.6517985f,
			2.257744f
		},
		{
			2.140279f,
			0.7898235f,
			2.323419f
		},
		{
			1.821807f,
			0.7542629f,
			2.288427f
		},
		{
			1.716494f,
			0.6393237f,
			2.456445f
		},
		{
			2.00499f,
			0.662127f,
			2.234135f
		},
		{
			1.397166f,
			0.7475798f,
			2.532578f
		}
	};

    /// <summary>
    /// Each component is a 0 to 255 value divided by 255 to fit Color's 0 to 1 range.
    /// </summary>
    public static readonly Color CAMERA_MOTIONBLUR_COLOR_FORWARD = new Color(0f, 106f / 255f, 1f, 247f / 255f);

    public static readonly Color CAMERA_MOTIONBLUR_COLOR_BACKWARD = new Color(1f, 0f, 0f, 247f / 255f);

    /// <summary>
    /// Static fields initialise in textual order, so this line must stay below
    /// CAMERA_MOTIONBLUR_COLOR_FORWARD or it would copy the default clear black; Color is a struct,
    /// so the value is copied once.
    /// </summary>
    public static readonly Color CAMERA_WINDY_DEFAULT_COLOR = CAMERA_MOTIONBLUR_COLOR_FORWARD;

    /// <summary>
    /// 新手引导(比赛教程)是否已完成
    /// </summary>
    public static bool guideStartFinished
    {
        // True once GuideConstant no longer asks to show the first guide.
        get { return !GuideConstant.NeedShowGuideOne(); }
    }

    public static string GetRaceModeIcon(int mode)
    {
        // Test levels get one fixed icon whatever the mode; otherwise mode indexes modeIconSprite
        // and must be between 0 and 5.
        return (!RaceManager.levelConfig.levelInfo.isTest) ? modeIconSprite[mode] : "ico_type_level";
    }

    public static string GetRaceModeName(int mode)
    {
        // For test levels, one fixed string id replaces the per-mode name.
        return RaceManager.levelConfig.levelInfo.isTest ? i18n.GetString(145) : i18n.GetString(modeNameIds[mode]);
    }

    public static string GetRaceModeTip(int mode)
    {
        // Follows the same pattern as the name: test levels get one fixed tip id.
        return RaceManager.levelConfig.levelInfo.isTest ? i18n.GetString(167) : i18n.GetString(modeTipIds[mode]);
    }

    /// <summary>
    /// True only when the selected level has id 0.
    /// </summary>
    public static bool IsNoob => LevelInfoModel.GetSelected().id == 0;

    /// <summary>
    /// Worked case with controllability 2: cpp = 0.8 - 0.2 = 0.6, ࡣ = 0.3, the scaled value is 0.4,
    /// and the three stop values become 0.56, 0.94 and 0.28.
    /// </summary>
    public static void Setup(VehicleInfo vehicle)
    {
        float controllability = vehicle.engineData.controllability;
        // Logs the raw value before it is scaled below.
        Debug.Log("controllability:" + controllability);
        // Each point of controllability lowers cpp by 0.1; at 5, cpp is 0.3 and ࡣ drops to 0.
        cpp = ࢿ - controllability * ࡉ;
        ࡣ = Mathf.Clamp01(cpp - ࢽ);
        // Scaled by 0.2 to serve as a Lerp factor; Mathf.Lerp clamps the factor to 0..1, so a
        // controllability of 5 or more gives each Lerp its second argument.
        controllability *= ࡘ;
        DRIFT_STOP_NOSTEERTIME = Mathf.Lerp(0.4f, ࢿ, controllability);
        DRIFT_STOP_SMALL_STEER_TIME = Mathf.Lerp(ࡄ, 1f, controllability);
        // Unlike the two values above, this one falls as controllability rises, going from 0.38
        // toward 0.13.
        DRIFT_STOP_SMALL_STEER_VALUE = Mathf.Lerp(ࡖ, coi, controllability);
        Debug.Log("DRIFT_STOP_NOSTEERTIME=" + DRIFT_STOP_NOSTEERTIME + "; DRIFT_STOP_SMALL_STEER_TIME=" + DRIFT_STOP_SMALL_STEER_TIME + "; DRIFT_STOP_SMALL_STEER_VALUE=" + DRIFT_STOP_SMALL_STEER_VALUE);
        string carType = vehicle.carInfo.carName;
        // IMP gets 0.2, SPD gets 0.25 and any other name gets 0.3.
        DRIFT_ACHIVEMENT_FACTOR = ((!carType.Equals("IMP")) ? ((!carType.Equals("SPD")) ? ࢽ : 0.25f) : ࡘ);
        Debug.Log("DRIFT_ACHIVEMENT_FACTOR=" + DRIFT_ACHIVEMENT_FACTOR);
    }
}
