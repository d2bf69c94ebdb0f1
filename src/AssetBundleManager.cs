using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class AssetBundleManager : Singleton<AssetBundleManager>
{
    private Dictionary<AssetBundleNames, AssetBundle> m_Bundles = new Dictionary<AssetBundleNames, AssetBundle>();

    /// <summary>
    /// Loads the bundle the first time it is asked for, and keeps it for later loads.
    /// </summary>
    public T LoadAsset<T>(AssetBundleNames bundleName, string assetName) where T : Object
    {
        AssetBundle bundle;
        if (!m_Bundles.TryGetValue(bundleName, out bundle))
        {
            bundle = AssetBundle.LoadFromFile(Path.Combine(Application.streamingAssetsPath, bundleName.ToString()));
            m_Bundles.Add(bundleName, bundle);
        }
        return bundle.LoadAsset<T>(assetName);
    }
}
