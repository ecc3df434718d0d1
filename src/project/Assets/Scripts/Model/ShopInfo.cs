/// <summary>
/// Holds one shop entry: its id, the type name used to group entries, localized text ids, an icon
/// sprite name and the BuyInfo that defines its price and contents. The BuyInfo is looked up once
/// in the constructor through BuyInfoModel.GetInfo, and buyInfoId, priceInfo, currency and BuyInfo
/// all read that same object. productName and buyName both return the name text id.
/// </summary>
public class ShopInfo
{
    public enum TypeEnum
    {
        diamond, exchange, carpack, item
    };

    private int _idOfShop;
    private string type;
    private int idNameText;
    private int constValue;
    private int idValueText;
    private string icon;
    private BuyInfo globalBuyInfo;

    /// <summary>
    /// This runs for every entry when ShopInfoData's static table is first built, so BuyInfoModel
    /// must be able to answer at that point.
    /// </summary>
    public ShopInfo(int idOfShop, string type, int idNameText, int constValue, int idValueText, string icon, int idOfBuyInfo, int idAsync)
    {
        _idOfShop = idOfShop;
        this.type = type;
        this.idNameText = idNameText;
        this.constValue = constValue;
        this.idValueText = idValueText;
        this.icon = icon;
        globalBuyInfo = BuyInfoModel.GetInfo(idOfBuyInfo);
    }

    public int buyInfoId { get { return globalBuyInfo.buyId; } }

    public int productName { get { return idNameText; } }

    public int buyName { get { return idNameText; } }

    public BuyInfo priceInfo { get { return globalBuyInfo; } }

    /// <summary>
    /// 补足货币时购买所用的物品信息
    /// </summary>
    public BuyInfo currency { get { return globalBuyInfo; } }

    public BuyInfo BuyInfo
    {
        get
        {
            return globalBuyInfo;
        }
    }

    /// <summary>
    /// This is the key that ShopInfoModel.GetShopInfo(int) and GetShopInfoIndex compare on.
    /// </summary>
    public int IdOfShop
    {
        get
        {
            return _idOfShop;
        }

        set
        {
            _idOfShop = value;
        }
    }

    /// <summary>
    /// ShopInfoModel groups entries by the Type of each group's first entry and caches the group on
    /// first lookup, so changing Type later does not move an entry between cached groups.
    /// </summary>
    public string Type
    {
        get
        {
            return type;
        }

        set
        {
            type = value;
        }
    }

    public int IdNameText
    {
        get
        {
            return idNameText;
        }

        set
        {
            idNameText = value;
        }
    }

    public int ConstValue
    {
        get
        {
            return constValue;
        }

        set
        {
            constValue = value;
        }
    }

    public int IdValueText
    {
        get
        {
            return idValueText;
        }

        set
        {
            idValueText = value;
        }
    }

    public string Icon
    {
        get
        {
            return icon;
        }

        set
        {
            icon = value;
        }
    }
}
