/*
 * Logs in as the guest against the stub server, loads the tables and builds the Player from the
 * login reply, then checks that a stage sweep's reply is applied to the player's stamina, gold,
 * experience and loot record. The checks are made relative to the login values, so they hold for
 * whatever starting figures the world data gives.
 */
using System;
using System.IO;
using GameServerStub;
using Protocol;
using xclient;
using Xunit;

public class PlayerTests : IDisposable
{
    readonly GameServer server;
    readonly NetworkSession session = new NetworkSession();
    LoginResp login;

    public PlayerTests()
    {
        server = new GameServer(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "world.json")));
        NetworkSession.instance = session;
        // The tables are loaded before Player.create, which runs after login.
        TableLoader.loadAll();
        Assert.True(session.connect("127.0.0.1", server.start(0)));
        Assert.True(session.waitFor(NetworkMsg.login("guest", (object r, int errCode) => login = (LoginResp)r), 5000));
        Player.create(login);
    }

    public void Dispose()
    {
        session.close();
        server.stop();
        NetworkSession.instance = new NetworkSession();
    }

    [Fact]
    public void ASweepTakesItsStaminaAndLootIntoThePlayer()
    {
        PVEManager pve = Player.getPVEManager();
        pve.tryGetSweepData(10101, 2);
        // tryGetSweepData only queues a request, so the test waits on the last pending message,
        // which is that request.
        Assert.True(session.waitFor(session.queue.pendingMsg.Last.Value, 5000));

        // Two runs at 6 stamina, each giving 600 gold and 30 experience.
        PlayerBaseInfo info = Player.getPlayBaseInfo();
        // 2 runs × 6 stamina = 12 taken, and 2 × 600 = 1200 gold added.
        Assert.Equal(login.staminaPoint - 12, info.staminaPoint);
        Assert.Equal(login.gold + 1200, info.gold);
        Assert.Equal(60, info.exp);
        Assert.Equal(2, pve.getSweepLevel().loot.Count);
        // loot has one entry per run; index 1 is the second run.
        Assert.Equal(600, pve.getSweepLevel().loot[1].gold);
        Assert.Equal((int)RewardTypes.Exp, pve.getSweepLevel().loot[1].dropItems[0].type);

        // A stage not yet cleared with three stars is refused, and nothing changes.
        pve.tryGetSweepData(10103, 1);
        Assert.True(session.waitFor(session.queue.pendingMsg.Last.Value, 5000));
        Assert.Equal(login.staminaPoint - 12, info.staminaPoint);
    }
}
