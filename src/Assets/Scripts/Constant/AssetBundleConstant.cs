/// <summary>
/// Holds the resource paths for the car paint and car upgrade view prefabs.
/// </summary>
public class AssetBundleConstant
{
	public const string PREFAB_VIEW__VIEW_CAR_PAINT = "Prefab/View/ViewCarPaint";
	public const string PREFAB_VIEW__VIEW_CAR_UPGRADE = "Prefab/View/ViewCarUpgrade";
}
