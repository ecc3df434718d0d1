/*
 * Describes one prop and cannot change after construction. The constructor copies twelve arguments
 * into fields read through get-only properties, with no parsing, defaulting or validation, so
 * nulls and any integer values pass through unchanged.
 */
using UnityEngine;
using System;

public class PropInfo : MetaInfo
{
    private String mName;
    private int mClass;
    private String mHostName;
    private int mLocked;
    private int mItem;
    private String mIcon;
    private String mImage;
    private String mAvatar;
    private int mCoin1;
    private int mCoin2;
    private String mEffectDataId;
    private String mIntro;

    /// <summary>
    /// Arguments are stored by position, so swapping two arguments of the same type, such as coin1
    /// and coin2 or icon and image, compiles silently. Locked stays a raw int with no meaning
    /// applied in this class.
    /// </summary>
    public PropInfo(String name, int _class, String hostName, int locked, int item, String icon, String image, String avatar,
            int coin1, int coin2, String effectDataId, String Intro)
    {
        mName = name;
        mClass = _class;
        mHostName = hostName;
        mLocked = locked;
        mItem = item;
        mIcon = icon;
        mImage = image;
        mAvatar = avatar;
        mCoin1 = coin1;
        mCoin2 = coin2;
        mEffectDataId = effectDataId;
        mIntro = Intro;
    }

    public String Name
    {
        get { return mName; }
    }

    public int Class
    {
        get { return mClass; }
    }

    public String HostName
    {
        get { return mHostName; }
    }

    public int Locked
    {
        get { return mLocked; }
    }

    public int Item
    {
        get { return mItem; }
    }

    public String Icon
    {
        get { return mIcon; }
    }

    public String Image
    {
        get { return mImage; }
    }

    public String Avatar
    {
        get { return mAvatar; }
    }

    public int Coin1
    {
        get { return mCoin1; }
    }

    public int Coin2
    {
        get { return mCoin2; }
    }

    public String EffectDataId
    {
        get { return mEffectDataId; }
    }

    public String Intro
    {
        get { return mIntro; }
    }
}
