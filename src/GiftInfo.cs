/*
 * Holds one gift pack, built from a flat row of optional text ids, up to five item name/id pairs,
 * a buy info id and a price. The main constructor turns that row into an item list, resolves
 * localized strings through i18n, the purchase record through BuyInfoModel, a car to unlock
 * through CarInfoModel, and the owned state through GameSettings. ContainsItem and GetItemByType
 * check the gift name first and then scan the item list. The later properties are aliases that
 * read the same fields, so a value set through one shows through its alias.
 */
using System;
using System.Collections.Generic;

public class GiftInfo
{
    /// <summary>
    /// Member names are matched as strings against giftName through ToString, so renaming a member
    /// changes which gifts match.
    /// </summary>
    public enum TypeEnum
    {
        itempack,
        firstpay,
        beginner,
        advanced,
        n2o,
        dash,
        magnet,
        drift,
        testcar,
        superpack
    }

    private int _giftId;
    private string _giftName;
    private int _titleTextId;
    private int _descTextId;
    private int _priceTextId;
    private List<GiftItemInfo> _giftItemInfoList;
    private int _buyInfoId;
    private BuyInfo _buyInfo;
    private string _labelText;
    private string _pricePrefix;
    private string _priceName;
    private int? _addUnlockCar;
    private bool _isItemGot;
    private int _price;
    private bool _isSuperPack;

    /// <summary>
    /// Leaves every field at its default: ids are 0 rather than -1, the item list is null and no
    /// lookups run.
    /// </summary>
    public GiftInfo()
    {
    }

    public GiftInfo(int giftId, string giftName, int? titleTextId, int? descTextId, int? priceTextId,
                    string itemOneName, int? itemOneId, string itemTwoName, int? itemTwoId, string itemThreeName, int? itemThreeId,
                    string itemFourName, int? itemFourId, string itemFiveName, int? itemFiveId, int? buyInfoId, int price)
    {
        this._giftId = giftId;
        this._giftName = giftName;
        // A missing text id is stored as -1, while the matching display string below falls back to
        // the empty string.
        this._titleTextId = titleTextId == null ? -1 : (int)titleTextId;
        this._descTextId = descTextId == null ? -1 : (int)descTextId;
        this._priceTextId = priceTextId == null ? -1 : (int)priceTextId;

        // Only pairs with a non-empty name and a non-null id are added, in slot order, so the list
        // holds zero to five entries and its indexes need not match slot numbers.
        this._giftItemInfoList = new List<GiftItemInfo>();

        if (!string.IsNullOrEmpty(itemOneName) && itemOneId != null)
        {
            this._giftItemInfoList.Add(new GiftItemInfo((string)itemOneName, (int)itemOneId));
        }
        if (!string.IsNullOrEmpty(itemTwoName) && itemTwoId != null)
        {
            this._giftItemInfoList.Add(new GiftItemInfo((string)itemTwoName, (int)itemTwoId));
        }
        if (!string.IsNullOrEmpty(itemThreeName) && itemThreeId != null)
        {
            this._giftItemInfoList.Add(new GiftItemInfo((string)itemThreeName, (int)itemThreeId));
        }
        if (!string.IsNullOrEmpty(itemFourName) && itemFourId != null)
        {
            this._giftItemInfoList.Add(new GiftItemInfo((string)itemFourName, (int)itemFourId));
        }
        if (!string.IsNullOrEmpty(itemFiveName) && itemFiveId != null)
        {
            this._giftItemInfoList.Add(new GiftItemInfo((string)itemFiveName, (int)itemFiveId));
        }
        this._buyInfoId = buyInfoId == null ? -1 : (int)buyInfoId;

        this._price = price;

        List<CarInfo> carInfoList = null;

        // The first slot whose name equals the car item type wins and later slots are not checked;
        // slots one to three are compared directly, while four and five are first tested for null
        // or empty.
        if (itemOneName.Equals(GameData.ItemTypeEnum.car.ToString()))
        {
            carInfoList = CarInfoModel.GetCarInfoListByItemId((int)itemOneId);
        }
        else if (itemTwoName.Equals(GameData.ItemTypeEnum.car.ToString()))
        {
            carInfoList = CarInfoModel.GetCarInfoListByItemId((int)itemTwoId);
        }
        else if (itemThreeName.Equals(GameData.ItemTypeEnum.car.ToString()))
        {
            carInfoList = CarInfoModel.GetCarInfoListByItemId((int)itemThreeId);
        }
        else if (!string.IsNullOrEmpty(itemFourName) && itemFourName.Equals(GameData.ItemTypeEnum.car.ToString()))
        {
            carInfoList = CarInfoModel.GetCarInfoListByItemId((int)itemFourId);
        }
        else if (!string.IsNullOrEmpty(itemFiveName) && itemFiveName.Equals(GameData.ItemTypeEnum.car.ToString()))
        {
            carInfoList = CarInfoModel.GetCarInfoListByItemId((int)itemFiveId);
        }

        // Of the cars returned for that item id, only the first one's carId becomes addUnlockCar;
        // with no car slot or an empty result it stays null.
        if (carInfoList != null && carInfoList.Count > 0)
        {
            _addUnlockCar = carInfoList[0].carId;
        }

        _buyInfo = BuyInfoModel.GetInfo(this._buyInfoId);

        this._labelText = titleTextId == null ? string.Empty : i18n.GetString((int)titleTextId);
        // Uses labelText as the format argument, so the title must be resolved on the line above
        // before this runs.
        this._pricePrefix = descTextId == null ? string.Empty : string.Format(i18n.GetString((int)descTextId), labelText);
        this._priceName = priceTextId == null ? string.Empty : i18n.GetString((int)priceTextId);

        // Receives this object with its name, ids, item list and texts already set.
        this._isItemGot = GameSettings.GetGiftGot(this);

        // The flag is true for exactly the n2o, dash and magnet names; it only changes what
        // isItemGot reports.
        if (this._giftName.Equals(GiftInfo.TypeEnum.n2o.ToString()) ||
            this._giftName.Equals(GiftInfo.TypeEnum.dash.ToString()) ||
            this._giftName.Equals(GiftInfo.TypeEnum.magnet.ToString())
           )
        {
            _isSuperPack = true;
        }
        else
        {
            _isSuperPack = false;
        }
    }

    /// <summary>
    /// Matches only when giftName equals name; an item's itemId is then read as a bit mask. For
    /// example, with a stored itemId of 5 (binary 101), querying itemId 2 tests 1 &lt;&lt; 2 = 4,
    /// and 5 &amp; 4 = 4 gives true, while querying itemId 1 tests 2, and 5 &amp; 2 = 0 gives
    /// false.
    /// </summary>
    public bool ContainsItem(string name, string itemName, int itemId)
    {
        if (this._giftName.Equals(name))
        {
            foreach (GiftItemInfo giftItemInfo in _giftItemInfoList)
            {
                if (giftItemInfo.itemName.Equals(itemName) && ((int)(giftItemInfo.itemId & (1 << itemId))) > 0)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the first item of that type in list order, or null when the gift name differs or no
    /// item matches.
    /// </summary>
    public GiftItemInfo GetItemByType(string name, string itemName)
    {
        if (this._giftName.Equals(name))
        {
            foreach (GiftItemInfo giftItemInfo in _giftItemInfoList)
            {
                if (giftItemInfo.itemName.Equals(itemName))
                {
                    return giftItemInfo;
                }
            }
        }
        return null;
    }

    public BuyInfo buyInfo
    {
        get { return this._buyInfo; }
    }

    public string labelText
    {
        get { return this._labelText; }
    }

    public string pricePrefix
    {
        get { return this._pricePrefix; }
    }

    public string priceName
    {
        get { return this._priceName; }
    }

    public int? addUnlockCar
    {
        get { return this._addUnlockCar; }
    }

    /// <summary>
    /// For the three flagged names this reports false whatever was stored or later set, while the
    /// setter still stores the value.
    /// </summary>
    public bool isItemGot
    {
        get
        {
            if (_isSuperPack)
            {
                return false;
            }
            return this._isItemGot;
        }
        set { this._isItemGot = value; }
    }

    public int price
    {
        get { return this._price; }
        set { this._price = value; }
    }

    public int giftId
    {
        get { return this._giftId; }
        set { this._giftId = value; }
    }

    public string giftName
    {
        get { return this._giftName; }
        set { this._giftName = value; }
    }

    public int titleTextId
    {
        get { return this._titleTextId; }
        set { this._titleTextId = value; }
    }

    public int descTextId
    {
        get { return this._descTextId; }
        set { this._descTextId = value; }
    }

    public int priceTextId
    {
        get { return this._priceTextId; }
        set { this._priceTextId = value; }
    }

    public List<GiftItemInfo> giftItemInfoList
    {
        get { return this._giftItemInfoList; }
    }

    public int buyInfoId
    {
        get { return this._buyInfoId; }
    }

    /// <summary>
    /// These aliases read the same fields as the properties above, and got writes through
    /// isItemGot, so both share one stored flag.
    /// </summary>
    public string title { get { return this._labelText; } }
    public string description { get { return this._pricePrefix; } }
    public string priceAmount { get { return this._priceName; } }
    public string type { get { return this._giftName; } }
    public BuyInfo priceInfo { get { return this._buyInfo; } }
    public int valueAmount { get { return this._price; } }
    public List<GiftItemInfo> rewardList { get { return this._giftItemInfoList; } }
    public int? carInfoID { get { return this._addUnlockCar; } }
    public bool got { get { return this.isItemGot; } set { this.isItemGot = value; } }
    /// <summary>
    /// ending, isVisitedInAndroid and _isBought all report isItemGot, so the flagged-name rule
    /// applies to them too.
    /// </summary>
    public bool ending { get { return this.isItemGot; } }
    public bool isVisitedInAndroid { get { return this.isItemGot; } }
    public bool _isBought { get { return this.isItemGot; } }
}
