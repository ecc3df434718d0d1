/*
 * Holds one car's fixed stats and its player-dependent state (lock flag, paints, upgrade levels),
 * and works out current, next and fully upgraded stat values from them. The constructors fill the
 * fixed stats. Paints, upgrades and current values stay unset until UpdateState or the deep-copy
 * constructor loads them from PaintInfoModel, UpgradeInfoModel, PlayerPrefs and GameSettings. Each
 * of the four stats (max speed, acceleration, control, crash) has a saved level index that is read
 * from GameSettings on every access. The current value is a base (1 for crash, the _oric* value
 * for the rest) plus the increases of the first level-many upgrade rows. The one-line aliases at
 * the end expose the same fields and properties under other names.
 */
using UnityEngine;
using System.Collections.Generic;

public class CarInfo
{
    /// <summary>
    /// String-table ids for crash class names, looked up through i18n.GetString by crash level
    /// index. The array's length (3) bounds the crash levels that crashName can show, and it sets
    /// minEffectPercent.
    /// </summary>
    public static int[] carClassNameIndex = new int[]{222, 223, 224};

    /// <summary>
    /// Joined with the car name in carTypeImg, so a car named X gives img_carType_X.
    /// </summary>
    public static string carTypeImgPrefix = "img_carType_";

    private int _carId;

    private string _uuid;
    private string _className;
    private string _carName;
    private string _resObjName;

    private int _nameIndex;
    /// <summary>
    /// Raw stat arguments from the constructor. They are copied and exposed through oriMaxSpeed and
    /// the engine-parameter aliases, but no stat calculation in this class uses them.
    /// </summary>
    private float _oriMaxSpeed;
    private float _oriAccele;
    private float _oriControl;
    /// <summary>
    /// Bonus values are only stored and copied. They are read through the oriBonus* properties and
    /// the engine-parameter aliases.
    /// </summary>
    private float bonusSpeed;
    private float bonusAccele;
    private float bonusControl;
    /// <summary>
    /// Base values for the upgrade math: current and fully upgraded speed, acceleration and control
    /// add upgrade increases to these, and bonusPerformanceValue scores them directly. _oricCrash
    /// is not the crash base, because UpdateCrash starts from 1.
    /// </summary>
    private float _oricMaxSpeed;
    private float _oricAccele;
    private float _oricControl;
    private int _oricCrash;
    /// <summary>
    /// Lazy caches using -1 as the empty marker. A getter fills one when it is not above zero and
    /// then keeps it, so a computed result of zero or less is recomputed on every read. UpdateState
    /// does not clear these caches.
    /// </summary>
    private int bonusPerformance = -1;
    private int topPerformance = -1;
    private float currentMaxSpeedDisplay = -1;
    private float currentAcceleDisplay = -1;
    private float currentControlDisplay = -1;
    private int currentCrashDisplay = -1;
    private float _carWeight;
    /// <summary>
    /// The lock flag and the car's exchange value. Both copy constructors reset them to false and
    /// -1.
    /// </summary>
    private bool isLock;
    private int exchangeInfo;
    
    /// <summary>
    /// Current, upgrade-applied stat values. The Update* methods fill them, or the deep-copy
    /// constructor sets them to the bases without upgrades.
    /// </summary>
    private float currentMaxSpeed;
    private float currentAccele;
    private float currentControl;
    private int currentCrash;
    /// <summary>
    /// Crash level count from UpgradeInfoModel.GetCrashLevelCount. It is kept separate from
    /// upgrades.Length, which sets the level count of the other three stats.
    /// </summary>
    private int upgradeCrashLevelCount;
    
    /// <summary>
    /// Paint list for this car id and the selected entry. Both are null until UpdateState or a deep
    /// copy loads them.
    /// </summary>
    private PaintInfo[] spelPaints;
    private PaintInfo currentPaint;

    /// <summary>
    /// Upgrade rows shared by all four stats; row i is the step from level i to level i+1. Every
    /// upgrade property indexes this array, so it must be loaded before any of them is used.
    /// </summary>
    private UpgradeInfo[] upgrades;
    
    /// <summary>
    /// Leaves every field at its default, with upgrades and paints null, so only the property
    /// setters can fill it.
    /// </summary>
    public CarInfo() {}
    /// <summary>
    /// Stores the fixed stats only; paints, upgrades and current stats stay unset until UpdateState
    /// runs. uuid is converted with ToString, so it must not be null.
    /// </summary>
    public CarInfo(int carId, string classNameIndex, string name, string resObjName, object uuid, int nameIndex,
                    float maxSpeed, float accelerate, float contro,
                    float bonusSpeed, float bonusAccele, float bonusControl,
                    float cMaxSpeed, float cAccelerate, float cControl, int cCrash,
                    float carWeight, bool isLock, int exchangeInfo)
    {
        this._carId = carId;
        
        this._className = classNameIndex;
        this._carName = name;
        this._resObjName = resObjName;
        this._uuid = uuid.ToString();
        this._nameIndex = nameIndex;
        
        this._oriMaxSpeed = maxSpeed;
        this._oriAccele = accelerate;
        this._oriControl = contro;
        this.bonusSpeed = bonusSpeed;
        this.bonusAccele = bonusAccele;
        this.bonusControl = bonusControl;
        this._oricMaxSpeed = cMaxSpeed;
        this._oricAccele = cAccelerate;
        this._oricControl = cControl;
        this._oricCrash = cCrash;

        this._carWeight = carWeight;

        this.isLock = isLock;
        this.exchangeInfo = exchangeInfo;
    }
    
    /// <summary>
    /// Copies another car's fixed stats but resets isLock to false and exchangeInfo to -1. Paints,
    /// upgrades and current stats are not copied and stay unset.
    /// </summary>
    public CarInfo(CarInfo oriCarInfo)
    {
        this._carId = oriCarInfo.carId;
        
        this._className = oriCarInfo.className;
        this._carName = oriCarInfo.carName;
        this._resObjName = oriCarInfo.resObjName;
        this._uuid = oriCarInfo.uuid;
        this._nameIndex = oriCarInfo.nameIndex;
        
        this._oriMaxSpeed = oriCarInfo.oriMaxSpeed;
        this._oriAccele = oriCarInfo.oriAccele;
        this._oriControl = oriCarInfo.oriControl;
        this.bonusSpeed = oriCarInfo.oriBonusSpeed;
        this.bonusAccele = oriCarInfo.oriBonusAccele;
        this.bonusControl = oriCarInfo.oriBonusControl;
        this._oricMaxSpeed = oriCarInfo.oricMaxSpeed;
        this._oricAccele = oriCarInfo.oricAccele;
        this._oricControl = oriCarInfo.oricControl;
        this._oricCrash = oriCarInfo.oricCrash;

        this._carWeight = oriCarInfo.carWeight;

        this.isLock = false;
        this.exchangeInfo = -1;
    }
    
    /// <summary>
    /// Makes the same copy as the one-argument copy constructor. With deepcpy true, it also marks
    /// the copy locked, loads paints and upgrades for the car id, and sets the current stats to the
    /// _oric* bases without applying saved levels. Here crash becomes _oricCrash, while UpdateCrash
    /// starts from 1.
    /// </summary>
    public CarInfo(CarInfo oriCarInfo, bool deepcpy)
    {
        this._carId = oriCarInfo.carId;
        
        this._className = oriCarInfo.className;
        this._carName = oriCarInfo.carName;
        this._resObjName = oriCarInfo.resObjName;
        this._uuid = oriCarInfo.uuid;
        this._nameIndex = oriCarInfo.nameIndex;
        
        this._oriMaxSpeed = oriCarInfo.oriMaxSpeed;
        this._oriAccele = oriCarInfo.oriAccele;
        this._oriControl = oriCarInfo.oriControl;
        this.bonusSpeed = oriCarInfo.oriBonusSpeed;
        this.bonusAccele = oriCarInfo.oriBonusAccele;
        this.bonusControl = oriCarInfo.oriBonusControl;
        this._oricMaxSpeed = oriCarInfo.oricMaxSpeed;
        this._oricAccele = oriCarInfo.oricAccele;
        this._oricControl = oriCarInfo.oricControl;
        this._oricCrash = oriCarInfo.oricCrash;

        this._carWeight = oriCarInfo.carWeight;

        this.isLock = false;
        this.exchangeInfo = -1;

        if (deepcpy == true)
        {
            isLock = true;
            
            this.spelPaints = PaintInfoModel.GetPaintList(_carId);
            // Selects the paint at the index saved under the car's paint key, or 0 when no key is
            // stored. The saved index must lie inside the paint list.
            this.currentPaint = spelPaints[PlayerPrefs.GetInt(
                Constant.GetKeyCarPaintIndex(this._carId), 0)];
            
            this.upgrades = UpgradeInfoModel.GetUpgradeArray(this._carId);
            this.upgradeCrashLevelCount = UpgradeInfoModel.GetCrashLevelCount(this.upgrades);
            
            this.currentMaxSpeed = this._oricMaxSpeed;
            this.currentAccele = this._oricAccele;
            this.currentControl = this._oricControl;
            this.currentCrash = this._oricCrash;
        }
    }

    /// <summary>
    /// Reloads all player-dependent state: the lock flag from GameSettings, the paint list and
    /// saved selection, and the upgrade rows and crash level count. It then recomputes the four
    /// current stats. The loads must come first, because each Update* call indexes upgrades.
    /// </summary>
    public void UpdateState()
    {
        isLock = GameSettings.GetCarLocked(this);

        this.spelPaints = PaintInfoModel.GetPaintList(_carId);
        this.currentPaint = spelPaints[PlayerPrefs.GetInt(
            Constant.GetKeyCarPaintIndex(this._carId), 0)];
            
        this.upgrades = UpgradeInfoModel.GetUpgradeArray(this._carId);
        this.upgradeCrashLevelCount = UpgradeInfoModel.GetCrashLevelCount(this.upgrades);
        
        UpdateMaxSpeed();
        UpdateAccele();
        UpdateControl();
        UpdateCrash();
    }
    
    /// <summary>
    /// Returns a new deep copy on every read: locked, with paints and upgrades loaded and stats at
    /// the base values.
    /// </summary>
    public CarInfo clone
    {
        get
        {
            return new CarInfo(this, true);
        }
    }
    
    /// <summary>
    /// Builds the display object name from the car id; for example, id 12 gives "12_SHOW".
    /// </summary>
    public static string GetNameObj2Show(int carId)
    {
        string str = carId + "_SHOW";
        return str;
    }

    /// <summary>
    /// Returns the resource object name unchanged.
    /// </summary>
    public static string GetNameObj2Play(string resObjName)
    {
        string str = resObjName;
        return str;
    }

    public PaintInfo[] paints
    {
        get
        {
            return spelPaints;
        }
        // Replaces the list without touching currentPaint, which may then point to an entry from
        // the old list.
        set
        {
            spelPaints = value;
        }
    }

    public PaintInfo currentSelectedPaint
    {
        get
        {
            return currentPaint;
        }
        set
        {
            currentPaint = value;
        }
    }

    /// <summary>
    /// The index must be within the paint list. The choice is not saved to PlayerPrefs here, so
    /// UpdateState or a deep copy brings back the saved index.
    /// </summary>
    public void UpdatePaintCurrent(int index)
    {
        currentPaint = spelPaints[index];
    }

    public UpgradeInfo[] upgradeInfoArray
    {
        get
        {
            return upgrades;
        }
    }
    
    /// <summary>
    /// The setter overwrites the current value directly; the next UpdateMaxSpeed or UpdateState
    /// recomputes it from the saved level.
    /// </summary>
    public float maxSpeed
    {
        get
        {
            return currentMaxSpeed;
        }
        set
        {
            currentMaxSpeed = value;
        }
    }
    
    /// <summary>
    /// Fully upgraded max speed: _oricMaxSpeed plus the increaseMaxSpeed of every upgrade row,
    /// since the loop runs upgrades.Length times. For example, base 100 with increases 5, 5 and 10
    /// gives 120, which is then cached.
    /// </summary>
    public float maxSpeedUpgraded
    {
        get
        {
            if (currentMaxSpeedDisplay > 0) {}
            else
            {
                currentMaxSpeedDisplay = _oricMaxSpeed;
                for (int i = 0; i < upgradeArrayLength - 1; i++)
                {
                    currentMaxSpeedDisplay += upgrades[i].increaseMaxSpeed;
                }
            }
            
            return currentMaxSpeedDisplay;
        }
    }
    
    /// <summary>
    /// Saved max-speed level from GameSettings, normally 0 to upgrades.Length. A saved value above
    /// the top is clamped and written back. GameSettings is read on every access.
    /// </summary>
    public int maxSpeedCurrentIndex
    {
        get
        {
            int currentMaxIndex = GameSettings.GetLevelMaxspeed(this._carId);
            if (currentMaxIndex > upgradeArrayLength - 1)
            {
                currentMaxIndex = upgradeArrayLength - 1;
                GameSettings.SetLevelMaxspeed(this._carId, currentMaxIndex);
            }
            return currentMaxIndex;
        }
    }

    /// <summary>
    /// Number of levels, one more than the upgrade rows: three rows give levels 0 to 3.
    /// </summary>
    public int upgradeArrayLength
    {
        get
        {
            return upgrades.Length + 1;
        }
    }
    
    /// <summary>
    /// Value after buying the next level: current value plus upgrades[level].increaseMaxSpeed, or
    /// -1 at the top level. For example, with 3 rows, level 1, current 105 and next increase 5, it
    /// gives 110. It builds on currentMaxSpeed, so UpdateMaxSpeed must have run for the saved
    /// level.
    /// </summary>
    public float maxSpeedUpgradeNextValue
    {
        get
        {
            int curIndex = maxSpeedCurrentIndex;
            if (curIndex <= upgradeArrayLength - 2)
            {
                return currentMaxSpeed + upgrades[curIndex].increaseMaxSpeed;
            }
            else
            {
                return -1;
            }
        }
    }
    
    /// <summary>
    /// Exchange id of the next step, from the same row the next value uses, or -1 at the top level.
    /// </summary>
    public int maxSpeedUpgradeConsume
    {
        get
        {
            int curIndex = maxSpeedCurrentIndex;
            
            if (curIndex <= upgradeArrayLength - 2)
            {
                return upgrades[curIndex].exchangeInfo;
            }
            else
            {
                return -1;
            }
        }
    }
    
    /// <summary>
    /// Rebuilds current max speed from the base plus the increases of the first level-many rows.
    /// For example, level 2 adds upgrades[0] and upgrades[1], and level 0 leaves the base.
    /// </summary>
    public void UpdateMaxSpeed()
    {
        currentMaxSpeed = this._oricMaxSpeed;

        int curMaxIndex = maxSpeedCurrentIndex;
        for (int i = 0; i < curMaxIndex; i++)
        {
            currentMaxSpeed += upgrades[i].increaseMaxSpeed;
        }
    }

    /// <summary>
    /// True at the top level. The clamp in maxSpeedCurrentIndex stops the saved index from going
    /// past it.
    /// </summary>
    public bool maxisUpgrade
    {
        get
        {
            return maxSpeedCurrentIndex >= upgradeArrayLength - 1;
        }
    }
        
    /// <summary>
    /// The setter writes the same field as acceleration, minAccele and the nitro aliases.
    /// UpdateAccele overwrites it.
    /// </summary>
    public float accele
    {
        get
        {
            return currentAccele;
        }
        set
        {
            currentAccele = value;
        }
    }
    
    /// <summary>
    /// Uses the same scheme as maxSpeedUpgraded, summing increaseAcceleration over all upgrade rows
    /// onto _oricAccele, and caches the result once it is positive.
    /// </summary>
    public float acceleUpgraded
    {
        get
        {
            if (currentAcceleDisplay > 0) {}
            else
            {
                currentAcceleDisplay = _oricAccele;
                for (int i = 0; i < acceleArrayLength - 1; i++)
                {
                    currentAcceleDisplay += upgrades[i].increaseAcceleration;
                }
            }
            return currentAcceleDisplay;
        }
    }
    
    /// <summary>
    /// Saved acceleration level, clamped to acceleArrayLength - 1 and written back, as with the
    /// max-speed level.
    /// </summary>
    public int acceleCurrentIndex
    {
        get
        {
            int currentMaxIndex = GameSettings.GetLevelAccele(this._carId);
            if (currentMaxIndex > acceleArrayLength - 1)
            {
                currentMaxIndex = acceleArrayLength - 1;
                GameSettings.SetLevelAccele(this._carId, currentMaxIndex);
            }
            return currentMaxIndex;
        }
    }
    
    /// <summary>
    /// Same count as upgradeArrayLength, because speed, acceleration and control share the upgrade
    /// rows.
    /// </summary>
    public int acceleArrayLength
    {
        get
        {
            return upgrades.Length + 1;
        }
    }
    
    /// <summary>
    /// Returns current acceleration plus the next row's increaseAcceleration, or -1 at the top
    /// level. It relies on UpdateAccele having run.
    /// </summary>
    public float acceleUpgradeNextValue
    {
        get
        {
            int curIndex = acceleCurrentIndex;
            if (curIndex <= acceleArrayLength - 2)
            {
                return currentAccele + upgrades[curIndex].increaseAcceleration;
            }
            else
            {
                return -1;
            }
        }
    }
    
    /// <summary>
    /// Exchange id of the next acceleration step, or -1 at the top level.
    /// </summary>
    public int acceleUpgradeConsume
    {
        get
        {
            int curIndex = acceleCurrentIndex;
            
            if (curIndex <= acceleArrayLength - 2)
            {
                return upgrades[curIndex].exchangeInfo;
            }
            else
            {
                return -1;
            }
        }
    }
    
    /// <summary>
    /// Starts from _oricAccele and adds increaseAcceleration for each level reached. For example,
    /// level 1 adds upgrades[0] only.
    /// </summary>
    public void UpdateAccele()
    {
        currentAccele = this._oricAccele;

        int curMaxIndex = acceleCurrentIndex;
        for (int i = 0; i < curMaxIndex; i++)
        {
            currentAccele += upgrades[i].increaseAcceleration;
        }
    }

    public bool acceleisUpgrade
    {
        get
        {
            return acceleCurrentIndex >= acceleArrayLength - 1;
        }
    }
    
    /// <summary>
    /// The setter is shared with minControl; UpdateControl overwrites it.
    /// </summary>
    public float control
    {
        get
        {
            return currentControl;
        }
        set
        {
            currentControl = value;
        }
    }
    
    /// <summary>
    /// Sums increaseControl over all rows onto _oricControl and caches the result once it is
    /// positive.
    /// </summary>
    public float controlUpgraded
    {
        get
        {
            if (currentControlDisplay > 0) {}
            else
            {
                currentControlDisplay = _oricControl;
                for (int i = 0; i < controlArrayLength - 1; i++)
                {
                    currentControlDisplay += upgrades[i].increaseControl;
                }
            }
            return currentControlDisplay;
        }
    }
    
    /// <summary>
    /// Saved control level, clamped to controlArrayLength - 1 and written back when it is above
    /// that.
    /// </summary>
    public int controlCurrentIndex
    {
        get
        {
            int currentMaxIndex = GameSettings.GetLevelControl(this._carId);
            if (currentMaxIndex > controlArrayLength - 1)
            {
                currentMaxIndex = controlArrayLength - 1;
                GameSettings.SetLevelControl(this._carId, currentMaxIndex);
            }
            return currentMaxIndex;
        }
    }
    
    public int controlArrayLength
    {
        get
        {
            return upgrades.Length + 1;
        }
    }
    
    /// <summary>
    /// Returns current control plus the next row's increaseControl, or -1 at the top level.
    /// </summary>
    public float controlUpgradeNextValue
    {
        get
        {
            int curIndex = controlCurrentIndex;
            if (curIndex <= controlArrayLength - 2)
            {
                return currentControl + upgrades[curIndex].increaseControl;
            }
            else
            {
                return -1;
            }
        }
    }
    
    /// <summary>
    /// Exchange id of the next control step, or -1 at the top level.
    /// </summary>
    public int controlUpgradeConsume
    {
        get
        {
            int curIndex = controlCurrentIndex;
            
            if (curIndex <= controlArrayLength - 2)
            {
                return upgrades[curIndex].exchangeInfo;
            }
            else
            {
                return -1;
            }
        }
    }
    
    /// <summary>
    /// Rebuilds current control from _oricControl and the increases of the first level-many rows.
    /// </summary>
    public void UpdateControl()
    {
        currentControl = this._oricControl;

        int curMaxIndex = controlCurrentIndex;
        for (int i = 0; i < curMaxIndex; i++)
        {
            currentControl += upgrades[i].increaseControl;
        }
    }

    public bool controlisUpgrade
    {
        get
        {
            return controlCurrentIndex >= controlArrayLength - 1;
        }
    }

    public int crash
    {
        get
        {
            return currentCrash;
        }
        set
        {
            currentCrash = value;
        }
    }
    
    /// <summary>
    /// Localized class name for the current crash level. The level must be below
    /// carClassNameIndex.Length (3).
    /// </summary>
    public string crashName
    {
        get
        {
            return i18n.GetString(carClassNameIndex[crashCurrentIndex]);
        }
    }
    
    /// <summary>
    /// Fully upgraded crash starts from 1, not from _oricCrash, and adds increaseCrash from the
    /// first crashArrayLength - 1 rows. For example, 3 crash levels with increases 1 and 1 give 3.
    /// </summary>
    public int crashUpgraded
    {
        get
        {
            if (currentCrashDisplay > 0) {}
            else
            {
                currentCrashDisplay = 1;
                for (int i = 0; i < crashArrayLength - 1; i++)
                {
                    currentCrashDisplay += upgrades[i].increaseCrash;
                }
            }
            return currentCrashDisplay;
        }
    }
    
    /// <summary>
    /// Reads the level through GameSettings.GetLevelCrash, passing the whole car. When the level is
    /// above crashArrayLength - 1, it writes the clamped value back by car id. It then returns a
    /// fresh GetLevelCrash read rather than the local value.
    /// </summary>
    public int crashCurrentIndex
    {
        get
        {
            int currentMaxIndex = GameSettings.GetLevelCrash(this);
            if (currentMaxIndex > crashArrayLength - 1)
            {
                currentMaxIndex = crashArrayLength - 1;
                GameSettings.SetLevelCrash(this._carId, currentMaxIndex);
            }
            return GameSettings.GetLevelCrash(this);
        }
    }
    
    /// <summary>
    /// Taken from the crash level count, not from upgrades.Length. Crash steps still index
    /// upgrades, so this count must not exceed upgrades.Length + 1.
    /// </summary>
    public int crashArrayLength
    {
        get
        {
            return upgradeCrashLevelCount;
        }
    }
    
    /// <summary>
    /// Returns current crash plus the next row's increaseCrash, or -1 at the top crash level.
    /// </summary>
    public int crashUpgradeValue
    {
        get
        {
            int curIndex = crashCurrentIndex;
            if (curIndex <= crashArrayLength - 2)
            {
                return currentCrash + upgrades[curIndex].increaseCrash;
            }
            else
            {
                return -1;
            }
        }
    }
    
    /// <summary>
    /// Name for the level after the current one, or an empty string once the current level is the
    /// last.
    /// </summary>
    public string crashUpgradeNextName
    {
        get
        {
            int curIndex = crashCurrentIndex + 1;
            
            if (curIndex <= crashArrayLength - 1)
            {
                return i18n.GetString(carClassNameIndex[curIndex]);
            }
            else
            {
                return string.Empty;
            }
        }
    }
    
    /// <summary>
    /// Crash steps are paid with the row's crashExchangeInfo rather than exchangeInfo.
    /// </summary>
    public int crashUpgradeConsume
    {
        get
        {
            int curIndex = crashCurrentIndex;
            
            if (curIndex <= crashArrayLength - 2)
            {
                return upgrades[curIndex].crashExchangeInfo;
            }
            else
            {
                return -1;
            }
        }
    }
    
    /// <summary>
    /// Crash always restarts from 1 here, and level n adds the first n increaseCrash values. For
    /// example, level 2 with increases 1 and 2 gives 4.
    /// </summary>
    public void UpdateCrash()
    {
        currentCrash = 1;

        int curMaxIndex = crashCurrentIndex;
        for (int i = 0; i < curMaxIndex; i++)
        {
            currentCrash += upgrades[i].increaseCrash;
        }
    }

    public bool crashisUpgrade
    {
        get
        {
            return crashCurrentIndex >= crashArrayLength - 1;
        }
    }

    /// <summary>
    /// True only when all four stats are at their top levels. Each of the four checks reads
    /// GameSettings again.
    /// </summary>
    public bool upgradeIsFull
    {
        get
        {
            return maxisUpgrade
                && acceleisUpgrade
                && controlisUpgrade
                && crashisUpgrade;
        }
    }

    /// <summary>
    /// Exchange ids of every step still to buy, grouped as max speed, acceleration, control, then
    /// crash. For example, with 3 rows, max-speed level 1 and the others at the top, the list holds
    /// the exchangeInfo of upgrades[1] and upgrades[2]. It is empty when fully upgraded.
    /// </summary>
    public List<int> GetAllRating
    {
        get
        {
            List<int> ratings = new List<int>();
            for (int i = maxSpeedCurrentIndex; i < upgradeArrayLength - 1; i ++)
            {
                ratings.Add(upgrades[i].exchangeInfo);
                
            }
            for (int i = acceleCurrentIndex; i < acceleArrayLength - 1; i ++)
            {
                ratings.Add(upgrades[i].exchangeInfo);
                
            }
            for (int i = controlCurrentIndex; i < controlArrayLength - 1; i ++)
            {
                ratings.Add(upgrades[i].exchangeInfo);
                
            }
            for (int i = crashCurrentIndex; i < crashArrayLength - 1; i ++)
            {
                ratings.Add(upgrades[i].crashExchangeInfo);
                
            }
            
            return ratings;
        }
    }
    
    /// <summary>
    /// Looks up a BuyInfo for each remaining step in the same order as GetAllRating, then sums
    /// BuyInfoModel.ExchangeCurrency over each entry's currency and value, with third argument 1.
    /// It returns a single BuyInfo with id -1, key T_UPGRADE_FULL, DIA currency and the upgrade
    /// item type. The float total is cast to int, so 12.7 becomes 12.
    /// </summary>
    public BuyInfo GetAllBuyInfo
    {
        get
        {
            List<BuyInfo> buys = new List<BuyInfo>();
            for (int i = maxSpeedCurrentIndex; i < upgradeArrayLength - 1; i ++)
            {
                buys.Add(BuyInfoModel.GetInfo(upgrades[i].exchangeInfo));
            }
            for (int i = acceleCurrentIndex; i < acceleArrayLength - 1; i ++)
            {
                buys.Add(BuyInfoModel.GetInfo(upgrades[i].exchangeInfo));
            }
            for (int i = controlCurrentIndex; i < controlArrayLength - 1; i ++)
            {
                buys.Add(BuyInfoModel.GetInfo(upgrades[i].exchangeInfo));
            }
            for (int i = crashCurrentIndex; i < crashArrayLength - 1; i ++)
            {
                buys.Add(BuyInfoModel.GetInfo(upgrades[i].crashExchangeInfo));
            }
            
            float total = 0;
            foreach (BuyInfo info  in buys)
            {
                total += BuyInfoModel.ExchangeCurrency(info.currency, info.currencyValue, 1);
            }
            
            return new BuyInfo(-1, "T_UPGRADE_FULL", GameData.CurrencyTypeEnum.DIA.ToString(), (int)total, GameData.ItemTypeEnum.upgrade.ToString());
        }
    }

    /// <summary>
    /// Scores the current, upgrade-applied stats; it is recomputed on every read, unlike the two
    /// cached scores below.
    /// </summary>
    public int currentPerformanceValue
    {
        get
        {
            return GameData.GetCarPerformanceScore(this.maxSpeed,
                                                   this.accele,
                                                   this.control,
                                                   this.crash);
        }
    }
    
    /// <summary>
    /// Scores the _oric* base values and caches the result once it is positive.
    /// </summary>
    public int bonusPerformanceValue
    {
        get
        {
            if (bonusPerformance > 0) {}
            else
            {
                bonusPerformance = GameData.GetCarPerformanceScore(this.oricMaxSpeed,
                                                                   this.oricAccele,
                                                                   this.oricControl,
                                                                   this.oricCrash);
            }

            return bonusPerformance;
        }
    }
    
    /// <summary>
    /// Scores the fully upgraded values. Reading it also fills the four per-stat display caches it
    /// depends on.
    /// </summary>
    public int topPerformanceValue
    {
        get
        {
            if (topPerformance > 0) {}
            else
            {
                topPerformance = GameData.GetCarPerformanceScore(this.maxSpeedUpgraded,
                                                                 this.acceleUpgraded,
                                                                 this.controlUpgraded,
                                                                 this.crashUpgraded);
            }
            
            return topPerformance;
        }
    }

    /// <summary>
    /// Builds the prefab path from the uuid; for example, uuid abc gives Prefab/Vehicles/abc.
    /// </summary>
    public string GetResourcePath()
    {
        return "Prefab/Vehicles/" + _uuid;
    }

    public int carId
    {
        get
        {
            return this._carId;
        }
        set
        {
            this._carId = value;
        }
    }

    public string className
    {
        get
        {
            return this._className;
        }
        set
        {
            this._className = value;
        }
    }

    /// <summary>
    /// Derived from the car name, not the class name, so renaming the car changes the image key.
    /// </summary>
    public string carTypeImg
    {
        get
        {
            return carTypeImgPrefix + this._carName;
        }
    }

    public string carName
    {
        get
        {
            return this._carName;
        }
        set
        {
            this._carName = value;
        }
    }

    public string resObjName
    {
        get
        {
            return this._resObjName;
        }
        set
        {
            this._resObjName = value;
        }
    }

    public string uuid
    {
        get
        {
            return this._uuid;
        }
        set
        {
            this._uuid = value;
        }
    }

    public int nameIndex
    {
        get
        {
            return this._nameIndex;
        }
        set
        {
            this._nameIndex = value;
        }
    }

    public float oriMaxSpeed
    {
        get
        {
            return this._oriMaxSpeed;
        }
        set
        {
            this._oriMaxSpeed = value;
        }
    }

    public float oriAccele
    {
        get
        {
            return this._oriAccele;
        }
        set
        {
            this._oriAccele = value;
        }
    }

    public float oriControl
    {
        get
        {
            return this._oriControl;
        }
        set
        {
            this._oriControl = value;
        }
    }

    public float oriBonusSpeed
    {
        get
        {
            return this.bonusSpeed;
        }
        set
        {
            this.bonusSpeed = value;
        }
    }

    public float oriBonusAccele
    {
        get
        {
            return this.bonusAccele;
        }
        set
        {
            this.bonusAccele = value;
        }
    }

    public float oriBonusControl
    {
        get
        {
            return this.bonusControl;
        }
        set
        {
            this.bonusControl = value;
        }
    }

    public float oricMaxSpeed
    {
        get
        {
            return this._oricMaxSpeed;
        }
        set
        {
            this._oricMaxSpeed = value;
        }
    }

    public float oricAccele
    {
        get
        {
            return this._oricAccele;
        }
        set
        {
            this._oricAccele = value;
        }
    }

    public float oricControl
    {
        get
        {
            return this._oricControl;
        }
        set
        {
            this._oricControl = value;
        }
    }

    public int oricCrash
    {
        get
        {
            return this._oricCrash;
        }
        set
        {
            this._oricCrash = value;
        }
    }

    public float carWeight
    {
        get
        {
            return this._carWeight;
        }
        set
        {
            this._carWeight = value;
        }
    }
    
    public bool locked
    {
        get
        {
            return this.isLock;
        }
        set
        {
            this.isLock = value;
        }
    }
    
    public int carExchangeInfo
    {
        get
        {
            return this.exchangeInfo;
        }
        set
        {
            this.exchangeInfo = value;
        }
    }

    // 调用方使用的名称: 与上面已有的值相同
    public int id { get { return this._carId; } }
    /// <summary>
    /// idx, imgId, imgID and img are read-only names for the car id.
    /// </summary>
    public int idx { get { return this._carId; } }
    public int imgId { get { return this._carId; } }
    public int imgID { get { return this._carId; } }
    public int img { get { return this._carId; } }
    public string classes { get { return this._className; } }
    public string miracldLvl { get { return this._className; } }
    /// <summary>
    /// name and the ids below it, down to descirption, return the numeric name index, not the car
    /// name string.
    /// </summary>
    public int name { get { return this._nameIndex; } }
    public int carNameId { get { return this._nameIndex; } }
    public int label { get { return this._nameIndex; } }
    public int buyName { get { return this._nameIndex; } }
    public int titleId { get { return this._nameIndex; } }
    public int nameID { get { return this._nameIndex; } }
    public int descirption { get { return this._nameIndex; } }
    /// <summary>
    /// Icon names use the class name lowered with the invariant culture; for example, class S gives
    /// ico_carClassBig_s. className must not be null.
    /// </summary>
    public string classBigTypeImg { get { return "ico_carClassBig_" + this._className.ToLowerInvariant(); } }
    public string classSmallTypeImg { get { return "ico_carClass_" + this._className.ToLowerInvariant(); } }

    // 引擎参数 (CarInfoData 构造函数中的顺序)
    public float quality { get { return this._oriMaxSpeed; } }
    /// <summary>
    /// Together with quality, these return the constructor's float arguments in order: the raw
    /// maxSpeed, accelerate and control values, then the three bonus values.
    /// </summary>
    public float minTorque { get { return this._oriAccele; } }
    public float maxTorque { get { return this._oriControl; } }
    public float minSpeed { get { return this.bonusSpeed; } }
    public float brake { get { return this.bonusAccele; } }
    public float angleorientation { get { return this.bonusControl; } }
    /// <summary>
    /// level and forceHardnessFront return the current, upgrade-applied acceleration and control,
    /// so they change after UpdateState. forceHardnessEnd is the weight.
    /// </summary>
    public float level { get { return this.currentAccele; } }
    public float forceHardnessFront { get { return this.currentControl; } }
    public float forceHardnessEnd { get { return this._carWeight; } }
    public int distanceBetweenAxles { get { return this.currentCrash; } }
    /// <summary>
    /// A read-write alias of currentAccele: setting it also changes accele, level, nitro and nos
    /// until the next UpdateAccele.
    /// </summary>
    public float acceleration { get { return this.currentAccele; } set { this.currentAccele = value; } }
    /// <summary>
    /// Plain stored values that no other code in this class reads or writes; the copy constructors
    /// do not carry them over.
    /// </summary>
    public float boost { get; set; }
    public int priceLevel { get; set; }

    // 车漆
    public PaintInfo[] paint { get { return spelPaints; } }
    /// <summary>
    /// The setter changes the same selection as currentSelectedPaint, without saving it.
    /// </summary>
    public PaintInfo paintInfo { get { return currentPaint; } set { currentPaint = value; } }
    /// <summary>
    /// paintIndex and assetBundle return the selected PaintInfo object itself, not an index.
    /// </summary>
    public PaintInfo paintIndex { get { return currentPaint; } }
    public PaintInfo assetBundle { get { return currentPaint; } }

    // 锁定与购买
    public bool hidden { get { return this.isLock; } set { this.isLock = value; } }
    public bool needShowGift { get { return this.isLock; } }
    public bool validate { get { return this.isLock; } }
    public bool canTry { get { return this.isLock; } }
    /// <summary>
    /// giftCost and tryBuyId both return the car's exchange value, which is -1 on copies.
    /// </summary>
    public int giftCost { get { return this.exchangeInfo; } }
    public int tryBuyId { get { return this.exchangeInfo; } }
    public int crashLoop { get { return this._oricCrash; } }

    // 性能与升级
    public float speed { get { return currentMaxSpeed; } }
    public float speedKMH { get { return currentMaxSpeed; } }
    public float destroyspeed { get { return currentMaxSpeed; } }
    public float currenthealth { get { return currentControl; } }
    public float nitro { get { return currentAccele; } }
    public float nos { get { return currentAccele; } }
    public float shift { get { return currentControl; } }
    public float stepCount { get { return currentControl; } }
    /// <summary>
    /// grip is the current crash value; bodyType is the crash level count.
    /// </summary>
    public int grip { get { return currentCrash; } }
    public int bodyType { get { return crashArrayLength; } }
    /// <summary>
    /// Returns 1 divided by the number of crash class names, so three entries give about 0.333.
    /// </summary>
    public static float minEffectPercent { get { return 1f / carClassNameIndex.Length; } }
    /// <summary>
    /// These return the current, fully upgraded and base performance scores respectively; the last
    /// two are cached.
    /// </summary>
    public int performanceGrade { get { return currentPerformanceValue; } }
    public int performancePublish { get { return topPerformanceValue; } }
    public int carLimit { get { return bonusPerformanceValue; } }
    /// <summary>
    /// These setters write the same current fields as maxSpeed, accele, control and crash, so
    /// UpdateState overwrites whatever they set.
    /// </summary>
    public float minMaxspeed { get { return currentMaxSpeed; } set { currentMaxSpeed = value; } }
    public float minAccele { get { return currentAccele; } set { currentAccele = value; } }
    public float minControl { get { return currentControl; } set { currentControl = value; } }
    public int maxCrash { get { return currentCrash; } set { currentCrash = value; } }
    /// <summary>
    /// Fully upgraded values; each fills its display cache on first use.
    /// </summary>
    public float maxMaxspeed { get { return maxSpeedUpgraded; } }
    public float maxAccele { get { return acceleUpgraded; } }
    public float maxControl { get { return controlUpgraded; } }
    /// <summary>
    /// Level counts, not top indices: the top index is one less, and for crash the count is
    /// crashArrayLength.
    /// </summary>
    public int maxPerMaxspeed { get { return upgradeArrayLength; } }
    public int maxPerAccele { get { return acceleArrayLength; } }
    public int maxPerControl { get { return controlArrayLength; } }
    public int maxPerCrash { get { return crashArrayLength; } }
    public int upgradeLevelMaxspeedMax { get { return upgradeArrayLength; } }
    public int upgradeLevelAcceleMax { get { return acceleArrayLength; } }
    public int upgradeLevelControlMax { get { return controlArrayLength; } }
    public int upgradeLevelCrushMax { get { return crashArrayLength; } }
    /// <summary>
    /// Saved level indices; each read may clamp and write back through GameSettings.
    /// </summary>
    public int perMaxspeed { get { return maxSpeedCurrentIndex; } }
    public int perAccele { get { return acceleCurrentIndex; } }
    public int perControl { get { return controlCurrentIndex; } }
    public int perCrash { get { return crashCurrentIndex; } }
    /// <summary>
    /// Next-level values, -1 at the top level.
    /// </summary>
    public float extraMaxspeed { get { return maxSpeedUpgradeNextValue; } }
    public float extraAccele { get { return acceleUpgradeNextValue; } }
    public float extraControl { get { return controlUpgradeNextValue; } }
    public string sCrash { get { return crashName; } }
    public string sExtraCrash { get { return crashUpgradeNextName; } }
    /// <summary>
    /// Exchange ids of the next step for each stat, -1 at the top level.
    /// </summary>
    public int dMaxspeed { get { return maxSpeedUpgradeConsume; } }
    public int dAccele { get { return acceleUpgradeConsume; } }
    public int dControl { get { return controlUpgradeConsume; } }
    public int dCrash { get { return crashUpgradeConsume; } }
    /// <summary>
    /// Both build a new combined BuyInfo on every read.
    /// </summary>
    public BuyInfo dAll { get { return GetAllBuyInfo; } }
    public BuyInfo repairValueBuyInfo { get { return GetAllBuyInfo; } }
    /// <summary>
    /// Both report that all four stats are at their top level; isUnlock does not read the lock
    /// flag.
    /// </summary>
    public bool fullUpgrade { get { return upgradeIsFull; } }
    public bool isUnlock { get { return upgradeIsFull; } }
}
