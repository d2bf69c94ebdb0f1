/// <summary>
/// Each is the folder of that name under StreamingAssets.
/// </summary>
public enum AssetBundleNames
{
    gamedatas,
    textures
}
