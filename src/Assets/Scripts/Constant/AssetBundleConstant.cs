public class AssetBundleConstant
{
}
