public class PropItemInfoData
{
}
