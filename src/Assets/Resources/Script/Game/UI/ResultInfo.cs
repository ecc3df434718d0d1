public class ResultInfo
{
}
