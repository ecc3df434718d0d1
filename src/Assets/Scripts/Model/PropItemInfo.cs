public class PropItemInfo
{
}
