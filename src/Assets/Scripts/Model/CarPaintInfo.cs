/*
 * Holds one car paint's names, map colours and prices, and works out at construction whether it
 * starts locked. The constructor stores its arguments, converts both colour strings once with
 * Utils.String2Color, then calls InitLocked, which depends on the prices already being set. Every
 * other member is a plain get/set property, and setting IsLocked changes only this object; nothing
 * here writes PlayerPrefs.
 */
using UnityEngine;
using System;

public class CarPaintInfo : MetaInfo
{
    // 颜色描述
    private String _paintName0;
    // 汽车型号名
    private String _carName;
    // 内部arthemis 车漆
    private String _arthemisName;
    // 外部arthemis 车漆 
    private String _arthemisName1;
    //地图图片
    private String _mapName0;
    //地图颜色
    private Color _mapColor;
    //地图颜色2
    private Color _mapColor1;

    private int _classId = -1;

    private int _diamond;

    private int _coin;

    private bool _isLocked;

    public CarPaintInfo(String pName0, String pcName, String pName, String pName1, String pMapName0, String pMapColor, String pMapColor1, int classId, int diamond, int coin, int paintDia, int paintCoin)
    {
        this._paintName0 = pName0;
        this._carName = pcName;
        this._arthemisName = pName;
        this._arthemisName1 = pName1;
        this._mapName0 = pMapName0;
        this._mapColor = Utils.String2Color(pMapColor);
        this._mapColor1 = Utils.String2Color(pMapColor1);
        this._classId = classId;
        this._diamond = diamond;
        this._diamond = diamond;
        this._coin = coin;
        this._coin = coin;
        // Must stay last. InitLocked reads _diamond and _coin, which would still be zero if it ran
        // earlier, so every paint would come out unlocked whenever the stored value is 0.
        InitLocked();
    }

    /// <summary>
    /// Every paint reads the same PlayerPrefs key, built from the constant 1, and treats a missing
    /// key as 0. A positive value unlocks, a negative value locks, and 0 locks only priced paints.
    /// For example, R8_2 (diamond 10000) starts locked while R8_1 (all zero) starts unlocked.
    /// </summary>
    private void InitLocked()
    {
        int paintLocked = PlayerPrefs.GetInt(Constant.GetKeyCarPaintLocked(1), 0);

        if (paintLocked > 0)
        {
            _isLocked = false;
        }
        else if (paintLocked == 0)
        {
            if (_diamond > 0 || _coin > 0)
            {
                _isLocked = true;
            }
            else
            {
                _isLocked = false;
            }
        }
        else // paintLocked < 0
        {
            _isLocked = true;
        }

    }

    public String PaintName0
    {
        get { return this._paintName0; }
        set { this._paintName0 = value; }
    }
    public String CarName
    {
        get { return this._carName; }
        set { this._carName = value; }
    }
    public String ArthemisName
    {
        get { return this._arthemisName; }
        set { this._arthemisName = value; }
    }
    public String ArthemisName1
    {
        get { return this._arthemisName1; }
        set { this._arthemisName1 = value; }
    }
    public String MapName0
    {
        get { return this._mapName0; }
        set { this._mapName0 = value; }
    }
    public Color MapColor
    {
        get { return this._mapColor; }
        set { this._mapColor = value; }
    }
    public Color MapColor1
    {
        get { return this._mapColor1; }
        set { this._mapColor1 = value; }
    }
    public bool IsLocked
    {
        get { return this._isLocked; }
        set { this._isLocked = value; }
    }
    public int ClassId
    {
        get { return this._classId; }
        set { this._classId = value; }
    }

}
