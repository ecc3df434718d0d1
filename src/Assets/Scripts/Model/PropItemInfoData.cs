/// <summary>
/// 关卡配置 propButton 对应的道具概率; 0 表示没有道具
/// </summary>
public class PropItemInfoData
{
    public static readonly PropItemInfo[] PropertyChance = new PropItemInfo[]
    {
        new PropItemInfo(0f, 0f, 0f, 0f),
        new PropItemInfo(0.25f, 0.25f, 0.25f, 0.25f),
    };
}
