using System.IO;
using UnityEngine;

/// <summary>
/// The start: the component the engine calls. Each step sets one part of the game going, in the
/// order the parts need each other.
/// </summary>
public class GameMain : MonoBehaviour
{
    void Start()
    {
        // Downloaded asset bundles: without a manifest every asset comes from Resources.
        if (File.Exists(AssetUtility.getPersistentManifestPath()))
        {
            ABManifest.load();
        }
        // 1. tables
        // 2. server address, connect, log in
        // 3. player and its managers
        // 4. UI
        Log.trace("main", "game started");
    }
}
