public class GameObjectTag
{
}
