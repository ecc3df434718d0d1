/// <summary>
/// Stores an id, five floats and one int, each behind a read-write property. The seven-argument
/// constructor assigns through those setters, and the parameterless one leaves every value zero.
/// Posibility_0 to Posibility_4 and maxCount are read-only second names for the same five floats
/// and the int, in constructor order, so the same object serves both naming schemes. Writing
/// SpeedAcc, for example, also changes what Posibility_0 returns, and writing CarTrust changes
/// maxCount.
/// </summary>
public class PropCarInfo
{
    private int mId;
    private float mSpeedAcc;// 加速
    private float mSpeedMax;// 最大速度
    private float mSpeedHold;// 保持速度
    private float mHandleAcc;// 操控提高
    private float mAttenuationPercent; // 降解系数
    private int mCarTrust;   //载重


    public PropCarInfo()
    {

    }

    public PropCarInfo(int Id, float SpeedAcc, float SpeedMax, float SpeedHold, float HandleAcc, float Attenuation,int carTrust)
    {
        this.Id = Id;
        this.SpeedAcc = SpeedAcc;
        this.SpeedMax = SpeedMax;
        this.SpeedHold = SpeedHold;
        this.HandleAcc = HandleAcc;
        this.AtteunationPercent = Attenuation;
        this.CarTrust = carTrust;
    }

    public int Id
    {
        get
        {
            return mId;
        }
        set
        {
            mId = value;
        }
    }

    public float SpeedAcc
    {
        get
        {
            return mSpeedAcc;
        }
        set
        {
            mSpeedAcc = value;
        }
    }

    public float SpeedMax
    {
        get
        {
            return mSpeedMax;
        }
        set
        {
            mSpeedMax = value;
        }
    }

    public float SpeedHold
    {
        get
        {
            return mSpeedHold;
        }
        set
        {
            mSpeedHold = value;
        }
    }

    public float HandleAcc
    {
        get
        {
            return mHandleAcc;
        }
        set
        {
            mHandleAcc = value;
        }
    }

    public float AtteunationPercent
    {
        get
        {
            return mAttenuationPercent;
        }
        set
        {
            mAttenuationPercent = value;
        }
    }

    public int CarTrust
    {
        get
        {
            return this.mCarTrust;
        }
        set
        {
            this.mCarTrust = value;
        }
    }

    // 交通车: 五种车型各自的出现概率与同时出现的最大数量
    public float Posibility_0 { get { return mSpeedAcc; } }
    public float Posibility_1 { get { return mSpeedMax; } }
    public float Posibility_2 { get { return mSpeedHold; } }
    public float Posibility_3 { get { return mHandleAcc; } }
    public float Posibility_4 { get { return mAttenuationPercent; } }
    public int maxCount { get { return mCarTrust; } }
}
