/*
 * Turns each call into a request the server can read: the method fills that request's message from
 * its arguments and hands it to NetworkSession.instance with the command number and the type to
 * decode the reply into. The session gives the request a fresh request id and queues it, or, when
 * its localAnswer is set, calls the handler at once, before send returns. Each method returns the
 * session's Request, which a caller can pass to NetworkSession.waitFor to block until it is
 * answered. Pushes take the other path: handlers registered here are called for frames with
 * request id 0.
 */
using System;
using System.Collections.Generic;
using Protocol;
using xclient;

/// <summary>
/// One method per request the client sends: each builds the request message from its arguments
/// and queues it on NetworkSession.instance with the type its reply decodes into. The handler gets
/// (reply, error code) on the main thread.
/// </summary>
public static class NetworkMsg
{
    /// <summary>
    /// Every request goes through here. The handler may later get (null, Errors.NetworkFailed)
    /// instead of a reply, once the request has failed to reach a connection more than
    /// PendingQueue.MaxRetryCount times; it is then dropped from the queue.
    /// </summary>
    static Request send(int command, object message, Type respType, NetworkSession.NetworkMsgHandler handler)
    {
        return NetworkSession.instance.send(command, message, respType, handler);
    }

    /// <summary>
    /// Handlers add up per command, so registering twice means two calls per push. A push is
    /// decoded and handed out only if its command is in the session's informTypes table (which
    /// includes the sync commands); a push whose command is missing from that table is logged and
    /// dropped.
    /// </summary>
    public static void registerServerInformHandler(int command, NetworkSession.ServerInformHandler handler)
    {
        NetworkSession.instance.registerServerInformHandler(command, handler);
    }

    /// <summary>A skill actor's message, for the other players: the server's answer is empty.</summary>
    public static Request sync(object message)
    {
        // The command comes from the message's place in NetworkSession.syncTypes:
        // SyncPrimFeedTargets sits at index 1, so it goes as SyncPrimitiveBegin + 2. With no
        // handler, a reply that arrives is matched to its request and then ignored, never decoded.
        return send(NetworkSession.syncCommand(message.GetType()), message, null, null);
    }

    public static Request login(string platformId, NetworkSession.NetworkMsgHandler handler)
    {
        LoginReq req = new LoginReq();
        req.platformId = platformId;
        // The session keeps this request as its login: after the connection drops and comes back,
        // update() sends it again ahead of the waiting requests, unless a login is already first
        // in the queue.
        return send(MessageCommand.LoginCommand, req, typeof(LoginResp), handler);
    }

    public static Request getFriendData(NetworkSession.NetworkMsgHandler handler)
    {
        // Requests without arguments send a new, empty request message each call.
        return send(MessageCommand.GetFriendCommand, new GetFriendDateReq(), typeof(GetFriendDateResp), handler);
    }

    public static Request getRecommendFriend(NetworkSession.NetworkMsgHandler handler)
    {
        return send(MessageCommand.FlushRecommendFriendCommand, new FlushRecommendFriendReq(), typeof(FlushRecommendFriendResp), handler);
    }

    public static Request getSearchPlayer(string name, NetworkSession.NetworkMsgHandler handler)
    {
        SeachPlayerReq req = new SeachPlayerReq();
        req.name = name;
        return send(MessageCommand.SearchPlayerCommand, req, typeof(SeachPlayerResp), handler);
    }

    /// <summary>
    /// None of type, id or name is checked here; they go to the server as given.
    /// </summary>
    public static Request queryFriend(int type, int id, string name, NetworkSession.NetworkMsgHandler handler)
    {
        QueryFriendDataReq req = new QueryFriendDataReq();
        req.type = type;
        req.id = id;
        req.name = name;
        return send(MessageCommand.QueryFriendCommand, req, typeof(QueryFriendDataResp), handler);
    }

    public static Request donatePhysicalFriend(int id, NetworkSession.NetworkMsgHandler handler)
    {
        DonateFriendPhysicalReq req = new DonateFriendPhysicalReq();
        req.id = id;
        return send(MessageCommand.DonateFriendPhysicalCommand, req, typeof(DonateFriendPhysicalResp), handler);
    }

    public static Request donatePhysicalAll(NetworkSession.NetworkMsgHandler handler)
    {
        return send(MessageCommand.DonateAllFriendPhysicalCommand, new DonateAllFriendPhysicalReq(), typeof(DonateAllFriendPhysicalResp), handler);
    }

    public static Request receiveFriendPhysical(int id, NetworkSession.NetworkMsgHandler handler)
    {
        ReceiveFriendPhysicalReq req = new ReceiveFriendPhysicalReq();
        req.id = id;
        return send(MessageCommand.ReceiveFriendPhysicalCommand, req, typeof(ReceiveFriendPhysicalResp), handler);
    }

    public static Request receivePhysicalAll(NetworkSession.NetworkMsgHandler handler)
    {
        return send(MessageCommand.ReceiveAllFriendPhysicalCommand, new ReceiveAllFriendPhysicalReq(), typeof(ReceiveAllFriendPhysicalResp), handler);
    }

    public static Request multiInviteFriend(List<int> idList, NetworkSession.NetworkMsgHandler handler)
    {
        MultiInviteFriendReq req = new MultiInviteFriendReq();
        // The ids are copied into the message's own list, so changing idList after this call does
        // not change what is sent.
        req.idList.AddRange(idList);
        return send(MessageCommand.InviteBatchFriendCommand, req, typeof(MultiInviteFriendResp), handler);
    }

    public static Request acceptInviteFriend(List<FriendAcceptInviate> acceptList, NetworkSession.NetworkMsgHandler handler)
    {
        AcceptInviteFriendReq req = new AcceptInviteFriendReq();
        // One entry per invitation answered, in the list's order; an empty list sends an empty
        // inviteList.
        foreach (FriendAcceptInviate accept in acceptList)
        {
            FriendAcceptInviteProto proto = new FriendAcceptInviteProto();
            proto.id = accept.id;
            // The accept value goes as its enum number.
            proto.accept = (int)accept.accept;
            req.inviteList.Add(proto);
        }
        return send(MessageCommand.AcceptInviteFriendCommand, req, typeof(AcceptInviteFriendResp), handler);
    }

    public static Request multiRemoveFriend(List<int> idList, NetworkSession.NetworkMsgHandler handler)
    {
        MultiRemoveFriendReq req = new MultiRemoveFriendReq();
        req.idList.AddRange(idList);
        return send(MessageCommand.RemoveBatchFriendCommand, req, typeof(MultiRemoveFriendResp), handler);
    }

    public static Request banFriend(int type, int id, NetworkSession.NetworkMsgHandler handler)
    {
        BanFriendReq req = new BanFriendReq();
        req.type = type;
        req.id = id;
        return send(MessageCommand.BanFriendCommand, req, typeof(BanFriendResp), handler);
    }

    public static Request seachAndBanFriend(string name, NetworkSession.NetworkMsgHandler handler)
    {
        SeachAndBanFriendReq req = new SeachAndBanFriendReq();
        req.name = name;
        return send(MessageCommand.SearchAndBanFriend, req, typeof(SeachAndBanFriendResp), handler);
    }

    public static Request addFriendCount(int count, NetworkSession.NetworkMsgHandler handler)
    {
        AddFriendCountReq req = new AddFriendCountReq();
        req.count = count;
        return send(MessageCommand.AddFriendCountCommand, req, typeof(AddFriendCountResp), handler);
    }

    public static Request getTaskData(NetworkSession.NetworkMsgHandler handler)
    {
        return send(MessageCommand.GetTaskDataCommand, new GetTaskDataReq(), typeof(GetTaskDataResp), handler);
    }

    public static Request getTaskReward(int taskId, NetworkSession.NetworkMsgHandler handler)
    {
        GetTaskRewardReq req = new GetTaskRewardReq();
        req.id = taskId;
        return send(MessageCommand.GetTaskAwardCommand, req, typeof(GetTaskAwardResp), handler);
    }

    public static Request getTaskPointReward(int index, NetworkSession.NetworkMsgHandler handler)
    {
        GetTaskPointsRewardReq req = new GetTaskPointsRewardReq();
        req.index = index;
        return send(MessageCommand.GetTaskPointsAwardCommand, req, typeof(GetTaskPointsRewardResp), handler);
    }

    public static Request getTaskPointFlag(NetworkSession.NetworkMsgHandler handler)
    {
        return send(MessageCommand.GetTaskPointsAwardFlagsCommand, new GetTaskPointsRewardFlagReq(), typeof(GetTaskPointsRewardFlagResp), handler);
    }

    public static Request getSummonData(NetworkSession.NetworkMsgHandler handler)
    {
        return send(MessageCommand.GetSummonData, new GetSummonDataReq(), typeof(GetSummonDataResp), handler);
    }

    public static Request summonItemData(int summonType, int freeSummon, NetworkSession.NetworkMsgHandler handler)
    {
        SummonItemReq req = new SummonItemReq();
        req.summonType = summonType;
        req.freeSummon = freeSummon;
        return send(MessageCommand.SummonReq, req, typeof(SummonItemResp), handler);
    }

    public static Request signInFo(NetworkSession.NetworkMsgHandler handler)
    {
        return send(MessageCommand.GetDailySignInfo, new GetDailyInfoReq(), typeof(GetDailyInfoResp), handler);
    }

    public static Request signIn(NetworkSession.NetworkMsgHandler handler)
    {
        return send(MessageCommand.SignDailyCommand, new DailySignReq(), typeof(DailySignResp), handler);
    }

    public static Request getPVEData(NetworkSession.NetworkMsgHandler handler)
    {
        return send(MessageCommand.GetPVEDataCommand, new GetPVEDataReq(), typeof(GetPVEDataResp), handler);
    }

    /// <summary>
    /// sweepCount is not checked here; the reply decides what the sweep gave.
    /// </summary>
    public static Request getSWeepLevelReq(int levelId, int sweepCount, NetworkSession.NetworkMsgHandler handler)
    {
        SWeepLevelReq req = new SWeepLevelReq();
        req.levelId = levelId;
        req.sweepCount = sweepCount;
        return send(MessageCommand.SWeepLevelCommand, req, typeof(SWeepLevelResp), handler);
    }

    public static Request getGetLevelStarAwardReq(int areaId, int type, int star, NetworkSession.NetworkMsgHandler handler)
    {
        GetLevelStarAwardReq req = new GetLevelStarAwardReq();
        req.areaId = areaId;
        req.type = type;
        req.star = star;
        return send(MessageCommand.GetLevelStarAwardCommand, req, typeof(GetLevelStarAwardResp), handler);
    }

    public static Request fightLevel(FightLevelReq req, NetworkSession.NetworkMsgHandler handler)
    {
        // The caller's message object is queued as it is, not rebuilt: it is serialized only when
        // update() sends it, so changes made before then go out, and a resend after a lost
        // connection uses its contents at that time.
        return send(MessageCommand.FightLevelCommand, req, typeof(FightLevelResp), handler);
    }

    public static Request getFightLootReq(FightLootReq req, NetworkSession.NetworkMsgHandler handler)
    {
        return send(MessageCommand.FightLootCommand, req, typeof(FightLootResp), handler);
    }

    public static Request worldBossInfo(NetworkSession.NetworkMsgHandler handler)
    {
        return send(MessageCommand.WBGetInfoCommand, new WBGetInfoReq(), typeof(WBGetInfoResp), handler);
    }

    public static Request worldBossStart(NetworkSession.NetworkMsgHandler handler)
    {
        return send(MessageCommand.WBStartCommand, new WBStartReq(), typeof(WBStartResp), handler);
    }

    public static Request worldBossDamage(WBSendDamageReq req, NetworkSession.NetworkMsgHandler handler)
    {
        // Like fightLevel, the caller builds and fills the damage message; it goes out as it is
        // when update() sends it.
        return send(MessageCommand.WBSendDamageCommand, req, typeof(WBSendDamageResp), handler);
    }

    public static Request worldBossRevive(NetworkSession.NetworkMsgHandler handler)
    {
        return send(MessageCommand.WBReviveCommand, new WBReviveReq(), typeof(WBReviveResp), handler);
    }

    public static Request getMyRobRecord(NetworkSession.NetworkMsgHandler handler)
    {
        return send(MessageCommand.GetMyRobRecordCommand, new GetMyRobRecordReq(), typeof(GetMyRobRecordResp), handler);
    }

    public static Request getExplore(NetworkSession.NetworkMsgHandler handler)
    {
        return send(MessageCommand.GetExploreCommand, new GetExploreReq(), typeof(GetExploreResp), handler);
    }

    public static Request getPVEHelperReq(NetworkSession.NetworkMsgHandler handler)
    {
        return send(MessageCommand.GetPVEHelperCommand, new GetPVEHelperReq(), typeof(GetPVEHelperResp), handler);
    }

    public static Request getAccumulatedResInfo(NetworkSession.NetworkMsgHandler handler)
    {
        return send(MessageCommand.GetAccumulatedResInfoCommand, new GetAccumulatedResInfoReq(), typeof(GetAccumulatedResInfoResp), handler);
    }

    public static Request getAccumulatedResAward(int type, int times, NetworkSession.NetworkMsgHandler handler)
    {
        // type and times go to the server as given; no range is checked on the client.
        GetAccumulatedResAwardReq req = new GetAccumulatedResAwardReq();
        req.type = type;
        req.times = times;
        return send(MessageCommand.GetAccumulatedResAwardCommand, req, typeof(GetAccumulatedResAwardResp), handler);
    }
}
