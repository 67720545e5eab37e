using System;
using System.Collections.Generic;
using Protocol;
using xclient;

/// <summary>
/// Offline data for the managers. With isTestData_friend on, FriendManager asks these methods
/// instead of NetworkMsg: they send nothing and answer at once, through the same handler shape,
/// from friend data kept in memory (a FriendBook, the rules the stand-in server applies). With
/// isTestData_task on, TaskManager sends nothing at all.
/// </summary>
public static class TestData
{
    public static bool isTestData_friend = false;
    public static bool isTestData_task = false;

    /// <summary>
    /// Built once and kept, so the FriendBook behind it is made once per run and reused by every
    /// call.
    /// </summary>
    static NetworkSession offline;

    // A few players of each kind: friends (one with a gift to collect), a request, an invitation,
    // a blocked player and strangers to recommend.
    static FriendBook cannedFriends()
    {
        FriendBook book = new FriendBook();
        string[] names = { "Aldo", "Brina", "Corvin", "Dessa", "Elric", "Fenna", "Garrick", "Hale" };
        // Index i spreads ids and stats; for i = 3, Dessa gets id 1004, head icon 1 + 3 % 4 = 4,
        // level 19, fight power 3600, pvp rank 35, VIP 0.
        for (int i = 0; i < names.Length; ++i)
        {
            FriendDataProto p = new FriendDataProto();
            p.id = 1001 + i;
            p.name = names[i];
            p.headIcon = 1 + i % 4;
            p.level = 10 + i * 3;
            p.fightPower = 1500 + i * 700;
            p.pvpRank = 50 - i * 5;
            p.vipLevel = i % 3;
            p.lastOnlineTime = 1765670400000L - i * 3600000L;
            book.players[p.id] = p;
            // Each player gets one hero whose UID is "h" plus the player id (e.g. "h1004") and
            // whose level matches the player's.
            HeroDataProto hero = new HeroDataProto();
            hero.UID = "h" + p.id;
            hero.jobId = 101 + i;
            hero.level = p.level;
            hero.evolve = 1;
            book.heroes[p.id] = new List<HeroDataProto> { hero };
        }
        // Only ids 1001 to 1005 get a status here; 1006 to 1008 get none.
        book.setStatus(1001, FriendStatusEnum.IsFriend);
        book.setStatus(1002, FriendStatusEnum.IsFriend);
        book.relations[1002].send = true;
        book.setStatus(1003, FriendStatusEnum.Request);
        book.setStatus(1004, FriendStatusEnum.WaitAccept);
        book.setStatus(1005, FriendStatusEnum.Blacklist);
        book.friendNumMax = 20;
        book.friendNumBuyMax = 50;
        book.friendNumPrice = 50;
        book.receiveGiftTimesMax = 10;
        book.giftRobFlag = 5;
        book.diamond = 500;
        return book;
    }

    static void answer(Func<Request> call)
    {
        // Lazy creation means cannedFriends runs only on the first answered call.
        if (offline == null)
        {
            offline = new NetworkSession();
            offline.localAnswer = cannedFriends().answer;
        }
        // The live session is saved so it can be restored once the call has run against the
        // offline one.
        NetworkSession online = NetworkSession.instance;
        NetworkSession.instance = offline;
        try
        {
            call();
        }
        finally
        {
            // Restoring in finally puts the live session back even when the call throws, so later
            // traffic never stays on the offline session.
            NetworkSession.instance = online;
        }
    }

    /// <summary>
    /// Every wrapper below follows this shape: the same-named NetworkMsg call, with the same
    /// arguments and handler, run through answer.
    /// </summary>
    public static void getFriendData(NetworkSession.NetworkMsgHandler handler) { answer(() => NetworkMsg.getFriendData(handler)); }
    public static void getRecommendFriend(NetworkSession.NetworkMsgHandler handler) { answer(() => NetworkMsg.getRecommendFriend(handler)); }
    public static void getSearchPlayer(string name, NetworkSession.NetworkMsgHandler handler) { answer(() => NetworkMsg.getSearchPlayer(name, handler)); }
    public static void queryFriend(int type, int id, string name, NetworkSession.NetworkMsgHandler handler) { answer(() => NetworkMsg.queryFriend(type, id, name, handler)); }
    public static void donatePhysicalFriend(int id, NetworkSession.NetworkMsgHandler handler) { answer(() => NetworkMsg.donatePhysicalFriend(id, handler)); }
    public static void donatePhysicalAll(NetworkSession.NetworkMsgHandler handler) { answer(() => NetworkMsg.donatePhysicalAll(handler)); }
    public static void receiveFriendPhysical(int id, NetworkSession.NetworkMsgHandler handler) { answer(() => NetworkMsg.receiveFriendPhysical(id, handler)); }
    public static void receivePhysicalAll(NetworkSession.NetworkMsgHandler handler) { answer(() => NetworkMsg.receivePhysicalAll(handler)); }
    public static void multiInviteFriend(List<int> idList, NetworkSession.NetworkMsgHandler handler) { answer(() => NetworkMsg.multiInviteFriend(idList, handler)); }
    public static void acceptInviteFriend(List<FriendAcceptInviate> acceptList, NetworkSession.NetworkMsgHandler handler) { answer(() => NetworkMsg.acceptInviteFriend(acceptList, handler)); }
    public static void multiRemoveFriend(List<int> idList, NetworkSession.NetworkMsgHandler handler) { answer(() => NetworkMsg.multiRemoveFriend(idList, handler)); }
    public static void banFriend(int type, int id, NetworkSession.NetworkMsgHandler handler) { answer(() => NetworkMsg.banFriend(type, id, handler)); }
    public static void seachAndBanFriend(string name, NetworkSession.NetworkMsgHandler handler) { answer(() => NetworkMsg.seachAndBanFriend(name, handler)); }
    public static void addFriendCount(int count, NetworkSession.NetworkMsgHandler handler) { answer(() => NetworkMsg.addFriendCount(count, handler)); }
}
