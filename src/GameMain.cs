using System;
using System.IO;
using Protocol;
using UnityEngine;
using xclient;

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
        // UI: the window system under the UI root; the loading view stays on top while the start loads.
        UIManager.create();

        // 1. tables
        TableLoader.loadAll();
        // 2. server address, connect, log in
        login();
        // 3. player and its managers: base data from the login reply; online, the campaign progress,
        // then the other managers' server pushes and first requests
        Player.create(loginData);
        if (loginData != null)
        {
            Player.getPVEManager().tryGetPVEData();
            startManagers();
        }
        // 4. the city and, over it, the main view; then the loading view closes.
        CityManager.create();
        UIManager.inst.openMainView();

        Log.trace("main", "game started");
    }

    void Update()
    {
        NetworkSession.instance.update();
        TimeCount.Instance.update(Time.unscaledDeltaTime);
    }

    // --- 3. Managers: friend pushes, quest badges and push, summon badges, the raids and world boss pushes, then each one's data ---
    public static void startManagers()
    {
        FriendManager friend = Player.getFriendManager();
        friend.AddFriendUpdate();
        friend.RemoveFriendUpdate();
        friend.FriendInvitePost();
        friend.tryGetFriendData();

        TaskManager task = Player.getTaskManager();
        task.getTaskData();
        task.tryGetTaskData();
        task.tryGetTaskPointFlag();

        SummonManager summon = Player.getSummonManager();
        summon.registerBaseRedDot();
        summon.GetSummonData();

        Player.getPlunderManager().registerRobbedPost();
        Player.getWorldBossManager().registerWorldBossPost();
        Player.getSignManager().trySignInFo();
        Player.getResourcesBackManager().tryGetAccumulatedResInfo();
        Player.getExploreManager().tryGetExploreData();
    }

    // --- 2. Network: the server from the setting, connect, log in (waits for the reply; offline without one) ---
    public const int LoginTimeoutMs = 5000;
    // The player's base data from the login reply; null while offline.
    public LoginResp loginData;

    void login()
    {
        ServerList.load();
        Uri address = new Uri(NetAddress.urlTransfer(ServerList.selectServer.hostAddress));
        if (!NetworkSession.instance.connect(address.Host, address.Port))
        {
            Log.yellow("net", "no server reachable at " + address.Authority + ": running offline");
            return;
        }
        ServerList.selectplatform = LocalStorage.lastLoginplatformId != "" ? LocalStorage.lastLoginplatformId : "guest";
        Request request = NetworkMsg.login(ServerList.selectplatform, (object resp, int errCode) =>
        {
            if (errCode != Errors.OK)
            {
                Log.error("net", "login as " + ServerList.selectplatform + " failed, errCode " + errCode);
                return;
            }
            loginData = (LoginResp)resp;
            Log.trace("net", "logged in to " + ServerList.selectServer.serverName + " as " + loginData.name + ", level " + loginData.lv);
        });
        if (!NetworkSession.instance.waitFor(request, LoginTimeoutMs))
        {
            Log.yellow("net", "no login reply from " + address.Authority + " in " + LoginTimeoutMs + " ms: running offline");
            NetworkSession.instance.close();
        }
    }
}
