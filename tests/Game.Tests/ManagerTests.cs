/*
 * Checks the client managers against a world loaded into NetworkTests. start() logs in, creates
 * the Player, asks for PVE data, starts the managers and then drains, so every first reply and
 * push has landed before a test reads anything. Requests return at once, so tests queue them, call
 * drain() or net.wait on a single summon request, and then read manager state. Badges come through
 * badge() and currencies through info, mostly compared with the login reply. Some tests dispose
 * the connection and call start again with a changed world text or another platform id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Protocol;
using xclient;
using Xunit;

// The managers as the start makes them: the player from the login reply, the campaign progress,
// then each manager's pushes and first requests, against the stand-in server.
public class ManagerTests : IDisposable
{
    /// <summary>
    /// Replaced whenever start runs again; login keeps the reply that currency asserts use as their
    /// baseline.
    /// </summary>
    NetworkTests net;
    LoginResp login;

    public ManagerTests()
    {
        start(NetworkTests.worldText(), "guest");
    }

    /// <summary>
    /// Loads the tables before logging in, and requests PVE data before starting the managers, so
    /// the first drain covers every reply and push the start causes.
    /// </summary>
    void start(string world, string platformId)
    {
        net = new NetworkTests(world);
        TableLoader.loadAll();
        login = net.login(platformId);
        Player.create(login);
        Player.getPVEManager().tryGetPVEData();
        GameMain.startManagers();
        drain();
    }

    public void Dispose()
    {
        net.Dispose();
    }

    // Waits until every request sent so far, and any its handlers send, is answered.
    void drain()
    {
        // Checks both the unsent and the unanswered requests. Each wait may run handlers that send
        // more, so the count is checked again after every wait.
        PendingQueue queue = net.session.queue;
        while (queue.queueCount() + queue.waitRespCount() > 0)
        {
            // Waits on the newest unsent message when there is one, otherwise on the oldest
            // request still awaiting its reply.
            net.wait(queue.pendingMsg.Count > 0 ? queue.pendingMsg.Last.Value : queue.waitResponseList.Values.First());
        }
    }

    static int badge(int id)
    {
        return Player.getRedDotManager().getUnreadCount(id);
    }

    /// <summary>
    /// Read anew each time, so it always shows the values after the latest replies.
    /// </summary>
    static PlayerBaseInfo info
    {
        get { return Player.getPlayBaseInfo(); }
    }

    [Fact]
    public void FriendsAreListedAndRequestsAndInvitationsMakeNewFriends()
    {
        FriendManager friends = Player.getFriendManager();
        // Friends and the invitation sent out count; the request in shows on its badge.
        Assert.Equal(new[] { 2001, 2002, 2004 }, friends.getMyFriendList().ConvertAll(f => f.id));
        Assert.Equal(3, friends.friendNum);
        Assert.Equal(20, friends.friendNumMax);
        Assert.Equal(1, badge(3004));

        // Accepting all turns the pending request from 2003 into a friend and clears its badge.
        friends.tryAcceptInviteAllFriend(FriendAcceptEnum.Yes);
        friends.tryGetRecommendFriend();
        drain();
        Assert.Equal(FriendStatusEnum.IsFriend, friends.getFriend(2003).status);
        Assert.Equal(0, badge(3004));

        // Hilde accepts at once: the server's push makes her a friend; Ivo's answer is awaited.
        friends.tryMultiInviteFriend(new List<int> { 2006, 2007 });
        drain();
        Assert.Equal(FriendStatusEnum.IsFriend, friends.getFriend(2006).status);
        Assert.Equal(FriendStatusEnum.Stranger, friends.getFriend(2007).status);
        Assert.DoesNotContain(friends.getRecommendFriendList(), f => f.id == 2006 || f.id == 2007);
    }

    [Fact]
    public void AnotherPlayersInvitationReachesTheFriendListByPush()
    {
        // Brom logs in on a second connection and invites Ayla, logged in on this one.
        NetworkSession brom = new NetworkSession();
        // A second session connects to the same port as this test's session, so its invitation
        // reaches this player as a push.
        Assert.True(brom.connect("127.0.0.1", net.port));
        LoginReq login = new LoginReq();
        login.platformId = "second";
        Assert.True(brom.waitFor(brom.send(MessageCommand.LoginCommand, login, typeof(LoginResp), (r, errCode) => { }), 5000));
        MultiInviteFriendReq invite = new MultiInviteFriendReq();
        invite.idList.Add(10001);
        Assert.True(brom.waitFor(brom.send(MessageCommand.InviteBatchFriendCommand, invite, typeof(MultiInviteFriendResp), (r, errCode) => { }), 5000));
        brom.close();

        FriendManager friends = Player.getFriendManager();
        // Pumps the session for up to about 1000 rounds of 1 ms until the push has added the
        // inviter.
        for (int i = 0; i < 1000 && friends.getFriend(10002) == null; i++)
        {
            net.session.update();
            drain();
            System.Threading.Thread.Sleep(1);
        }
        Assert.Equal(FriendStatusEnum.Request, friends.getFriend(10002).status);
        Assert.Equal("Brom", friends.getFriend(10002).name);
        // The push also raises a friend entry in NewMessageManager.
        Assert.True(Player.getNewMessageManager().hasMessageByType(NewMessageType.Friend));
    }

    [Fact]
    public void StaminaIsGivenToAndCollectedFromAFriend()
    {
        FriendManager friends = Player.getFriendManager();
        Assert.Equal(1, badge(3002));

        // Collecting uses up badge 3002 and counts one receipt; donating marks the gift sent the
        // other way.
        friends.tryReceiveFriendPhysical(2001);
        friends.tryDonatePhysical(2001);
        drain();

        Assert.True(friends.isGetPhysicalFromFriend(2001));
        Assert.True(friends.isFriendGetPhysicalFromSelf(2001));
        Assert.Equal(1, friends.receiveGiftTimes);
        Assert.Equal(0, badge(3002));

        // Giving to all reaches the player invited too, as the client marks it; a reload agrees.
        friends.tryDonatePhysicalAll();
        friends.tryGetFriendData();
        drain();
        Assert.True(friends.isFriendGetPhysicalFromSelf(2004));
    }

    [Fact]
    public void ARemovedFriendBecomesAStrangerAndABlockedOneIsBlacklisted()
    {
        FriendManager friends = Player.getFriendManager();
        friends.tryMultiRemoveFriend(new List<int> { 2001 });
        friends.tryBanFriend(FriendBanTypeEnum.Ban, 2002);
        drain();

        Assert.Equal(FriendStatusEnum.Stranger, friends.getFriend(2001).status);
        Assert.Equal(new[] { 2002, 2005 }, friends.getFriendBlackist().ConvertAll(f => f.id));
        Assert.Equal(new[] { 2004 }, friends.getMyFriendList().ConvertAll(f => f.id));
    }

    [Fact]
    public void TheLastGiftTheDayAllowsIsStillCollected()
    {
        net.Dispose();
        // Restarts with the world's daily receipt limit set to 1, so the first gift reaches the
        // limit exactly and must still be collected.
        start(NetworkTests.worldText().Replace("\"receiveGiftTimesMax\": 10", "\"receiveGiftTimesMax\": 1"), "guest");
        FriendManager friends = Player.getFriendManager();

        friends.tryReceiveFriendPhysical(2001);
        drain();

        Assert.Equal(1, friends.receiveGiftTimes);
        Assert.True(friends.isGetPhysicalFromFriend(2001));
    }

    [Fact]
    public void AClaimedQuestPaysItsRewardAndLeavesTheBadge()
    {
        TaskManager task = Player.getTaskManager();
        int claimed = 0;
        // The listener records which quest id the reward event reported.
        task.taskRewardListener += (id, group) => claimed = id;
        Assert.Equal(1, badge(101));

        // Quest 2001 in group 101 pays 50 diamonds, which also shows as the first reward in
        // curTaskRewardsLists.
        task.tryGetTaskReward(2001, 101);
        drain();

        Assert.Equal(2001, claimed);
        Assert.Equal(login.diamond + 50, info.diamond);
        Assert.Equal(50, task.curTaskRewardsLists[0].count);
        Assert.Equal(0, badge(101));
    }

    [Fact]
    public void QuestPointsOpenAChestThatTheDailyBadgeCountsUntilItIsOpened()
    {
        TaskManager task = Player.getTaskManager();
        // The claimable daily quest lights the badge; its 20 points then reach the first chest.
        Assert.Equal(1, badge(102));

        task.tryGetTaskReward(1001, 1);
        drain();
        Assert.Equal(20, task.taskPoints);
        // The badge stays lit after the quest is claimed, because the 20 points now make the first
        // chest claimable.
        Assert.Equal(1, badge(102));

        task.tryGetTaskPointReward(1);
        drain();
        // Gold rises by 5000 and 10000 across the two claims. Opening the chest sets its flag and
        // clears the badge.
        Assert.Equal(login.gold + 5000 + 10000, info.gold);
        Assert.Equal(1, TaskGiftConfig.TaskGiftList[0].flag);
        Assert.Equal(0, badge(102));
    }

    [Fact]
    public void QuestBadgesStayOffWhileTheQuestModuleIsLocked()
    {
        net.Dispose();
        // Brom is below the quest module's level 8; quest 2001 is claimable all the same.
        start(NetworkTests.worldText(), "second");

        // The quest is claimable, yet both badges stay at 0, so the module's lock gates the badges
        // rather than the quest state.
        Assert.Equal((int)TaskState.CanDraw, Player.getTaskManager().taskShowAchievement[101][0].state);
        Assert.Equal(0, badge(100));
        Assert.Equal(0, badge(101));
    }

    [Fact]
    public void SigningInTakesTodaysAwardAndClearsTheBadge()
    {
        SignManager sign = Player.getSignManager();
        // Five sign-in entries are loaded; signing in succeeds once and credits 5000 gold.
        Assert.Equal(5, sign.SignInfoList.Count);
        Assert.Equal(1, badge((int)RedDotType.RDT_SIGN));

        sign.trySignIn();
        drain();

        Assert.Equal(4, sign.signCount);
        Assert.False(sign.signState);
        Assert.Equal(5000, sign.awardList[0].count);
        Assert.Equal(login.gold + 5000, info.gold);
        Assert.Equal(0, badge((int)RedDotType.RDT_SIGN));
    }

    [Fact]
    public void ASummonTakesItsPriceAndBringsANewHeroEachTime()
    {
        SummonManager summon = Player.getSummonManager();
        // Argument 0 draws the paid diamond summon, charged 280 diamonds. The new hero's UID ends
        // in -4 and carries job 4.
        net.wait(summon.SummonItemData((int)SummonType.summonDiamond, 0));

        Assert.Equal(login.diamond - 280, info.diamond);
        Assert.Equal(4, Player.getHeroTable().getHeroData("10001-4").getJobId());
        Assert.Equal(DropType.hero, summon.SummonItemList.Single().dropType);
        SummonInfo diamond = summon.getSummonInfoByType(SummonType.summonDiamond);
        Assert.Equal(1, diamond.totalSummonCount);
        Assert.Equal(9, diamond.leftTimesDaily);
        // The daily summon quest is done: the server's push (504) says so.
        Assert.Equal((int)TaskState.CanDraw, Player.getTaskManager().GetTaskInfoById(1002).state);

        // The other summon draws a hero of the same job: a second one beside the first.
        net.wait(summon.SummonItemData((int)SummonType.summonItem, 1));
        // The second hero of the same job gets the next UID (-5) rather than merging with the
        // first, and the PVE list grows to 5.
        Assert.Equal(4, Player.getHeroTable().getHeroData("10001-5").getJobId());
        Assert.Equal(5, Player.getHeroTable().getHeroList(PlayerTeamTypes.PVE).Count);
    }

    [Fact]
    public void APaidGoldSummonIsChargedInGoldAndRefusedWhenTheGoldIsShort()
    {
        SummonManager summon = Player.getSummonManager();
        // Six paid gold draws are tried: five go through at 10000 gold each, for 50000 in all, and
        // the sixth is refused.
        for (int i = 0; i < 6; i++)
        {
            net.wait(summon.SummonItemData((int)SummonType.summonItem, 0));
        }

        // Five draws at 10,000 gold (summoncost.xml's kind 1); the sixth finds 2,000 and is refused.
        Assert.Equal(login.gold - 50000, info.gold);
        Assert.Equal(login.diamond, info.diamond);
        Assert.Equal(5, summon.getSummonInfoByType(SummonType.summonItem).totalSummonCount);
    }

    [Fact]
    public void AFreeSummonComesBackWhenItsCountdownEnds()
    {
        SummonManager summon = Player.getSummonManager();
        NewMessageManager news = Player.getNewMessageManager();
        Assert.True(news.hasMessageByType(NewMessageType.Summon));
        Assert.Equal(1, badge((int)RedDotType.RDT_SUMMON_DIAMOND));

        // Argument 1 draws the free summon. It costs no diamonds, marks the free draw used, and
        // clears both the badge and the summon message.
        net.wait(summon.SummonItemData((int)SummonType.summonDiamond, 1));
        Assert.Equal(login.diamond, info.diamond);
        Assert.Equal(1, summon.getSummonInfoByType(SummonType.summonDiamond).freeUsed);
        Assert.Equal(0, badge((int)RedDotType.RDT_SUMMON_DIAMOND));
        Assert.False(news.hasMessageByType(NewMessageType.Summon));

        // Reloaded, the 600 s wait starts counting down.
        net.wait(summon.GetSummonData());
        // TimeCount is advanced by hand: 599 s leave the badge off, and the last second reaches
        // 600 and lights it again.
        TimeCount.Instance.update(599);
        Assert.Equal(0, badge((int)RedDotType.RDT_SUMMON_DIAMOND));
        TimeCount.Instance.update(1);
        Assert.Equal(1, badge((int)RedDotType.RDT_SUMMON_DIAMOND));
    }

    [Fact]
    public void RefusedRequestsLeaveTheManagersAsTheyWere()
    {
        SignManager sign = Player.getSignManager();
        SummonManager summon = Player.getSummonManager();
        TaskManager task = Player.getTaskManager();
        int signs = 0, summons = 0, claims = 0;
        // Each event is counted, so the second, refused round can be checked to raise none.
        sign.signStateChanged += () => signs++;
        summon.summonChanged += () => summons++;
        task.taskRewardListener += (id, group) => claims++;
        sign.trySignIn();
        net.wait(summon.SummonItemData((int)SummonType.summonDiamond, 1));
        task.tryGetTaskReward(2001, 101);
        drain();
        // The balances after the first round are the baseline that the refused round must leave as
        // it is.
        int diamond = info.diamond, gold = info.gold;

        // Signed in already (result 1900), no free summon left (errCode), quest claimed (result).
        sign.trySignIn();
        net.wait(summon.SummonItemData((int)SummonType.summonDiamond, 1));
        task.tryGetTaskReward(2001, 101);
        drain();

        // Each manager reported exactly once, for the first round only, and every stored value
        // still matches the first round.
        Assert.Equal(new[] { 1, 1, 1 }, new[] { signs, summons, claims });
        Assert.Equal(4, sign.signCount);
        Assert.Single(sign.awardList);
        Assert.Equal(1, summon.getSummonInfoByType(SummonType.summonDiamond).freeUsed);
        Assert.Equal("10001-4", summon.SummonItemList.Single().summonHero.UID);
        Assert.Equal(diamond, info.diamond);
        Assert.Equal(gold, info.gold);
    }

    [Fact]
    public void MissedResourcesAreListedAndClaimedForTheirPrice()
    {
        ResourcesBackManager back = Player.getResourcesBackManager();
        // Two kinds of missed resources are listed, and the first carries 1200 exp.
        Assert.Equal(new[] { 1, 2 }, back.ResoucesBackInfolist.ConvertAll(r => r.type));
        Assert.Equal(1200, back.ResoucesBackInfolist[0].exp);

        // Type 2 claimed with 1 costs 10 diamonds and pays 3000 gold.
        back.tryGetAccumulatedResAward(2, 1);
        drain();

        Assert.Equal(login.diamond - 10, info.diamond);
        Assert.Equal(login.gold + 3000, info.gold);
    }

    [Fact]
    public void AClaimOfTheExpKindAlonePaysNoCostHere()
    {
        ResourcesBackManager back = Player.getResourcesBackManager();
        // Type 1 claimed with 2 pays its 1200 exp without taking any diamonds.
        back.tryGetAccumulatedResAward(1, 2);
        drain();

        Assert.Equal(login.diamond, info.diamond);
        Assert.Equal(1200, info.exp);
    }

    [Fact]
    public void ALoginAgainShowsWhatClaimsASummonAndASweepGaveAndTook()
    {
        TaskManager task = Player.getTaskManager();
        task.tryGetTaskReward(1001, 1);
        task.tryGetTaskPointReward(1);
        Player.getSignManager().trySignIn();
        Player.getSummonManager().SummonItemData((int)SummonType.summonDiamond, 0);
        Player.getPVEManager().tryGetSweepData(10102, 1);
        drain();
        // 5000 and 10000 come from the quest and chest as in the quest test, 5000 from signing in
        // and 700 from the sweep.
        Assert.Equal(login.gold + 5000 + 10000 + 5000 + 700, info.gold);

        // The session is closed and the player logs in again, so the comparison below is with the
        // server's own record and not with client state.
        net.session.close();
        LoginResp again = net.login("guest");
        Assert.Equal(new[] { info.gold, info.diamond, info.staminaPoint }, new[] { again.gold, again.diamond, again.staminaPoint });
        Assert.Equal(Player.getHeroTable().getHeroList(PlayerTeamTypes.PVE).ConvertAll(h => h.getUID()), again.heroes.ConvertAll(h => h.UID));
    }

    [Fact]
    public void ARaidThePlayerHasNotSeenIsToldAtTheLoginAndLightsTheRecordsDot()
    {
        // The login alone must leave the records hint on.
        Assert.True(Player.getPlunderManager().RecordHint);
    }

    [Fact]
    public void KofListsTheHeroesOfTheLoginStrongestFirst()
    {
        // The order is set by strength, whatever order the login lists the heroes in.
        KofDataManager kof = Player.getKofDataManager();

        // The knight, the mage, then the swordsman of level 40, whatever the order of the login.
        Assert.Equal(new[] { "10001-3", "10001-2", "10001-1" }, kof.GetHeroLists().ConvertAll(h => h.getUID()));
    }
}
