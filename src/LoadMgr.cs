using UnityEngine;

/// <summary>
/// Finds an asset by its resource path: from its downloaded bundle when the manifest names the
/// bundle that AssetInfo maps the path to, otherwise from the resources built into the game.
/// </summary>
public static class LoadMgr
{
    public static T load<T>(string path) where T : Object
    {
        AssetInfo info = AssetInfo.getAssetInfoByPath(path);
        if (info != null && info.assetbundleName != null && ABManifest.hasBundle(info.assetbundleName))
        {
            return AssetBundleLoaderMgr.getAssetbundleByName(info.assetbundleName).LoadAsset<T>(info.assetName);
        }
        return Resources.Load<T>(path);
    }

    /// <summary>
    /// The UI prefab (not an instance) named uiName of the UI module ui.
    /// </summary>
    public static GameObject getUiResourceByUiEnemAndUiName(ASSETBUNDLE_UI ui, string uiName)
    {
        return load<GameObject>("UI/" + ui + "/Prefabs/" + uiName);
    }

    /// <summary>
    /// The hero model prefab (not an instance); null for an empty name.
    /// </summary>
    public static GameObject getHeroPrefabByHeroName(string heroName)
    {
        if (string.IsNullOrEmpty(heroName))
            return null;
        return load<GameObject>("heros/" + heroName);
    }
}
