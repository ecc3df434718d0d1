/// <summary>
/// Mutable pair of a name string and an integer; itemType and itemValue are read-only aliases that
/// return the same fields as itemName and itemId.
/// </summary>
public class GiftItemInfo
{
    private string _itemName;
    private int _itemId;

    public GiftItemInfo()
    {
    }

    public GiftItemInfo(string itemName, int itemId)
    {
        this._itemName = itemName;
        this._itemId = itemId;
    }

    public string itemName
    {
        get { return this._itemName; }
        set { this._itemName = value; }
    }

    public int itemId
    {
        get { return this._itemId; }
        set { this._itemId = value; }
    }

    public string itemType { get { return this._itemName; } }
    public int itemValue { get { return this._itemId; } }
}
