using System.IO;
using UnityEngine;

/// <summary>
/// Where downloaded asset bundles live: each bundle under its own name beside the manifest that
/// lists them, in the persistent data folder.
/// </summary>
public class AssetUtility
{
    public static string getABPath(string bundleName)
    {
        return Path.Combine(Application.persistentDataPath, bundleName);
    }

    public static string getPersistentManifestPath()
    {
        return Path.Combine(Application.persistentDataPath, "manifest.json");
    }
}
