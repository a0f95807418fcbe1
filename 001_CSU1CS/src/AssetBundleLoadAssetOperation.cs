/// <summary>
/// An asset load from a bundle as the pool follows it (BundleReqLifeChange).
/// </summary>
public abstract class AssetBundleLoadAssetOperation : BaseABAsyncLoadAssetOperation
{
}
