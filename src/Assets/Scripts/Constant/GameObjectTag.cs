/// <summary>
/// Holds three tag strings, each spelled the same as its constant's name.
/// </summary>
public class GameObjectTag
{
	public const string UIRoot = "UIRoot";
	public const string PanelRoot = "PanelRoot";
	public const string ViewGuide = "ViewGuide";
}
