public class PropCarInfoData
{
}
