public class TreasureInfoModel
{
}
