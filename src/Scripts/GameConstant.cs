public class GameConstant
{
}
