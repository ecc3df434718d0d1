public class TreasureInfo
{
}
