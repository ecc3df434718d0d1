// The WMCar_Define namespace RaceManager imports: it holds no type RaceManager uses.
namespace WMCar_Define
{
}
