using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A single asset-bundle entity.
/// </summary>
public class LoadedBundle {
	/// <summary>
	/// The cache level and module type are derived from the name once here; changing Name
	/// afterwards does not recompute them.
	/// </summary>
	public LoadedBundle(string name) {
		Name = name;
		calcCacheLevel();
	}
	
	/// <summary>
	/// get /set name;
	/// </summary>
	/// <value>The name.</value>
	public string Name {
		get;
		set;
	}

	/// <summary>
	/// Gets or sets the cache level.
	/// </summary>
	public BundleCacheLevel CacheLevel {
		get;
		set;
	}
	
	public enum BundleCacheLevel {
		Asset,
		Scene,
		Always,
	}

	/// <summary>
	/// Gets or sets the type of the module that represents how to load this asset-bundle.
	/// </summary>
	public enum ModuleType {
		/// <summary>
		/// All assets in bundle will be loaded with Unity-LoadAsset.
		/// </summary>
		AssetBundle,
		/// <summary>
		/// All assets in bundle will be loaded with Resource-Load
		/// </summary>
		Resource,
		/// <summary>
		/// Parting of assets will be loaded with Unity-LoadAsset,others will be loaded with Resource-Load;
		/// </summary>
		Mix
	}	

	public ModuleType moduleType = ModuleType.Resource;

	/// <summary>
	/// Load counter..
	/// </summary>
	private int loadCount;
	/// <summary>
	/// The AB.
	/// </summary>
	private AssetBundle assetBundle;
	
	private bool assetCache = true;
	
	/// <summary>
	/// Returns the asset with name.
	/// These cached asset.
	/// </summary>
	private Dictionary<string,UnityEngine.Object> cache = new Dictionary<string, UnityEngine.Object>();
	/// <summary>
	/// Loads the asset.
	/// </summary>
	/// <returns>The asset.</returns>
	/// <param name="assetName">Asset name.</param>
	/// <typeparam name="T">The type parameter.</typeparam>
	public T LoadAsset<T>(string assetName) where T : UnityEngine.Object {
		//Find Cache First..
		UnityEngine.Object cacheInstance = FindCache(assetName);
		// A cached asset is returned even after the bundle is released only if the cache was not
		// cleared; releaseBundle clears it first, so stale objects are never served.
		if(cacheInstance != null) {
			// If the cached object is of another type than T, this returns null rather than
			// loading again.
			return cacheInstance as T;
		}
		if(assetBundle == null) {
			return null;
		}
		T t = assetBundle.LoadAsset<T>(assetName);
		if(t != null && assetCache) {
			// Add throws on a duplicate key, but a name only reaches here after FindCache missed,
			// so each name is added at most once while caching is on.
			cache.Add(assetName,t);
		}
		return t;
	}
	/// <summary>
	/// Finds the cache.
	/// </summary>
	/// <returns>The cache.</returns>
	/// <param name="assetName">Asset name.</param>
	public UnityEngine.Object FindCache(string assetName) {
		UnityEngine.Object obj = null;
		// With caching off, lookups always miss, so every call goes to the bundle.
		if(assetCache && cache.TryGetValue(assetName,out obj)) {
			return obj;
		}
		return null;
	}
	/// <summary>
	/// Confrims the depend.
	/// </summary>
	/// <param name="assetName">Asset name.</param>
	public void confrimDepend(string assetName) {
		Log.cyan("ab","(Depend by " + assetName + ")Load AssetBundle From File->" + Name);
		confirmAssetBundle();
	}

	/// <summary>
	/// Confirms the asset bundle.
	/// </summary>
	public void confirmAssetBundle() {
		// Names absent from the manifest are never loaded; assetBundle stays null and LoadAsset
		// returns null.
		if(!ABManifest.hasBundle(Name)) {
			return;
		}
		if(assetBundle == null) {
			int loadTime = Environment.TickCount;
			string filePath = AssetUtility.getABPath(Name);
			// Loading happens only while no bundle is held, so repeated confirms are cheap and
			// loadCount counts actual file loads, e.g. 3 after load, release, load, release, load.
			assetBundle = AssetBundle.LoadFromFile(filePath);
			loadCount++;
			Log.cyan("ab","Load AssetBundle From File->" + Name + ", Cost Time = "  + (Environment.TickCount - loadTime));
		}
	}
	/// <summary>
	/// Release this asset-bundle.
	/// </summary>
	public void releaseBundle() {
		if(assetBundle == null) {
			return;
		}
		int unloadTime = Environment.TickCount;
		// The cache is cleared before unloading because Unload(true) destroys the loaded assets
		// the cache points at.
		cache.Clear ();
		assetBundle.Unload(true);
		assetBundle = null;
		Log.cyan("ab","Release AssetBundle-> " + Name + ", Cost = " + (Environment.TickCount - unloadTime));

	}
	/// <summary>
	/// Determines whether AssetBundle this instance is null.
	/// </summary>
	/// <returns><c>true</c> if this instance is null; otherwise, <c>false</c>.</returns>
	public bool isNull() {
		return assetBundle == null;
	}
	/// <summary>
	/// Gets the manifest.
	/// </summary>
	/// <returns>The manifest.</returns>
	public AssetBundleManifest getManifest() {
		// Requires the bundle to be loaded; on a null bundle this throws.
		return this.assetBundle.LoadAsset("AssetBundleManifest",typeof(AssetBundleManifest)) as AssetBundleManifest;
	}

	/// <summary>
	/// Traces the out.
	/// Don't use this function on release mode.
	/// </summary>
	public void traceOut() {
		if(assetBundle != null) {
			Log.cyan("ab","LoadedBundle->" + this.Name + ", LoadCount = " + this.loadCount);
		}
	}

	public int assetCacheCount() {
		return cache.Count;
	}
	/// <summary>
	/// Calculates the cache level and the load module from the bundle name.
	/// Unknown bundles keep the asset cache level.
	/// </summary>
	public void calcCacheLevel() {
		// Reset first so names missing from the table end at Asset with caching on and the
		// Resource module.
		this.CacheLevel = BundleCacheLevel.Asset;
		switch(Name) {
		case "fonts":
		case "shaders":
		case "sound_bg":
		case "sound_ui":
		case "sound_skill":
		case "sound_herotalk":
		case "sound_newbie":
		case "sound_battlecommon":
		case "ui_fightui":
			CacheLevel = BundleCacheLevel.Always;
			break;
		case "ui_loadingui":
		case "ui_item":
		case "ui_mainui":
		case "ui_heroicon":
		case "ui_skillicon":
		case "ui_common":
		case "ui_commonbgui":
		case "ui_effects":
		case "ui_settingui":
		case "ui_battleui":
			// These bundles stay loaded but keep no per-asset cache, so each request reloads from
			// the bundle.
			assetCache = false;
			CacheLevel = BundleCacheLevel.Always;
			break;
		case "city":
		case "effects_common_ui":
		case "fighting":
		case "ui_heroui":
		case "ui_pvp":
			CacheLevel = BundleCacheLevel.Scene;
			break;
		case "config_common":
		case "config_localization":
			CacheLevel = BundleCacheLevel.Scene;
			moduleType = ModuleType.AssetBundle;
			break;
		case "config_normallevel":
		case "config_speciallevel":
			CacheLevel = BundleCacheLevel.Always;
			moduleType = ModuleType.AssetBundle;
			break;
		case "heros":
		case "effects_common_skill":
		case "effects_character_skill":
			CacheLevel = BundleCacheLevel.Always;
			moduleType = ModuleType.Mix;
			break;
		case "ui_activity":
		case "ui_aofui":
		case "ui_app":
		case "ui_astral_special":
		case "ui_buy":
		case "ui_bag":
		case "ui_cardui":
		case "ui_chatui":
		case "ui_citytagui":
		case "ui_createcharacter":
		case "ui_dialogue":
		case "ui_dragontreasure":
		case "ui_dungeons":
		case "ui_emailui":
		case "ui_explore":
		case "ui_friendui":
		case "ui_fristrecharge":
		case "ui_guildui":
		case "ui_herotrial":
		case "ui_hint":
		case "ui_infotipui":
		case "ui_kofpvp":
		case "ui_landing":
		case "ui_plunderui":
		case "ui_rankingui":
		case "ui_recyclui":
		case "ui_shop":
		case "ui_signin":
		case "ui_strengthen":
		case "ui_summon":
		case "ui_task":
		case "ui_upgrade":
		case "ui_vip":
		case "ui_worldboss":
			CacheLevel = BundleCacheLevel.Asset;
			break;
		}
		Log.yellow("ab", "AssetBundle " + Name + " CacheLevel = " + CacheLevel);
	}
}
