public class PlayerInfoModel
{
}
