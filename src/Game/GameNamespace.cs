// The Game namespace SoundController imports: it holds no type SoundController uses.
namespace Game
{
}
