/// <summary>
/// 交通车等级(关卡配置 trafficLevel)对应的车型概率与最大数量; 0级没有交通车
/// </summary>
public class PropCarInfoData
{
    /// <summary>
    /// The array index matches each entry's first argument. Levels 1 to 3 share the same five 0.2
    /// values and differ only in the last argument: 2, 4 and 6.
    /// </summary>
    public static readonly PropCarInfo[] trafficProbabilities = new PropCarInfo[]
    {
        new PropCarInfo(0, 0f, 0f, 0f, 0f, 0f, 0),
        new PropCarInfo(1, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 2),
        new PropCarInfo(2, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 4),
        new PropCarInfo(3, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 6),
    };
}
