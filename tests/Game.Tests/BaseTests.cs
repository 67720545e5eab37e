using System;
using System.Collections.Generic;
using System.IO;
using BehaviorLibrary.Components.Decorators;
using UnityEngine;
using Xunit;

public class BehaviorTreeTests
{
    [Fact]
    public void TreeTicksThroughSelectorSequenceCounterAndCoroutine()
    {
        bool enemyNear = false;
        int hits = 0, patrols = 0;
        Func<IEnumerator<BTCode>> attack = () => Swing(() => hits++);
        var tree = new Behavior(Selector.of(
            Sequence.of(Conditional.of(() => enemyNear), CoroutineAction.of(attack)),
            new Counter(1, StateAction.of(() => { patrols++; return BTCode.Success; }))));

        // No enemy: the counter waits one tick, then patrols; the selector resumes at it.
        Assert.Equal(BTCode.Running, tree.Behave());
        Assert.Equal(BTCode.Success, tree.Behave());
        Assert.Equal(1, patrols);
        // An enemy starts the attack; the sequence resumes at the running swing, not the test.
        enemyNear = true;
        Assert.Equal(BTCode.Running, tree.Behave());
        enemyNear = false;
        Assert.Equal(BTCode.Success, tree.Behave());
        Assert.Equal(1, hits);
        Assert.Equal(BTCode.Running, tree.Behave());
        Assert.Equal(1, patrols);
    }

    static IEnumerator<BTCode> Swing(Action hit)
    {
        yield return BTCode.Running;
        hit();
        yield return BTCode.Success;
    }

    [Fact]
    public void ErrorsAndRunningFollowTheirCompositeRules()
    {
        int fallbacks = 0;
        Func<BTCode> fallback = () => { fallbacks++; return BTCode.Success; };
        var throwing = new Behavior(Selector.of(
            BehaviorAction.of(() => throw new InvalidOperationException("broken")),
            BehaviorAction.of(fallback)));
        Assert.Equal(BTCode.Success, throwing.Behave());
        Assert.Equal(1, fallbacks);

        // Error is passed up by the selector without trying the rest; the root reports it as Running.
        var erring = new Behavior(Selector.of(BehaviorAction.of(() => BTCode.Error), BehaviorAction.of(fallback)));
        Assert.Equal(BTCode.Running, erring.Behave());
        Assert.Equal(1, fallbacks);
        // A partial sequence ends on an erring child as on a failing one (within the tick, not spinning on it).
        var partial = new BehaviorLibrary.Components.Composites.PartialSequence(BehaviorAction.of(() => BTCode.Error));
        System.Threading.Tasks.Task<BTCode> tick = System.Threading.Tasks.Task.Run(() => partial.Behave());
        Assert.True(tick.Wait(2000));
        Assert.Equal(BTCode.Failure, tick.Result);
        // A condition over Not and And: a running child counts as failure in And.
        Assert.Equal(BTCode.Success, Not.of(And.of(Conditional.of(() => true), StateAction.of(() => BTCode.Running))).Behave());
    }
}

public class AssetBundlePathTests : IDisposable
{
    readonly string savedDataPath = EngineLoop.dataPath;
    readonly string root = Path.Combine(Path.GetTempPath(), "bundles-" + Guid.NewGuid().ToString("N"));

    public AssetBundlePathTests()
    {
        EngineLoop.dataPath = root;
        Directory.CreateDirectory(Application.persistentDataPath);
    }

    public void Dispose()
    {
        AssetBundleLoaderMgr.cleanAllBundle();
        write(AssetUtility.getPersistentManifestPath(), "{}");
        ABManifest.load();
        EngineLoop.dataPath = savedDataPath;
        Directory.Delete(root, true);
    }

    static void write(string file, string text)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, text);
    }

    [Fact]
    public void LevelLoadsFromItsBundleAfterTheBundleItDependsOn()
    {
        write(AssetUtility.getPersistentManifestPath(), "{\"config_normallevel\":[\"config_common\"],\"config_common\":[]}");
        write(Path.Combine(AssetUtility.getABPath("config_common"), "battle.xml"), "<root/>");
        write(Path.Combine(AssetUtility.getABPath("config_normallevel"), "10001.xml"), "<root id=\"10001\"/>");
        ABManifest.load();

        AssetInfo info = AssetInfo.getAssetInfoByPath("config/Normallevel/10001");
        Assert.Equal("config_normallevel", info.assetbundleName);
        Assert.Equal("10001", info.assetName);
        Assert.Equal("ui_mainui", AssetInfo.getAssetInfoByPath("UI/MainUI/Prefabs/MainView").assetbundleName);
        LoadedBundle level = AssetBundleLoaderMgr.getAssetbundleByName(info.assetbundleName);
        TextAsset text = level.LoadAsset<TextAsset>(info.assetName);
        Assert.Equal("<root id=\"10001\"/>", text.text);
        Assert.Same(text, AssetBundleLoaderMgr.checkAssetCache("Config_Normallevel", "10001"));

        // The dependency was opened with the level: it stays open though its folder is gone now.
        Directory.Delete(AssetUtility.getABPath("config_common"), true);
        LoadedBundle common = AssetBundleLoaderMgr.getAssetbundleByName("config_common");
        Assert.False(common.isNull());
        // Leaving a scene closes the common tables and keeps the level data; cleaning all closes both.
        AssetBundleLoaderMgr.cleanSceneLevelBundle();
        Assert.True(common.isNull());
        Assert.False(level.isNull());
        AssetBundleLoaderMgr.cleanAllBundle();
        Assert.True(level.isNull());
    }
}
