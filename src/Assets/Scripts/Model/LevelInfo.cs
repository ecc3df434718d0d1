/*
 * LevelInfo holds one race level's fixed settings, which come in through the constructor, together
 * with per-player state that UpdateState fills in from GameSettings and several model lookups. At
 * construction the coin text is turned into a CoinQuantityEnum value, and the first AwardInfo
 * whose level matches the id is attached. UpdateState has to run before any member that reads the
 * player array, chapter, mode or restricted car. For example, vehicleList walks _playerArray,
 * GetConditionPassShow reads modeInfo, and GetCarLimitShow reads _carInfo. The many properties
 * near the end expose the same fields under other names, and only medal among them can be written.
 */
using System.Collections.Generic;

/// <summary>
/// 关卡数据结构
/// </summary>
public class LevelInfo
{

	

    /// <summary>
    /// Ranks count from gold at 0 down to copper at 2. GetConditionShowByIndex uses the reverse
    /// order, with copper at index 0 and gold at index 2.
    /// </summary>
    public enum MedalRankEnum : int
    {
        gold = 0,
        silver = 1,
        copper = 2,
    }
	public enum LevelModeEnum : int
	{
        guide,    //新手教程
        career,   //职业比赛
        special,  //特殊比赛
		test,     //测试比赛
	}

	//代表金币的数量
    public enum CoinQuantityEnum : int
    {
        UNKNOWN = 0,
        COIN_NONE = 1, //没有金币
        COIN_FEW = 2,  //少量金币
        COIN_MUCH = 3, //大量金币
    }
	#region private
    private int _id;															//关卡的ID编号
	/// <summary>
	/// Set to -1 when the constructor receives a null chapter. Any negative value makes
	/// SetSerialNum and gameRecordKey take their no-chapter branch.
	/// </summary>
	private int _chapterId;														//关卡所属小关卡的ID

    private string _type;														//关卡的类型，有四种枚举 guide career special test
   
    private int _bonus;
    private int _gold;															//关卡的金牌条件
    private int _silver;														//关卡的银牌条件
    private int _copper;														//关卡的铜牌条件
  
	/// <summary>
	/// Stores the int value of a CoinQuantityEnum member rather than the enum itself.
	/// </summary>
	private int _coinQuantity;													//金币数量
	private int _evelGuide;
	private int _mode;															//比赛模式
	private bool _isTax;
	private int _laps;															//圈数
    private bool _carLimit;														//关卡是否限制了车辆
	private int _playerCar;														//可以操纵的车辆ID
    private int _qualifiingTime;                                                //预赛时间
    private int _condition_prepare_time;
    private int _point;
    private float _completion_condition_map;
    private float _completion_condition_map_wane_less;
	/// <summary>
	/// Nullable, and it is read and written only through giftId.
	/// </summary>
	private int? _completion_condition_time;
	private string _thumbnail;													//关卡的缩略图名称
	private string _thumbnail2;
	private AwardInfo _award;													//该关卡对应的成就
	private int _medal = 0;														//获得的medal数量
    private bool _isLocked = false;                                             //是否锁上了
    private bool _isNew = false;                                                //是否是新关卡
	/// <summary>
	/// Caps how many entries UpdateState keeps from the player list that PlayerInfoModel returns.
	/// </summary>
	private int _playerCount;                                                   //对手数量(包含玩家自己)
    private PlayerInfo[] _playerArray;                                          //对手列表
	/// <summary>
	/// Built lazily on the first read of vehicleList and kept for later reads.
	/// </summary>
	private List<VehicleInfo> _vehicleList;                                     //对手车辆列表
    //其他内部变量
    private ChapterInfo _chapterInfo;											//所属小关卡
	/// <summary>
	/// This field and _carInfo stay null until UpdateState or SetTestCar assigns them.
	/// </summary>
	private ModeInfo _modeInfo;													//关卡模式对应的数据
	private CarInfo _carInfo;													//关卡限制使用的具体车辆对应CarInfo
	private string _serialNum;													//序列号
    #endregion
    //构造方法
    public LevelInfo(int id, int? chapterId, string type, int bonus, string thumbnail, string thumbnail2, 
        int evelGuide, int mode, int copper, int silver, int gold, int qualifiingTime, int condition_prepare_time, 
        int point, string coin, bool isTax, int laps, bool carLimit, int? playerCar, int playerCount, float completion_condition_map, 
        float completion_condition_map_wane_less, int? completion_condition_time)
    {
		this._id = id;
        // A null chapter id becomes the -1 sentinel that other members test with ">= 0".
        this._chapterId = chapterId == null ? -1 : chapterId.Value;
        this._type = type;
        this._bonus = bonus;
        this._thumbnail = thumbnail;
        this._thumbnail2 = thumbnail2;
        this._evelGuide = evelGuide;
        this._mode = mode;
        this._copper = copper;
        this._silver = silver;
        this._gold = gold;
        this._qualifiingTime = qualifiingTime;
        this._condition_prepare_time = condition_prepare_time;
        this._point = point;
        // Matching is exact and case-sensitive against the enum names. For example, "COIN_FEW"
        // stores 2, while "coin_few" or any other text stores UNKNOWN (0). coin must not be null,
        // because Equals is called on it.
        if (coin.Equals(CoinQuantityEnum.COIN_NONE.ToString()))
        {
            this._coinQuantity = (int)CoinQuantityEnum.COIN_NONE;
        }
        else if (coin.Equals(CoinQuantityEnum.COIN_FEW.ToString()))
        {
            this._coinQuantity = (int)CoinQuantityEnum.COIN_FEW;
        }
        else if (coin.Equals(CoinQuantityEnum.COIN_MUCH.ToString()))
        {
            this._coinQuantity = (int)CoinQuantityEnum.COIN_MUCH;
        }
        else
        {
            this._coinQuantity = (int)CoinQuantityEnum.UNKNOWN;
        }
        this._isTax = isTax;
        this._laps = laps;
        this._carLimit = carLimit;
        // A null car becomes -1, and UpdateState later passes that value to
        // CarInfoModel.GetCarInfo.
        this._playerCar = playerCar == null ? -1 : playerCar.Value;
        this._playerCount = playerCount;
        this._completion_condition_map = completion_condition_map;
        this._completion_condition_map_wane_less = completion_condition_map_wane_less;
        this._completion_condition_time = completion_condition_time;
		//查看是否获得奖励
		foreach (AwardInfo info in AwardInfoData.awardInfoList)
		{
			if (info.level == id)
			{
				this._award = info;
				break;
			}
		}
    }

    /// <summary>
    /// Refreshes the lock, medal and new flags from GameSettings, trims the opponent list, and then
    /// resolves the chapter, mode and car objects. last_level_id and increaseID are only forwarded
    /// to GameSettings.GetLevelLocked.
    /// </summary>
    public void UpdateState(string last_level_id, bool increaseID)
    {
        this._isLocked = GameSettings.GetLevelLocked(this, last_level_id, increaseID);
        this._medal = GameSettings.GetLevelMedal(_id);
        this._isNew = GameSettings.GetLevelNew(this);
        PlayerInfo[] tmpArray = PlayerInfoModel.GetPlayerList(_id);

        // A list that is no longer than playerCount is kept as the same array instance. A longer
        // list is cut down to its first playerCount entries. For example, five returned players
        // with playerCount 3 keep players 0 to 2, and playerCount 0 gives an empty array.
        if (this._playerCount >= tmpArray.Length){
            _playerArray = tmpArray;
        }else{
            _playerArray = new PlayerInfo[this._playerCount];
            for (int i = 0; i < this._playerCount; ++i)
            {
                _playerArray[i] = tmpArray[i];
            }
        }

        _chapterInfo = LevelInfoModel.GetChapterInfoById(_chapterId);
        _modeInfo = ModeInfoModel.GetModeInfo(mode);
        _carInfo = CarInfoModel.GetCarInfo(_playerCar);

        // When the chapter exists and is no longer marked new, the first level of that chapter's
        // array is unlocked. This means UpdateState also writes to GameSettings, not only reads
        // from it.
        if (_chapterInfo != null && !_chapterInfo.isNew)
        {
            GameSettings.UnlockLevel(LevelInfoModel.GetChapterArray(_chapterId)[0]);
        }
    }

    /// <summary>
    /// Forces the car limit on and caches the given car. A later UpdateState looks the car up again
    /// by this same id.
    /// </summary>
    public void SetTestCar(CarInfo carInfo)
    {
        this._carLimit = true;
        this._playerCar = carInfo.id;
        this._carInfo = carInfo;
    }

	//设置大关卡 小关卡序号的方法
	public void SetSerialNum(int nBigLevelNum, int nSmallLevelNum)
	{
		// A chapter level gets a "big-small" label, such as (2, 3) giving "2-3". A level without a
		// chapter always uses 0 for the first part, so (5, 3) gives "0-3".
		if(_chapterId >= 0)
		{
			serialNum = string.Format("{0}-{1}",nBigLevelNum, nSmallLevelNum);
		}
		else
		{
			serialNum = string.Format("{0}-{1}",0, nSmallLevelNum);
		}
	}



	#region 公开属性

    public string serialNum
    {
        get { return this._serialNum; }
        set { this._serialNum = value; }
    }
    /// <summary>
    /// A chapter level is keyed by serialNum, for example "Level_2-3", so SetSerialNum has to run
    /// first. A level without a chapter is keyed by its id, for example "Level_61".
    /// </summary>
    public string gameRecordKey
		{
			get
			{
                string level = string.Empty;
				if (_chapterId >= 0)
				{
                    level = serialNum;
				}
				else
				{
                    level = id.ToString();
				}
				return string.Format("Level_{0}",level);
			}
		}
	public bool isNew
		{
			get{return this._isNew;}
			set{this._isNew = value;}
		}
    /// <summary>
    /// True only when the medal count is positive, so zero and negative values both count as having
    /// no medal.
    /// </summary>
    public bool hasMedal
    {
        get { return medalCount > 0; }
    }
	public bool isLocked
		{
			get{return this._isLocked;}
			set{this._isLocked = value;}
		}
    public int medalCount
    {
        get { return _medal; }
        set { _medal = value; }
    }
	/// <summary>
	/// The first text depends on isTax (id 186 or 187). Text 495 follows, and then text 188 with
	/// the lap count filled in.
	/// </summary>
	public string coinTip
		{
			get
			{
				string strCoinQuantity = null;
				if (this.isTax)
				{
					strCoinQuantity = i18n.GetString(186);
				}
				else
				{
					strCoinQuantity = i18n.GetString(187);
				}

				return strCoinQuantity + i18n.GetString(495) + string.Format(i18n.GetString(188), laps);
			}
		}
	public PlayerInfo[] playerList
		{
            get{ return this._playerArray; }
            set{this._playerArray = value;}
		}
	/// <summary>
	/// On the first read, one VehicleInfo is built for each entry of _playerArray. A player whose
	/// car has no paint yet gets one from that car's paint list, and the index advances separately
	/// for each car id and wraps to 0. For example, with two paints and three unpainted players on
	/// car 4, the indexes are 0, 1, then 0. The paint is written onto the player's carInfo, so it
	/// persists beyond this list.
	/// </summary>
	public List<VehicleInfo> vehicleList
		{
			get
			{
				if (this._vehicleList == null)
				{
                    Dictionary<int, int> carPaintIdxDic = new Dictionary<int, int>();
                    this._vehicleList = new List<VehicleInfo>();
					foreach (PlayerInfo playerInfo in _playerArray)
					{
                        if (playerInfo.carInfo.paintInfo == null)
                        {
                            int carInfoId = playerInfo.carInfo.id;
                            PaintInfo[] paintList = PaintInfoModel.GetPaintList(carInfoId);
                            if (carPaintIdxDic.ContainsKey(carInfoId))
                            {
                                ++carPaintIdxDic[carInfoId];
                            }
                            else
                            {
                                carPaintIdxDic.Add(carInfoId, 0);
                            }

                            // Wraps the per-car counter back to the first paint once it passes the
                            // end of the list.
                            if (carPaintIdxDic[carInfoId] >= paintList.Length)
                            {
                                carPaintIdxDic[carInfoId] = 0;
                            }

                            playerInfo.carInfo.paintInfo = paintList[carPaintIdxDic[carInfoId]];
                        }

                        this._vehicleList.Add(new VehicleInfo(false, i18n.GetString(playerInfo.textId), playerInfo.texScale, playerInfo.carInfo, playerInfo.ai_topSpeedScale));
					}
				}
                    // This runs on every read, including reads that return the cached list.
                    foreach (VehicleInfo info in _vehicleList)
                    {
                        info.UpdateCarPaint();
                    }
				return this._vehicleList;
			}
		}

    public ChapterInfo chapterInfo
		{
			get{return this._chapterInfo;}
			set{this._chapterInfo = value;}
		}
    public ModeInfo modeInfo
		{
			get{return this._modeInfo;}
			set{this._modeInfo = value;}
		}
    public CarInfo playerCarInfo
		{
			get{return this._carInfo;}
		}
    /// <summary>
    /// Uses the mode's condition text. Mode 1 shows DurationForStar as a formatted time, and every
    /// other mode shows the raw number. modeInfo must already be set by UpdateState.
    /// </summary>
    public string GetConditionPassShow()
    {
        if (_mode == 1)
        {
            return string.Format(i18n.GetString(modeInfo.conditionTextId), Utils.ConvertTime2String(DurationForStar));
        }
        else
        {
            return string.Format(i18n.GetString(modeInfo.conditionTextId), DurationForStar);
        }
    }
    /// <summary>
    /// Modes 0 to 5 map to text ids 180 to 185, and only mode 1 converts the value to time text. A
    /// negative condition or any other mode returns an empty string.
    /// </summary>
    public string GetConditionShow(int condition)
    {
        if (condition >= 0)
        {
            switch (_mode)
            {
                case 0:
                    return string.Format(i18n.GetString(180), condition);
                case 1:
                    return string.Format(i18n.GetString(181), Utils.ConvertTime2String(condition));
                case 2:
                    return string.Format(i18n.GetString(182), condition);
                case 3:
                    return string.Format(i18n.GetString(183), condition);
                case 4:
                    return string.Format(i18n.GetString(184), condition);
                case 5:
                    return string.Format(i18n.GetString(185), condition);
                default:
                    return string.Empty;
            }
        }
        else
        {
            return string.Empty;
        }
    }
    /// <summary>
    /// Index 0 selects copper, 1 selects silver and 2 selects gold. Any other index becomes -1,
    /// which GetConditionShow turns into an empty string.
    /// </summary>
    public string GetConditionShowByIndex(int idx)
    {
        int timeCondition = -1;
        switch (idx)
        {
            case 0:
                timeCondition = _copper;
                break;
            case 1:
                timeCondition = _silver;
                break;
            case 2:
                timeCondition = _gold;
                break;
            default:
                timeCondition = -1;
                break;
        }
        return GetConditionShow(timeCondition);
    }

    /// <summary>
    /// The prefix is text 194 when the car is limited and 193 otherwise, followed by the car's
    /// name. _carInfo must be set, because its carNameId is read without a check.
    /// </summary>
    public string GetCarLimitShow()
    {
        string carLimit = null;
        if (this._carLimit)
        {
            carLimit = i18n.GetString(194);
        }
        else
        {
            carLimit = i18n.GetString(193);
        }

        return carLimit + i18n.GetString(_carInfo.carNameId);
    }
    /// <summary>
    /// 根据条件选择显示
    /// </summary>
    public int DurationForStar
    {
        get
        {
            if (condition_gold > 0)
            {
                return condition_gold;
            }
            else if (condition_silver > 0)
            {
                return condition_silver;
            }
            else if (condition_copper > 0)
            {
                return condition_copper;
            }
            else
            {
                return 0;
            }
        }
    }
	/// <summary>
	/// id关卡在中大表的Id
	/// </summary>
	public int id
		{
        get { return this._id; }
		set{this._id = value;}
		}
    public int chapterId
    {
        get { return _chapterId; }
        set { this._chapterId = value; }
    }
	public string type
		{
			get{return this._type;}
			set{this._type = value;}
		}
	/// <summary>
	/// This and the other type checks below compare type against the exact enum member name, so the
	/// comparison is case-sensitive.
	/// </summary>
	public bool isCareer
		{
			get{return type.Equals(LevelModeEnum.career.ToString());}
		}
	public bool isSpecial
		{
			get{return type.Equals(LevelModeEnum.special.ToString());}
		}
    public bool isGuide
        {
            get { return type.Equals(LevelModeEnum.guide.ToString()); }
        }
    public bool isTest
        {
            get { return type.Equals(LevelModeEnum.test.ToString()); }
        }

	/// <summary>
	/// True for both career and special levels, and false for guide and test levels.
	/// </summary>
	public bool isMatch
		{
			get{return type.Equals(LevelModeEnum.career.ToString()) || type.Equals(LevelModeEnum.special.ToString());}
		}
    public int bonus
        {
            get { return this._bonus; }
            set { this._bonus = value; }
        }
    public string thumbnail
		{
			get{return this._thumbnail;}
			set{this._thumbnail = value;}
		}
    public string thumbnail2
    {
        get { return this._thumbnail2; }
        set { this._thumbnail2 = value; }
    }
    /// <summary>
    /// Exposes the _evelGuide constructor argument.
    /// </summary>
    public int difficult
		{
			get{return this._evelGuide;}
			set{this._evelGuide = value;}
		}
    public int mode
		{
			get{return this._mode;}
			set{this._mode = value;}
		}
    public int condition_copper
		{
			get{return this._copper;}
			set{this._copper = value;}
		}
    public int condition_silver
		{
			get{return this._silver;}
			set{this._silver = value;}
		}
    public int condition_gold
		{
			get{return this._gold;}
			set{this._gold = value;}
		}
    public int qualifiingTime
		{
            get { return this._qualifiingTime; }
            set { this._qualifiingTime = value; }
		}
    public int condition_prepare_time
		{
			get{return this._condition_prepare_time;}
			set{this._condition_prepare_time = value;}
		}
    public int point
		{
			get{return this._point;}
			set{this._point = value;}
		}
    public int coinQuantity
		{
			get{return this._coinQuantity;}
			set{this._coinQuantity = value;}
		}
    public bool isTax
		{
			get{return this._isTax;}
			set{this._isTax = value;}
		}
    public int laps
		{
			get{return this._laps;}
			set{this._laps = value;}
		}
    public bool isCarLimit
		{
			get{return this._carLimit;}
			set{this._carLimit = value;}
		}
    public int playerCar
		{
			get{return this._playerCar;}
			set{this._playerCar = value;}
		}
    public int playerCount
		{
			get{return this._playerCount;}
			set{this._playerCount = value;}
		}
    public float completion_condition_map
		{
			get{return this._completion_condition_map;}
			set{this._completion_condition_map = value;}
		}
    public float completion_condition_map_wane_less
		{
			get{return this._completion_condition_map_wane_less;}
			set{this._completion_condition_map_wane_less = value;}
		}
    /// <summary>
    /// Reads and writes the nullable _completion_condition_time field.
    /// </summary>
    public int? giftId
		{
            get { return this._completion_condition_time; }
            set { this._completion_condition_time = value; }
		}
    public AwardInfo award
		{
			get{return this._award;}
		}

	// 调用方使用的其他名称
	public int levelId { get { return _id; } }
	/// <summary>
	/// The members from here to the end mirror fields and properties above under other names.
	/// Reading any of them costs the same as reading the member it returns.
	/// </summary>
	public int index { get { return _id; } }
	public int _levelNumber { get { return _id; } }
	public int chapterName { get { return _chapterId; } }
	public string LevelName { get { return serialNum; } }
	public string name { get { return serialNum; } }
	public string levelMode { get { return _type; } }
	public bool isCareerMode { get { return isCareer; } }
	public bool career { get { return isCareer; } }
	public bool isBoss { get { return isCareer; } }
	public bool isMainLevel { get { return isCareer; } }
	// 关卡页中的关卡：常规关卡和特殊关卡
	public bool isNormalMode { get { return isMatch; } }
	public bool isGuideMode { get { return isGuide; } }
	public bool isHighWay { get { return isGuide; } }
	// 试驾关卡（每日试驾）
	public bool isSpecialMode { get { return isTest; } }
	public bool testable { get { return isTest; } }
	public bool _isKnockout { get { return isTest; } }
	// 指定车辆参赛的关卡
	public bool special { get { return _carLimit; } }
	public bool isWin { get { return _carLimit; } }
	public bool isClickToChangePaint { get { return _carLimit; } }
	public int sellCarID { get { return _playerCar; } }
	public CarInfo assignCar { get { return _carInfo; } }
	public CarInfo carInfo { get { return _carInfo; } }
	public CarInfo carList { get { return _carInfo; } }
	public CarInfo SpecialInfo { get { return _carInfo; } }
	public CarInfo careerLevel { get { return _carInfo; } }
	public ModeInfo carRequirement { get { return _modeInfo; } }
	public ModeInfo ICInfo { get { return _modeInfo; } }
	public int starCount { get { return _mode; } }
	public ChapterInfo chapter { get { return _chapterInfo; } }
	public bool locked { get { return _isLocked; } }
	public bool unlocked { get { return !_isLocked; } }
	public bool _isUnlockLevel { get { return !_isLocked; } }
	/// <summary>
	/// Queried from GameSettings on every read instead of being cached like isNew.
	/// </summary>
	public bool newUnlock { get { return GameSettings.GetLevelNewUnlock(this); } }
	public int medal { get { return _medal; } set { _medal = value; } }
	public bool levelPass { get { return hasMedal; } }
	public bool rivalPass { get { return hasMedal; } }
	public bool pass { get { return hasMedal; } }
	public PlayerInfo[] rivalArray { get { return _playerArray; } }
	public PlayerInfo[] goals { get { return _playerArray; } }
	public PlayerInfo[] bound { get { return _playerArray; } }
	public AwardInfo awardGroup { get { return _award; } }
	// 三档条件：铜牌条件得3颗奖章，银牌2颗，金牌（过关条件）1颗
	public int powderMedal { get { return _copper; } }
	/// <summary>
	/// This one returns the silver condition, diamondMedal returns the gold condition, and
	/// powderMedal returns copper.
	/// </summary>
	public int goldMedal { get { return _silver; } }
	public int diamondMedal { get { return _gold; } }
	public int strType { get { return _bonus; } }
	public string mitString { get { return coinTip; } }
	public string bg { get { return _thumbnail2; } }
	public string sign { get { return _thumbnail2; } }
	/// <summary>
	/// Delegates to LevelInfoModel on every read.
	/// </summary>
	public bool levelSimpleFlag { get { return LevelInfoModel.IsAssistantGuideLevel(this); } }
	/// <summary>
	/// Fetches the last page from LevelInfoModel and compares its final entry with this instance by
	/// reference.
	/// </summary>
	public bool _isLastLevel
	{
		get
		{
			List<LevelInfo> lastPage = LevelInfoModel.GetLevelPageList(LevelInfoModel.GetLevelPageCount() - 1);
			return lastPage[lastPage.Count - 1] == this;
		}
	}
		#endregion
	}
