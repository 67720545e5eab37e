/*
 * Tests the client's network layer against an in-process GameServer stub fed the world.json
 * shipped beside the test assembly and bound to a loopback port. Each test gets its own server and
 * NetworkSession, and that session is installed as NetworkSession.instance so requests built
 * through NetworkMsg travel on it. The login helper connects and blocks on the login reply, and
 * wait blocks on any request. Dispose closes both ends and installs a fresh session. The tests
 * cover the startup path through GameMain, routing replies by request id, error codes, push
 * handlers, lost and restored connections, and data handled offline.
 */
using System;
using System.IO;
using GameServerStub;
using Protocol;
using UnityEngine;
using xclient;
using Xunit;

/// <summary>
/// xUnit builds a new instance for every test, so each test runs against its own server and
/// session, and Dispose runs after each one.
/// </summary>
public class NetworkTests : IDisposable
{
    internal readonly GameServer server;
    /// <summary>
    /// The port the stub reported from start(0); the startup test writes it into the server list,
    /// and the reconnect test starts the server on it again.
    /// </summary>
    internal readonly int port;
    internal readonly NetworkSession session = new NetworkSession();

    /// <summary>
    /// The constructor xUnit calls; it loads the shipped world data.
    /// </summary>
    public NetworkTests() : this(worldText())
    {
    }

    // A stand-in server on a loopback port over the world data given, and the session to it.
    internal NetworkTests(string world)
    {
        server = new GameServer(world);
        port = server.start(0);
        // NetworkMsg requests and GameMain go through this static, so it must point at this test's
        // session before any request is built.
        NetworkSession.instance = session;
    }

    internal static string worldText()
    {
        // This same file feeds the server and supplies the expected values in the startup test, so
        // the two always agree.
        return File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "world.json"));
    }

    public void Dispose()
    {
        // The client closes before the server stops, and a new session replaces the static so the
        // next test does not pick up this closed one.
        session.close();
        server.stop();
        NetworkSession.instance = new NetworkSession();
    }

    internal void wait(Request request)
    {
        // 5000 is the timeout in milliseconds handed to waitFor; a false return fails the test.
        Assert.True(session.waitFor(request, 5000));
    }

    internal LoginResp login(string platformId = "guest")
    {
        Assert.True(session.connect("127.0.0.1", port));
        LoginResp resp = null;
        // The handler fails on any error code and captures the reply; resp is set by the time wait
        // returns.
        wait(NetworkMsg.login(platformId, (object r, int errCode) => { Assert.Equal(Errors.OK, errCode); resp = (LoginResp)r; }));
        return resp;
    }

    [Fact]
    public void TheStartConnectsAndLogsInAsThePlayerOfTheServersData()
    {
        // The shipped data, with the server setting pointing at this test's server.
        string data = Path.Combine(Path.GetTempPath(), "net-" + Guid.NewGuid().ToString("N"));
        // Every file under Resources is copied, and its path relative to the base directory keeps
        // the "Resources/..." prefix, so the copy has the same layout as the shipped data.
        foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), "*", SearchOption.AllDirectories))
        {
            string to = Path.Combine(data, Path.GetRelativePath(AppContext.BaseDirectory, file));
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.Copy(file, to);
        }
        string setting = Path.Combine(data, "Resources", "serverlist.xml");
        File.WriteAllText(setting, File.ReadAllText(setting).Replace("127.0.0.1:7100", "127.0.0.1:" + port));
        string dataPath = EngineLoop.dataPath;
        // The original path is restored in finally, whether or not an assertion fails.
        EngineLoop.dataPath = data;
        try
        {
            GameMain main = new GameObject("GameMain").AddComponent<GameMain>();
            // A single frame is enough for GameMain to connect and log in, as the assertions below
            // check.
            EngineLoop.Frame();

            PlayerData guest = WorldData.parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "world.json"))).players.Find(p => p.platformId == "guest");
            Assert.Equal(guest.name, main.loginData.name);
            Assert.Equal(guest.level, main.loginData.lv);
            Assert.True(NetworkSession.instance.connected);

            // The player: base data from the login reply, then the campaign progress it asks for.
            Assert.Equal(guest.userId, Player.getPlayBaseInfo().userId);
            Assert.Equal(guest.stamina, Player.getPlayBaseInfo().staminaPoint);
            // Campaign progress comes from a later request, so frames are pumped until it arrives,
            // for at most 1000 frames with a 1 ms sleep each; if it never arrives, the asserts
            // below fail.
            for (int i = 0; i < 1000 && !Player.getPVEManager().bGetInitData; i++)
            {
                EngineLoop.Frame();
                System.Threading.Thread.Sleep(1);
            }
            // Per the world data, 10103 was cleared with two stars, so 10104 is open and 10105 is
            // still locked.
            Assert.Equal(2, Player.getPVEManager().getLevelInfo(10103).star);
            Assert.True(Player.getPVEManager().islLevelOpen(10104));
            Assert.False(Player.getPVEManager().islLevelOpen(10105));
        }
        finally
        {
            EngineLoop.dataPath = dataPath;
            // Reset clears the engine state that GameMain left, and the temporary copy is then
            // removed recursively.
            EngineLoop.Reset();
            Directory.Delete(data, true);
        }
    }

    [Fact]
    public void RepliesReachTheirOwnHandlersByRequestId()
    {
        login();
        object friends = null, sign = null, search = null;
        Request first = NetworkMsg.getFriendData((object r, int errCode) => friends = r);
        Request second = NetworkMsg.signInFo((object r, int errCode) => sign = r);
        Request third = NetworkMsg.getSearchPlayer("Ivo", (object r, int errCode) => search = r);
        // Replies are matched to handlers by these ids, so each request needs its own.
        Assert.NotEqual(first.requestId, second.requestId);
        // One request in flight: the second waits until the first is answered.
        session.update();
        Assert.Equal(1, session.queue.waitRespCount());
        // After one update the first request waits for its reply, and the second and third are
        // still queued.
        Assert.Equal(2, session.queue.queueCount());
        // Requests go out one at a time in order, so once the third is answered the first two have
        // already been handled.
        wait(third);

        GetFriendDateResp friendsReply = Assert.IsType<GetFriendDateResp>(friends);
        Assert.Equal(new[] { "Corin", "Dara", "Evan", "Fiora", "Gunnar" }, friendsReply.friendData.ConvertAll(d => d.name));
        Assert.Equal(20, friendsReply.friendNumMax);
        GetDailyInfoResp signReply = Assert.IsType<GetDailyInfoResp>(sign);
        Assert.Equal(3, signReply.count);
        Assert.True(signReply.canSign);
        // "Ivo" is in the world data but is not the guest's friend, so the search returns them as
        // a stranger.
        Assert.Equal((int)FriendStatusEnum.Stranger, Assert.IsType<SeachPlayerResp>(search).friendData.status);
    }

    [Fact]
    public void ErrorCodesReachTheHandler()
    {
        login();
        // The sentinels show the handlers actually ran: a failed reply must overwrite them with
        // the error and a null body.
        int searchErr = -99, unknownErr = -99, signErr = -99;
        object searchResp = "unset", unknownResp = "unset";
        NetworkMsg.getSearchPlayer("Nobody", (object r, int errCode) => { searchResp = r; searchErr = errCode; });
        // A command the server does not handle, sent raw with an expected reply type; it is
        // answered with UnknownCommand and no body.
        session.send(MessageCommand.PressureTestCommand, null, typeof(GetFriendDateResp), (object r, int errCode) => { unknownResp = r; unknownErr = errCode; });
        // The first sign-in of the day succeeds; only the second one below is refused.
        NetworkMsg.signIn((object r, int errCode) => { });
        DailySignResp again = null;
        wait(NetworkMsg.signIn((object r, int errCode) => { again = (DailySignResp)r; signErr = errCode; }));

        Assert.Equal(Errors.PlayerNotFound, searchErr);
        Assert.Null(searchResp);
        Assert.Equal(Errors.UnknownCommand, unknownErr);
        Assert.Null(unknownResp);
        // A refusal inside the body: the second sign-in of the day.
        Assert.Equal(Errors.OK, signErr);
        Assert.Equal(Errors.AlreadySigned, again.result);
    }

    [Fact]
    public void PushHandlersAddUpAndFire()
    {
        login();
        FriendDataProto first = null, second = null;
        // Both handlers are registered on the same command; the asserts show the second is added
        // to the first rather than replacing it.
        NetworkMsg.registerServerInformHandler(MessageCommand.BecomeFriendsCommand, (packet) => first = ((BecomeFriendResp)packet).friendData);
        NetworkMsg.registerServerInformHandler(MessageCommand.BecomeFriendsCommand, (packet) => second = ((BecomeFriendResp)packet).friendData);
        MultiInviteFriendResp invited = null;
        // Inviting 2006 and 2007 makes the server push BecomeFriends, which reaches both handlers
        // by the time the invite reply is handled.
        wait(NetworkMsg.multiInviteFriend(new System.Collections.Generic.List<int> { 2006, 2007 }, (object r, int errCode) => invited = (MultiInviteFriendResp)r));

        Assert.Equal(new[] { 2006, 2007 }, invited.idList);
        Assert.Equal("Hilde", first.name);
        Assert.Equal((int)FriendStatusEnum.IsFriend, second.status);
    }

    [Fact]
    public void DroppedConnectionFailsTheWaitingRequestAfterTheRetries()
    {
        login();
        // With the server gone, every send attempt fails; the request is retried and then failed
        // with NetworkFailed.
        server.stop();
        int err = 0;
        Request request = NetworkMsg.getFriendData((object r, int errCode) => err = errCode);
        wait(request);

        Assert.Equal(Errors.NetworkFailed, err);
        // The first attempt plus MaxRetryCount retries; afterwards the failed request is gone from
        // both the queue and the waiting list.
        Assert.Equal(PendingQueue.MaxRetryCount + 1, request.retryCount);
        Assert.Equal(0, session.queue.queueCount() + session.queue.waitRespCount());
    }

    [Fact]
    public void AfterReconnectingTheSessionLogsInAgainAndResendsTheWaitingRequest()
    {
        login();
        server.stop();
        // The restart reuses the port the session already knows, so the session can reconnect to
        // it.
        Assert.Equal(port, server.start(port));
        int err = -99;
        object resp = null;
        Request request = NetworkMsg.getFriendData((object r, int errCode) => { resp = r; err = errCode; });
        wait(request);

        // Without the login on the new connection the server would refuse the request.
        Assert.Equal(Errors.OK, err);
        Assert.Equal(5, Assert.IsType<GetFriendDateResp>(resp).friendData.Count);
        // Up to one retry is allowed for the send that hits the dropped connection.
        Assert.InRange(request.retryCount, 0, 1);
    }

    [Fact]
    public void OfflineFriendDataFollowsTheGiftRules()
    {
        // No login here: this data is handled locally by TestData.
        int firstErr = -1;
        ReceiveFriendPhysicalResp first = null, second = null;
        TestData.receiveFriendPhysical(1002, (object r, int errCode) => { first = (ReceiveFriendPhysicalResp)r; firstErr = errCode; });
        TestData.receiveFriendPhysical(1002, (object r, int errCode) => second = (ReceiveFriendPhysicalResp)r);

        Assert.Equal(Errors.OK, firstErr);
        Assert.Equal(Errors.OK, first.result);
        // Collecting friend 1002's gift counts one receipt.
        Assert.Equal(1, first.receiveGiftTimes);
        // A gift is collected once; nothing went over the network.
        Assert.Equal(Errors.Refused, second.result);
        Assert.Same(session, NetworkSession.instance);
        // The queue stays empty, which shows that both calls were answered without a request.
        Assert.Equal(0, session.queue.queueCount());
    }
}
