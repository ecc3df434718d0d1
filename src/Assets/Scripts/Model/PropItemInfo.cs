/// <summary>
/// 赛道道具的出现概率: 氮气, 加速, 隐身, 磁场
/// </summary>
public class PropItemInfo
{
    /// <summary>
    /// In the shown table, the four chances of an entry add up to 0 or to 1.
    /// </summary>
    public float nitro;
    public float speedup;
    public float showup;
    public float fieldpot;

    public PropItemInfo(float nitro, float speedup, float showup, float fieldpot)
    {
        this.nitro = nitro;
        this.speedup = speedup;
        this.showup = showup;
        this.fieldpot = fieldpot;
    }
}
