/*
 * Keeps the client's cache of the friend system and keeps it in step with the server. Every known
 * player, whatever their status, lives in one list (friendList). Separate getters filter that list
 * by status for the friend, request and blacklist views, and a second list holds the current
 * recommendations. Each public try* method sends one request, through TestData when
 * TestData.isTestData_friend is set and through NetworkMsg otherwise. Its callback checks errCode
 * and the result, updates the cached entries, then raises the matching event so listeners read
 * state that is already updated. Server pushes registered by AddFriendUpdate, RemoveFriendUpdate
 * and FriendInvitePost change the same list, and the red-dot badges recompute their counts from it
 * when refreshed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each try* method holds two copies of the same response handling, one per transport, so any
/// change to how a response is applied must be made in both branches or test mode and live mode
/// will behave differently.
/// </summary>
public class FriendManager
{
    /// <summary>
    /// The events fire only from inside response callbacks, after the cached lists and counters
    /// have been changed, and only when the response passed the errCode and result checks;
    /// listeners can therefore read the new state straight from this manager.
    /// </summary>
    public event FriendEventGetAll eventGetAll;

    public event FriendEventGetRecommend eventGetRecommend;

    public event FriendEventSearch eventSearch;

    public event FriendEventQueryFriend eventQueryFriend;

    public event FriendEventDonatePhysical eventDonatePhysical;

    public event FriendEventDonatePhysicalAll eventDonatePhysicalAll;

    public event FriendEventReceivePhysical eventReceivePhysical;

    public event FriendEventReceivePhysicalAll eventReceivePhysicalAll;

    public event MultiInviteFriend eventMultiInviteFriend;

    public event AcceptInviteFriend eventAcceptInviteFriend;

    public event FriendEventAcceptInviteNotify eventFriendAcceptInviteNotify;

    public event MultiRemoveFriend eventMultiRemoveFriend;

    public event BanFriend eventBanFriend;

    public event SeachAndBanFriend eventSeachAndBanFriend;

    public event AddFriendCount eventAddFriendCount;

    /// <summary>
    /// Holds every player the client knows about: friends, incoming requests, blacklisted players
    /// and strangers added by recommendation, search or query. Entries are never removed here
    /// except by the full refresh, which clears the list; removal and unbanning only change an
    /// entry's status.
    /// </summary>
    private List<FriendInfo> friendList = new List<FriendInfo>();
    /// <summary>
    /// Recommendations from the last recommendation fetch. An entry may be the same FriendInfo
    /// object that sits in friendList, or a separate object when friendList already held a Stranger
    /// with that id; inviting or banning a player takes them out of this list.
    /// </summary>
    private List<FriendInfo> recommendFriendList = new List<FriendInfo>();

    /// <summary>
    /// Set to true once a full friend fetch has been applied; nothing in this class sets it back to
    /// false.
    /// </summary>
    public bool bIsGetFriendData;
    /// <summary>
    /// Number of IsFriend and WaitAccept entries, taken when the full friend data was last applied;
    /// later accepts, removals and pushes in this class do not update it.
    /// </summary>
    public int friendNum;
    /// <summary>
    /// Capacity reported by the last full fetch; the same value is copied into the player's
    /// friendPoint, which the capacity helpers below read.
    /// </summary>
    public int friendNumMax;
    /// <summary>
    /// Gift-collection counters from the server; both are overwritten by the full fetch and by each
    /// collect response, and receivePhysical compares them before it acknowledges a gift.
    /// </summary>
    public int receiveGiftTimes;
    public int receiveGiftTimesMax;

    /// <summary>
    /// Badge nodes created in registerBaseRedDot; the three with RefreshCount callbacks recompute
    /// their counts from friendList, while Friend and FriendList keep the zero they start with in
    /// this class.
    /// </summary>
    public BaseRedDot Friend;
    public BaseRedDot FriendList;
    public BaseRedDot FriendPlunderGet;
    public BaseRedDot FriendPlunderGive;
    public BaseRedDot FriendApply;

    /// <summary>
    /// Runs badge registration while friendList is still empty, so the starting counts for the gift
    /// and request badges are all zero until their RefreshCount callbacks run.
    /// </summary>
    public FriendManager()
    {
        registerBaseRedDot();
    }

    public bool isGetFriendData()
    {
        return bIsGetFriendData;
    }

    /// <summary>
    /// Linear search by id with List.Find, which returns the first match, so if two entries ever
    /// share an id the earlier one wins; returns null when the id is unknown, and every lookup
    /// helper below relies on that null.
    /// </summary>
    public FriendInfo getFriend(int id)
    {
        FriendInfo mRef = friendList.Find(mItem => (mItem.id == id));
        if (mRef != null)
        {
            return mRef;
        }

        return null;
    }

    /// <summary>
    /// Builds a new list on each call; it holds both IsFriend and WaitAccept entries, so friend
    /// counts, gift flags and the give-to-all loop all treat WaitAccept players as friends.
    /// </summary>
    public List<FriendInfo> getMyFriendList()
    {
        List<FriendInfo> theList = new List<FriendInfo>();
        for (int index = 0; index < friendList.Count; ++index)
        {
            if (friendList[index].status == FriendStatusEnum.IsFriend ||
                friendList[index].status == FriendStatusEnum.WaitAccept)
            {
                theList.Add(friendList[index]);
            }
        }

        return theList;
    }

    /// <summary>
    /// Incoming friend requests, meaning entries with status Request; the FriendApply badge and the
    /// accept-all path both read this list.
    /// </summary>
    public List<FriendInfo> getRequestFriendList()
    {
        List<FriendInfo> theList = new List<FriendInfo>();
        for (int index = 0; index < friendList.Count; ++index)
        {
            if (friendList[index].status == FriendStatusEnum.Request)
            {
                theList.Add(friendList[index]);
            }
        }

        return theList;
    }

    /// <summary>
    /// Entries with Blacklist status, which banFriend and the search-and-ban path set.
    /// </summary>
    public List<FriendInfo> getFriendBlackist()
    {
        List<FriendInfo> theList = new List<FriendInfo>();
        for (int index = 0; index < friendList.Count; ++index)
        {
            if (friendList[index].status == FriendStatusEnum.Blacklist)
            {
                theList.Add(friendList[index]);
            }
        }

        return theList;
    }

    /// <summary>
    /// Returns a copy of the list but not of its items, so a caller may add to or remove from the
    /// result freely, while changes to a FriendInfo inside it also change the cached entry.
    /// </summary>
    public List<FriendInfo> getRecommendFriendList()
    {
        List<FriendInfo> theList = new List<FriendInfo>();
        for (int index = 0; index < recommendFriendList.Count; ++index)
        {
            theList.Add(recommendFriendList[index]);
        }

        return theList;
    }

    /// <summary>
    /// getRequestFriendList always builds a list, so the result is simply the number of Request
    /// entries, and 0 when there are none.
    /// </summary>
    public int getRequestFriendCount()
    {
        int count = 0;
        List<FriendInfo> requestFriendList = getRequestFriendList();
        if (requestFriendList != null)
        {
            return requestFriendList.Count;
        }

        return count;
    }

    /// <summary>
    /// Counts IsFriend plus WaitAccept entries; the capacity checks subtract this from friendPoint.
    /// </summary>
    public int getMyFriendCount()
    {
        int count = 0;
        List<FriendInfo> requestFriendList = getMyFriendList();
        if (requestFriendList != null)
        {
            return requestFriendList.Count;
        }
        return count;
    }

    /// <summary>
    /// True when at least one friend has sent a gift (receive) that has not been collected yet
    /// (receiveAck); the loop keeps going after the first hit, and an empty friend list gives
    /// false.
    /// </summary>
    public bool isReceiveFlag()
    {
        bool bFlag = false;
        List<FriendInfo> myFriendList = getMyFriendList();
        for (int index = 0; index < myFriendList.Count; ++index)
        {
            if (myFriendList[index].receive &&
                !myFriendList[index].receiveAck)
            {
                bFlag = true;
            }
        }

        return bFlag;
    }

    /// <summary>
    /// True when at least one friend has not yet been given a gift by this player (send is false);
    /// with no friends it returns false, which keeps the give badge off.
    /// </summary>
    public bool isSendFlag()
    {
        bool bFlag = false;
        List<FriendInfo> myFriendList = getMyFriendList();
        for (int index = 0; index < myFriendList.Count; ++index)
        {
            if (!myFriendList[index].send)
            {
                bFlag = true;
            }
        }

        return bFlag;
    }

    /// <summary>
    /// Reports the send flag, which donatePhysical sets after a successful gift to that friend;
    /// unknown ids give false.
    /// </summary>
    public bool isFriendGetPhysicalFromSelf(int id)
    {
        FriendInfo mFriendInfo = getFriend(id);
        if (mFriendInfo == null)
        {
            return false;
        }

        return mFriendInfo.send;
    }

    /// <summary>
    /// Reports the receive flag as the server delivered it in the friend data; this class never
    /// sets it itself.
    /// </summary>
    public bool isFriendSendPhysicalToSelf(int id)
    {
        FriendInfo mFriendInfo = getFriend(id);
        if (mFriendInfo == null)
        {
            return false;
        }

        return mFriendInfo.receive;
    }

    /// <summary>
    /// Reports receiveAck, which receivePhysical sets once a gift from this friend has been
    /// collected; unknown ids give false.
    /// </summary>
    public bool isGetPhysicalFromFriend(int id)
    {
        FriendInfo mFriendInfo = getFriend(id);
        if (mFriendInfo == null)
        {
            return false;
        }

        return mFriendInfo.receiveAck;
    }

    /// <summary>
    /// Compares free friend slots with the number of recommendations. Example: friendPoint 30 and
    /// 25 current friends leave 5 slots; with 6 recommendations 5 - 6 = -1, so it returns false,
    /// and with 5 or fewer it returns true.
    /// </summary>
    public bool isCouldInviteRecommendFriend()
    {
        if (recommendFriendList == null)
        {
            return true;
        }

        // friendPoint is the capacity copied from friendNumMax or from the add-count response.
        int maxNum = Player.getPlayBaseInfo().friendPoint - getMyFriendCount();
        if ((maxNum - recommendFriendList.Count) < 0)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Can be negative if the friend count is larger than friendPoint, for example 20 slots and 22
    /// entries gives -2; callers get the raw difference with no clamping.
    /// </summary>
    public int getCouldInviteFriendNum()
    {
        return Player.getPlayBaseInfo().friendPoint - getMyFriendCount();
    }

    /// <summary>
    /// True once the purchased capacity has reached FormulaTable.g_nFriendBuyMax; an equal value
    /// counts as reached.
    /// </summary>
    public bool isFriendCountMaxForPlayerLv()
    {
        if (Player.getPlayBaseInfo().friendPoint >= FormulaTable.g_nFriendBuyMax)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Converts the collected-gift counter into an amount with the table factor; for example 3
    /// collections with a factor of 5 would give 15.
    /// </summary>
    public int getReceivedPhysical()
    {
        return receiveGiftTimes * FormulaTable.g_nFriendSendFlag;
    }

    /// <summary>
    /// Uses the same factor as getReceivedPhysical, so with the example factor of 5 a limit of 10
    /// collections would give 50.
    /// </summary>
    public int getCanReceivePhysical()
    {
        return receiveGiftTimesMax * FormulaTable.g_nFriendSendFlag;
    }

    /// <summary>
    /// Requests the whole friend list and replaces the cache with it. In TestData mode the method
    /// returns null, and otherwise it returns whatever NetworkMsg.getFriendData gives back; the
    /// list is only filled later, in the callback.
    /// </summary>
    public Request tryGetFriendData()
    {
        if (TestData.isTestData_friend)
        {
            TestData.getFriendData((object resp, int errCode) =>
            {
                // A transport error leaves every cached value as it was and raises no event.
                if (errCode != Errors.OK)
                {
                    Log.error("net", "tryGetFriendData(), failed,errCode: " + errCode);
                    return;
                }

                // A response of another type makes the as-cast give null, and the callback then
                // returns without logging.
                Protocol.GetFriendDateResp respDate = resp as Protocol.GetFriendDateResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "tryGetFriendData(), failed,result = " + respDate.result);
                    return;
                }

                // Clearing first means strangers added earlier by search, query or recommendation
                // are dropped; recommendFriendList is not cleared, so its entries then have no
                // match in friendList until they are added again.
                friendList.Clear();
                for (int index = 0; index < respDate.friendData.Count; ++index)
                {
                    // The two zero arguments fill fields the full friend data does not carry;
                    // tryQueryFriend later supplies heroCount through the same position.
                    FriendInfo mFriendInfo = new FriendInfo(
                        respDate.friendData[index].id,
                        respDate.friendData[index].name,
                        respDate.friendData[index].headIcon,
                        respDate.friendData[index].fightPower,
                        respDate.friendData[index].lastOnlineTime,
                        respDate.friendData[index].send,
                        respDate.friendData[index].sendAck,
                        respDate.friendData[index].receive,
                        respDate.friendData[index].receiveAck,
                        respDate.friendData[index].pvpRank,
                        (FriendStatusEnum)respDate.friendData[index].status,
                        respDate.friendData[index].level,
                        0, 0,
                        respDate.friendData[index].guildName,
                        respDate.friendData[index].vipLevel);
                    friendList.Add(mFriendInfo);
                }

                // These writes come after the list is rebuilt because friendNum is derived from
                // the new entries; for example, 8 IsFriend and 2 WaitAccept entries give friendNum
                // 10.
                bIsGetFriendData = true;
                // friendPoint takes the server's maximum, so the capacity helpers use it from here
                // on.
                Player.getPlayBaseInfo().friendPoint = respDate.friendNumMax;
                friendNum = getMyFriendCount();
                friendNumMax = respDate.friendNumMax;
                receiveGiftTimes = respDate.receiveGiftTimes;
                receiveGiftTimesMax = respDate.receiveGiftTimesMax;
                // Raised only after every counter is set, so a handler that reads friendNum or the
                // gift counters sees the values from this response.
                if (eventGetAll != null)
                {
                    eventGetAll();
                }
            }
                                          );
            return null;
        }
        // Same handling as the TestData branch above; the request handle from NetworkMsg is passed
        // back to the caller.
        return NetworkMsg.getFriendData((object resp, int errCode) =>
        {
            if (errCode != Errors.OK)
            {
                Log.error("net", "tryGetFriendData(), failed,errCode: " + errCode);
                return;
            }

            Protocol.GetFriendDateResp respDate = resp as Protocol.GetFriendDateResp;
            if (respDate == null)
            {
                return;
            }

            if (respDate.result != 0)
            {
                Log.error("friend", "tryGetFriendData(), failed,result = " + respDate.result);
                return;
            }

            // The same clear-and-rebuild as the TestData branch; any change to which fields are
            // copied must be made in both constructor calls.
            friendList.Clear();
            for (int index = 0; index < respDate.friendData.Count; ++index)
            {
                FriendInfo mFriendInfo = new FriendInfo(
                    respDate.friendData[index].id,
                    respDate.friendData[index].name,
                    respDate.friendData[index].headIcon,
                    respDate.friendData[index].fightPower,
                    respDate.friendData[index].lastOnlineTime,
                    respDate.friendData[index].send,
                    respDate.friendData[index].sendAck,
                    respDate.friendData[index].receive,
                    respDate.friendData[index].receiveAck,
                    respDate.friendData[index].pvpRank,
                    (FriendStatusEnum)respDate.friendData[index].status,
                    respDate.friendData[index].level,
                    0, 0,
                    respDate.friendData[index].guildName,
                    respDate.friendData[index].vipLevel);
                friendList.Add(mFriendInfo);
            }

            bIsGetFriendData = true;
            Player.getPlayBaseInfo().friendPoint = respDate.friendNumMax;
            friendNum = getMyFriendCount();
            friendNumMax = respDate.friendNumMax;
            receiveGiftTimes = respDate.receiveGiftTimes;
            receiveGiftTimesMax = respDate.receiveGiftTimesMax;
            if (eventGetAll != null)
            {
                eventGetAll();
            }
        }
                                                       );
    }

    /// <summary>
    /// Fetches a fresh recommendation list; the result arrives in the callback, and the method
    /// returns true no matter what the server answers.
    /// </summary>
    public bool tryGetRecommendFriend()
    {
        if (TestData.isTestData_friend)
        {
            TestData.getRecommendFriend((object resp, int errCode) =>
            {
                if (errCode != Errors.OK)
                {
                    Log.error("net", "tryGetRecommendFriend(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.FlushRecommendFriendResp respDate = resp as Protocol.FlushRecommendFriendResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "tryGetRecommendFriend(), failed,result = " + respDate.result);
                    return;
                }

                // The old recommendations are thrown away before filtering, so an empty or fully
                // filtered response leaves the list empty.
                recommendFriendList.Clear();
                for (int index = 0; index < respDate.recFriendData.Count; ++index)
                {
                    // Skips players this client already knows with any status other than Stranger,
                    // so friends, requests, WaitAccept and blacklisted players are never
                    // recommended. A known Stranger passes the filter and is added again as a new
                    // object.
                    if (getFriend(respDate.recFriendData[index].id) != null &&
                        getFriend(respDate.recFriendData[index].id).status != FriendStatusEnum.Stranger)
                    {
                        continue;
                    }

                    // Recommendations start with all gift flags false, rank 0 and Stranger status,
                    // whatever the server's data holds about them.
                    FriendInfo mFriendInfo = new FriendInfo(
                        respDate.recFriendData[index].id,
                        respDate.recFriendData[index].name,
                        respDate.recFriendData[index].headIcon,
                        respDate.recFriendData[index].fightPower,
                        respDate.recFriendData[index].lastOnlineTime,
                        false, false, false, false,
                        0,
                        FriendStatusEnum.Stranger,
                        respDate.recFriendData[index].level,
                        0, 0,
                        respDate.recFriendData[index].guildName,
                        respDate.recFriendData[index].vipLevel);
                    recommendFriendList.Add(mFriendInfo);
                    // Only unknown ids are added to friendList, so that list never gets a second
                    // entry for the same id. A Stranger that was already known stays as its old
                    // object in friendList, while recommendFriendList holds the new one.
                    if (getFriend(respDate.recFriendData[index].id) == null)
                    {
                        friendList.Add(mFriendInfo);
                    }
                }

                // Raised after all filtering, so a handler can read getRecommendFriendList
                // straight away.
                if (eventGetRecommend != null)
                {
                    eventGetRecommend();
                }
            }
                                                  );
        }
        else
        {
            // Applies the same Stranger filter and dual insertion as the TestData branch.
            NetworkMsg.getRecommendFriend((object resp, int errCode) =>
            {
                if (errCode != Errors.OK)
                {
                    Log.error("net", "tryGetRecommendFriend(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.FlushRecommendFriendResp respDate = resp as Protocol.FlushRecommendFriendResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "tryGetRecommendFriend(), failed,result = " + respDate.result);
                    return;
                }

                recommendFriendList.Clear();
                for (int index = 0; index < respDate.recFriendData.Count; ++index)
                {
                    if (getFriend(respDate.recFriendData[index].id) != null &&
                        getFriend(respDate.recFriendData[index].id).status != FriendStatusEnum.Stranger)
                    {
                        continue;
                    }

                    FriendInfo mFriendInfo = new FriendInfo(
                        respDate.recFriendData[index].id,
                        respDate.recFriendData[index].name,
                        respDate.recFriendData[index].headIcon,
                        respDate.recFriendData[index].fightPower,
                        respDate.recFriendData[index].lastOnlineTime,
                        false, false, false, false,
                        0,
                        FriendStatusEnum.Stranger,
                        respDate.recFriendData[index].level,
                        0, 0,
                        respDate.recFriendData[index].guildName,
                        respDate.recFriendData[index].vipLevel);
                    recommendFriendList.Add(mFriendInfo);
                    if (getFriend(respDate.recFriendData[index].id) == null)
                    {
                        friendList.Add(mFriendInfo);
                    }
                }

                if (eventGetRecommend != null)
                {
                    eventGetRecommend();
                }
            }
                                                    );
        }

        return true;
    }

    /// <summary>
    /// Looks up one player by name; the callback adds the player to the cache when unknown and then
    /// reports the id through eventSearch.
    /// </summary>
    public bool trySearchPlayer(string name)
    {
        if (TestData.isTestData_friend)
        {
            TestData.getSearchPlayer(name, (object resp, int errCode) =>
            {
                // PlayerNotFound is logged as a trace and does not return, so the response is
                // still parsed; the null-type, result and friendData checks below decide whether
                // anything is applied.
                if (errCode == Errors.PlayerNotFound)
                {
                    Log.trace("friend", "搜索好友, 玩家不存在");
                }
                else if (errCode != Errors.OK)
                {
                    Log.error("net", "trySearchPlayer(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.SeachPlayerResp respDate = resp as Protocol.SeachPlayerResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "trySearchPlayer(), failed,result = " + respDate.result);
                    return;
                }

                // Stops here when the response holds no player data, so eventSearch only fires
                // with a real id.
                if (respDate.friendData == null)
                {
                    Log.error("friend", "trySearchPlayer(), failed,friendData = null");
                    return;
                }

                FriendInfo mFriendInfo = new FriendInfo(
                    respDate.friendData.id,
                    respDate.friendData.name,
                    respDate.friendData.headIcon,
                    respDate.friendData.fightPower,
                    respDate.friendData.lastOnlineTime,
                    respDate.friendData.send,
                    respDate.friendData.sendAck,
                    respDate.friendData.receive,
                    respDate.friendData.receiveAck,
                    respDate.friendData.pvpRank,
                    (FriendStatusEnum)respDate.friendData.status,
                    respDate.friendData.level,
                    0, 0,
                    respDate.friendData.guildName,
                    respDate.friendData.vipLevel);
                // An entry that already exists is left as it was: the freshly built FriendInfo is
                // thrown away, so its status and gift flags stay as cached.
                if (getFriend(respDate.friendData.id) == null)
                {
                    friendList.Add(mFriendInfo);
                }

                // Only the id is passed on; a listener fetches the entry with getFriend, which now
                // succeeds whether the player was new or already cached.
                if (eventSearch != null)
                {
                    eventSearch(respDate.friendData.id);
                }
            }
                                      );
        }
        else
        {
            // Same PlayerNotFound fall-through and add-if-unknown rule as the TestData branch.
            NetworkMsg.getSearchPlayer(name, (object resp, int errCode) =>
            {
                if (errCode == Errors.PlayerNotFound)
                {
                    Log.trace("friend", "搜索好友, 玩家不存在");
                }
                else if (errCode != Errors.OK)
                {
                    Log.error("net", "trySearchPlayer(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.SeachPlayerResp respDate = resp as Protocol.SeachPlayerResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "trySearchPlayer(), failed,result = " + respDate.result);
                    return;
                }

                if (respDate.friendData == null)
                {
                    Log.error("friend", "trySearchPlayer(), failed,friendData = null");
                    return;
                }

                FriendInfo mFriendInfo = new FriendInfo(
                    respDate.friendData.id,
                    respDate.friendData.name,
                    respDate.friendData.headIcon,
                    respDate.friendData.fightPower,
                    respDate.friendData.lastOnlineTime,
                    respDate.friendData.send,
                    respDate.friendData.sendAck,
                    respDate.friendData.receive,
                    respDate.friendData.receiveAck,
                    respDate.friendData.pvpRank,
                    (FriendStatusEnum)respDate.friendData.status,
                    respDate.friendData.level,
                    0, 0,
                    respDate.friendData.guildName,
                    respDate.friendData.vipLevel);
                if (getFriend(respDate.friendData.id) == null)
                {
                    friendList.Add(mFriendInfo);
                }

                if (eventSearch != null)
                {
                    eventSearch(respDate.friendData.id);
                }
            }
                                       );
        }

        return true;
    }

    /// <summary>
    /// Fetches one player's details and hero data; the constant 1 and the empty string are passed
    /// through to the request exactly as written.
    /// </summary>
    public bool tryQueryFriend(int id)
    {
        if (TestData.isTestData_friend)
        {
            TestData.queryFriend(1, id, String.Empty, (object resp, int errCode) =>
            {
                if (errCode != Errors.OK)
                {
                    Log.error("net", "tryQueryFriend(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.QueryFriendDataResp respDate = resp as Protocol.QueryFriendDataResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "tryQueryFriend(), failed,result = " + respDate.result);
                    return;
                }

                // The response's id is used, not the argument, so the entry updated is the one the
                // server answered for.
                FriendInfo mFriendInfo = getFriend(respDate.id);
                if (mFriendInfo == null)
                {
                    // Unknown players become Stranger entries that carry heroCount in the position
                    // the other constructors fill with zero, with no guild, VIP level or online
                    // time.
                    mFriendInfo = new FriendInfo(
                        respDate.id,
                        respDate.name,
                        respDate.headIcon,
                        respDate.fightPower,
                        0,
                        false, false, false, false,
                        0,
                        FriendStatusEnum.Stranger,
                        respDate.level,
                        0,
                        respDate.heroCount,
                        String.Empty,
                        0);
                    friendList.Add(mFriendInfo);
                }
                else
                {
                    // For known players only the fighting power and hero count are refreshed;
                    // name, level, status and gift flags keep their cached values.
                    mFriendInfo.fightPower = respDate.fightPower;
                    mFriendInfo.heroCount = respDate.heroCount;
                }
                // The hero list is rebuilt from scratch each time, so a response with no heroes
                // leaves it empty.
                mFriendInfo.friendHeroDataList.Clear();
                for (int index = 0; index < respDate.heroData.Count; ++index)
                {
                    FriendHeroData mFriendHeroInfo = new FriendHeroData(respDate.heroData[index]);
                    mFriendInfo.friendHeroDataList.Add(mFriendHeroInfo);
                }

                if (eventQueryFriend != null)
                {
                    eventQueryFriend(respDate.id);
                }
            }
                                         );
        }
        else
        {
            // Same create-or-update rule and hero list rebuild as the TestData branch.
            NetworkMsg.queryFriend(1, id, String.Empty, (object resp, int errCode) =>
            {
                if (errCode != Errors.OK)
                {
                    Log.error("net", "tryQueryFriend(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.QueryFriendDataResp respDate = resp as Protocol.QueryFriendDataResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "tryQueryFriend(), failed,result = " + respDate.result);
                    return;
                }

                FriendInfo mFriendInfo = getFriend(respDate.id);
                if (mFriendInfo == null)
                {
                    mFriendInfo = new FriendInfo(
                        respDate.id,
                        respDate.name,
                        respDate.headIcon,
                        respDate.fightPower,
                        0,
                        false, false, false, false,
                        0,
                        FriendStatusEnum.Stranger,
                        respDate.level,
                        0,
                        respDate.heroCount,
                        String.Empty,
                        0);
                    friendList.Add(mFriendInfo);
                }
                else
                {
                    mFriendInfo.fightPower = respDate.fightPower;
                    mFriendInfo.heroCount = respDate.heroCount;
                }
                mFriendInfo.friendHeroDataList.Clear();
                for (int index = 0; index < respDate.heroData.Count; ++index)
                {
                    FriendHeroData mFriendHeroInfo = new FriendHeroData(respDate.heroData[index]);
                    mFriendInfo.friendHeroDataList.Add(mFriendHeroInfo);
                }

                if (eventQueryFriend != null)
                {
                    eventQueryFriend(respDate.id);
                }
            }
                                        );
        }

        return true;
    }

    /// <summary>
    /// Gives a gift to one friend; the local send flag changes only after the server confirms it.
    /// </summary>
    public bool tryDonatePhysical(int id)
    {
        if (TestData.isTestData_friend)
        {
            TestData.donatePhysicalFriend(id, (object resp, int errCode) =>
            {
                if (errCode != Errors.OK)
                {
                    Log.error("net", "tryDonatePhysical(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.DonateFriendPhysicalResp respDate = resp as Protocol.DonateFriendPhysicalResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "tryDonatePhysical(), failed,result = " + respDate.result);
                    return;
                }

                // Uses the id the server echoes back, so the flag is set on the entry the server
                // actually applied the gift to.
                donatePhysical(respDate.id);
                if (eventDonatePhysical != null)
                {
                    eventDonatePhysical(respDate.id);
                }

                Log.trace("friend", "捐赠体力 id = " + respDate.id);
            }
            );
        }
        else
        {
            // Mirrors the TestData branch: the send flag is set from the echoed id, then the event
            // fires and the trace is written.
            NetworkMsg.donatePhysicalFriend(id, (object resp, int errCode) =>
            {
                if (errCode != Errors.OK)
                {
                    Log.error("net", "tryDonatePhysical(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.DonateFriendPhysicalResp respDate = resp as Protocol.DonateFriendPhysicalResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "tryDonatePhysical(), failed,result = " + respDate.result);
                    return;
                }

                donatePhysical(respDate.id);
                if (eventDonatePhysical != null)
                {
                    eventDonatePhysical(respDate.id);
                }

                Log.trace("friend", "捐赠体力 id = " + respDate.id);
            }
                                            );
        }

        return true;
    }

    /// <summary>
    /// Marks that this player has given a gift to the friend; unknown ids are ignored without a
    /// log, and the flag is never cleared in this class.
    /// </summary>
    void donatePhysical(int id)
    {
        FriendInfo mFriendInfo = getFriend(id);
        if (mFriendInfo == null)
        {
            return;
        }

        mFriendInfo.send = true;
    }

    /// <summary>
    /// Gives gifts to all friends in one request; after success every IsFriend or WaitAccept entry
    /// is marked as sent.
    /// </summary>
    public bool tryDonatePhysicalAll()
    {
        if (TestData.isTestData_friend)
        {
            TestData.donatePhysicalAll((object resp, int errCode) =>
            {
                if (errCode != Errors.OK)
                {
                    Log.error("net", "tryDonatePhysicalAll(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.DonateAllFriendPhysicalResp respDate = resp as Protocol.DonateAllFriendPhysicalResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "tryDonatePhysicalAll(), failed,result = " + respDate.result);
                    return;
                }

                List<FriendInfo> mFriendList = getMyFriendList();
                for (int index = 0; index < mFriendList.Count; ++index)
                {
                    // Friends already marked are skipped; since donatePhysical only sets the flag,
                    // the end state is the same either way, with send true for every listed
                    // friend.
                    if (!isFriendGetPhysicalFromSelf(mFriendList[index].id))
                    {
                        donatePhysical(mFriendList[index].id);
                    }
                }

                if (eventDonatePhysicalAll != null)
                {
                    eventDonatePhysicalAll();
                }
            }
            );
        }
        else
        {

            // Same marking loop as the TestData branch, run over the current friend list rather
            // than any id list from the response.
            NetworkMsg.donatePhysicalAll((object resp, int errCode) =>
            {
                if (errCode != Errors.OK)
                {
                    Log.error("net", "tryDonatePhysicalAll(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.DonateAllFriendPhysicalResp respDate = resp as Protocol.DonateAllFriendPhysicalResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "tryDonatePhysicalAll(), failed,result = " + respDate.result);
                    return;
                }

                List<FriendInfo> mFriendList = getMyFriendList();
                for (int index = 0; index < mFriendList.Count; ++index)
                {
                    if (!isFriendGetPhysicalFromSelf(mFriendList[index].id))
                    {
                        donatePhysical(mFriendList[index].id);
                    }
                }

                if (eventDonatePhysicalAll != null)
                {
                    eventDonatePhysicalAll();
                }
            }
                                               );
        }

        return true;
    }

    /// <summary>
    /// Collects the gift one friend sent; the acknowledge flag and the counters come from the
    /// server's response.
    /// </summary>
    public bool tryReceiveFriendPhysical(int id)
    {
        if (TestData.isTestData_friend)
        {
            TestData.receiveFriendPhysical(id, (object resp, int errCode) =>
            {
                if (errCode != Errors.OK)
                {
                    Log.error("net", "tryReceiveFriendPhysicalint(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.ReceiveFriendPhysicalResp respDate = resp as Protocol.ReceiveFriendPhysicalResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "tryReceiveFriendPhysicalint(), failed,result = " + respDate.result);
                    return;
                }

                // As in the collect-all path, receivePhysical runs before the counters are
                // updated, so its limit check sees the count from before this gift.
                receivePhysical(respDate.id);
                // Both counters are replaced with the server's values rather than incremented, so
                // the cache follows the server even if an earlier response was missed.
                receiveGiftTimes = respDate.receiveGiftTimes;
                receiveGiftTimesMax = respDate.receiveGiftTimesMax;
                if (eventReceivePhysical != null)
                {
                    eventReceivePhysical(respDate.id);
                }
            }
                                             );
        }
        else
        {
            // Same order as the TestData branch: acknowledge first, then the counters, then the
            // event.
            NetworkMsg.receiveFriendPhysical(id, (object resp, int errCode) =>
            {
                if (errCode != Errors.OK)
                {
                    Log.error("net", "tryReceiveFriendPhysicalint(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.ReceiveFriendPhysicalResp respDate = resp as Protocol.ReceiveFriendPhysicalResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "tryReceiveFriendPhysicalint(), failed,result = " + respDate.result);
                    return;
                }

                // receivePhysical runs before the counters are set, so the limit check inside it
                // uses the count from before this gift and the last allowed gift is acknowledged.
                receivePhysical(respDate.id);
                receiveGiftTimes = respDate.receiveGiftTimes;
                receiveGiftTimesMax = respDate.receiveGiftTimesMax;
                if (eventReceivePhysical != null)
                {
                    eventReceivePhysical(respDate.id);
                }
            }
                                                     );
        }

        return true;
    }

    /// <summary>
    /// Sets receiveAck only while the stored collect count is below the limit. Example:
    /// receiveGiftTimes 5 with receiveGiftTimesMax 5 leaves the flag unchanged; 4 with 5 sets it.
    /// Unknown ids are ignored.
    /// </summary>
    void receivePhysical(int id)
    {
        FriendInfo mFriendInfo = getFriend(id);
        if (mFriendInfo == null)
        {
            return;
        }

        if (receiveGiftTimes >= receiveGiftTimesMax)
        {
            return;
        }

        mFriendInfo.receiveAck = true;
    }

    /// <summary>
    /// Collects gifts from all friends at once; the server lists which ids were collected, and only
    /// those entries are acknowledged here.
    /// </summary>
    public bool tryReceivePhysicalAll()
    {
        if (TestData.isTestData_friend)
        {
            TestData.receivePhysicalAll((object resp, int errCode) =>
            {
                if (errCode != Errors.OK)
                {
                    Log.error("net", "tryReceivePhysicalAll(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.ReceiveAllFriendPhysicalResp respDate = resp as Protocol.ReceiveAllFriendPhysicalResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "tryReceivePhysicalAll(), failed,result = " + respDate.result);
                    return;
                }

                // For each collected id the inner loop scans the friend list, so the work grows as
                // the number of listed ids times the number of friends; ids of players not listed
                // as friends are ignored.
                List<FriendInfo> mFriendList = getMyFriendList();
                for (int index = 0; index < respDate.receivedList.Count; ++index)
                {
                    foreach (var item in mFriendList)
                    {
                        if (item.id == respDate.receivedList[index])
                        {
                            // Acknowledges only a gift that was sent and not yet collected; the
                            // counters are not changed inside this loop, so receivePhysical's
                            // limit check gives the same answer for every id.
                            if (isFriendSendPhysicalToSelf(item.id) && !isGetPhysicalFromFriend(item.id))
                            {
                                receivePhysical(respDate.receivedList[index]);
                            }
                        }
                    }
                }

                // The counters are updated only after the loop, which is why the limit check
                // inside it used the values from before this request.
                receiveGiftTimes = respDate.receiveGiftTimes;
                receiveGiftTimesMax = respDate.receiveGiftTimesMax;
                if (eventReceivePhysicalAll != null)
                {
                    // robFlag from the response is handed to listeners unchanged as the delegate's
                    // int argument.
                    eventReceivePhysicalAll(respDate.robFlag);
                }
            }
            );
        }
        else
        {
            // Same nested match and counter order as the TestData branch.
            NetworkMsg.receivePhysicalAll((object resp, int errCode) =>
            {
                if (errCode != Errors.OK)
                {
                    Log.error("net", "tryReceivePhysicalAll(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.ReceiveAllFriendPhysicalResp respDate = resp as Protocol.ReceiveAllFriendPhysicalResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "tryReceivePhysicalAll(), failed,result = " + respDate.result);
                    return;
                }

                List<FriendInfo> mFriendList = getMyFriendList();
                for (int index = 0; index < respDate.receivedList.Count; ++index)
                {
                    foreach (var item in mFriendList)
                    {
                        if (item.id == respDate.receivedList[index])
                        {
                            if (isFriendSendPhysicalToSelf(item.id) && !isGetPhysicalFromFriend(item.id))
                            {
                                receivePhysical(respDate.receivedList[index]);
                            }
                        }
                    }
                }

                receiveGiftTimes = respDate.receiveGiftTimes;
                receiveGiftTimesMax = respDate.receiveGiftTimesMax;
                if (eventReceivePhysicalAll != null)
                {
                    eventReceivePhysicalAll(respDate.robFlag);
                }
            }
                                                   );
        }

        return true;
    }

    /// <summary>
    /// Local effect of a sent invitation: the player is dropped from the recommendations, and their
    /// status in friendList is left as it was. When the id is not in friendList the method logs and
    /// returns before touching the recommendation list.
    /// </summary>
    void inviteFriend(int id)
    {
        FriendInfo mRef = getFriend(id);
        if (mRef == null)
        {
            Log.trace("friend", "error InviteFriend id = " + id);
            return;
        }

        FriendInfo mFindItem = recommendFriendList.Find(mItem => (mItem.id == id));
        if (mFindItem != null)
        {
            recommendFriendList.Remove(mFindItem);
        }
    }

    /// <summary>
    /// Sends invitations to several players; the server's idList says which ones went through, and
    /// only those leave the recommendation list.
    /// </summary>
    public bool tryMultiInviteFriend(List<int> idList)
    {
        if (TestData.isTestData_friend)
        {
            TestData.multiInviteFriend(idList, (object resp, int errCode) =>
            {
                // FriendPartlyDone counts as a partial success: it is logged as a trace and
                // processing goes on, while any other non-OK code stops here.
                if (errCode == Errors.FriendPartlyDone)
                {
                    Log.trace("friend", "tryMultiInviteFriend(), failed,errCode: " + errCode);
                }
                else if (errCode != Errors.OK)
                {
                    Log.error("net", "tryMultiInviteFriend(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.MultiInviteFriendResp respDate = resp as Protocol.MultiInviteFriendResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "tryMultiInviteFriend(), failed,result = " + respDate.result);
                    return;
                }

                // Iterates the server's idList rather than the argument, so ids the server
                // rejected stay in the recommendations.
                for (int index = 0; index < respDate.idList.Count; ++index)
                {
                    inviteFriend(respDate.idList[index]);
                }

                // errCode is forwarded, so listeners can tell a full success (OK) from a partial
                // one (FriendPartlyDone); no other code reaches this line.
                if (eventMultiInviteFriend != null)
                {
                    eventMultiInviteFriend(respDate.idList, errCode);
                }

                for (int index = 0; index < respDate.idList.Count; ++index)
                {
                    Log.trace("friend", "添加多个好友 id = " + respDate.idList[index]);
                }
            }
            );
        }
        else
        {
            // Same partial-success handling as the TestData branch.
            NetworkMsg.multiInviteFriend(idList, (object resp, int errCode) =>
            {
                if (errCode == Errors.FriendPartlyDone)
                {
                    Log.trace("friend", "tryMultiInviteFriend(), failed,errCode: " + errCode);
                }
                else if (errCode != Errors.OK)
                {
                    Log.error("net", "tryMultiInviteFriend(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.MultiInviteFriendResp respDate = resp as Protocol.MultiInviteFriendResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "tryMultiInviteFriend(), failed,result = " + respDate.result);
                    return;
                }

                for (int index = 0; index < respDate.idList.Count; ++index)
                {
                    inviteFriend(respDate.idList[index]);
                }

                if (eventMultiInviteFriend != null)
                {
                    eventMultiInviteFriend(respDate.idList, errCode);
                }

                for (int index = 0; index < respDate.idList.Count; ++index)
                {
                    Log.trace("friend", "添加多个好友 id = " + respDate.idList[index]);
                }
            }
                                            );
        }

        return true;
    }

    /// <summary>
    /// Answers every pending request with the same choice, built from the current Request entries;
    /// with none pending it still sends an empty list and returns true.
    /// </summary>
    public bool tryAcceptInviteAllFriend(FriendAcceptEnum accept)
    {
        List<FriendInfo> mFriendInfoList = getRequestFriendList();
        List<FriendAcceptInviate> acceptInviateList = new List<FriendAcceptInviate>();
        for (int index = 0; index < mFriendInfoList.Count; ++index)
        {
            FriendAcceptInviate facceptInviate = new FriendAcceptInviate();
            facceptInviate.id = mFriendInfoList[index].id;
            facceptInviate.accept = accept;
            acceptInviateList.Add(facceptInviate);
        }
        // The result is not checked; status changes arrive later through tryAcceptInviteFriend's
        // callback.
        tryAcceptInviteFriend(acceptInviateList);

        return true;
    }

    /// <summary>
    /// Sends accept or reject answers for incoming requests; statuses change only for the ids and
    /// answers the server returns.
    /// </summary>
    public bool tryAcceptInviteFriend(List<FriendAcceptInviate> acceptInviateList)
    {
        if (TestData.isTestData_friend)
        {
            TestData.acceptInviteFriend(acceptInviateList, (object resp, int errCode) =>
            {
                // FriendListFull and FriendPartlyDone are logged as traces and the response is
                // still applied, so a partly accepted batch updates the entries the server did
                // accept.
                if (errCode == Errors.FriendListFull)
                {
                    Log.trace("friend", "tryMultiInviteFriend(), failed,errCode: " + errCode);
                }
                else if (errCode == Errors.FriendPartlyDone)
                {
                    Log.trace("friend", "tryMultiInviteFriend(), failed,errCode: " + errCode);
                }
                else if (errCode != Errors.OK)
                {
                    Log.error("net", "tryAcceptInviteFriend(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.AcceptInviteFriendResp respDate = resp as Protocol.AcceptInviteFriendResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "tryAcceptInviteFriend(), failed,result = " + respDate.result);
                    return;
                }

                for (int index = 0; index < respDate.inviteList.Count; ++index)
                {
                    // Ids missing from the cache are skipped, so the event below may list ids that
                    // had no local entry.
                    FriendInfo mRef = getFriend(respDate.inviteList[index].id);
                    if (mRef == null)
                    {
                        continue;
                    }

                    // The server's int answer is compared with the enum cast to int: Yes gives
                    // IsFriend, No gives Stranger, and any other value leaves the status
                    // unchanged.
                    if (respDate.inviteList[index].accept == (int)FriendAcceptEnum.Yes)
                    {

                        mRef.status = FriendStatusEnum.IsFriend;
                    }
                    else if (respDate.inviteList[index].accept == (int)FriendAcceptEnum.No)
                    {
                        mRef.status = FriendStatusEnum.Stranger;
                    }
                }

                // The event list is built only when someone is subscribed, converting each int
                // answer back to FriendAcceptEnum; errCode can be OK, FriendListFull or
                // FriendPartlyDone here.
                if (eventAcceptInviteFriend != null)
                {
                    List<FriendAcceptInviate> acceptInviate = new List<FriendAcceptInviate>();
                    for (int index = 0; index < respDate.inviteList.Count; ++index)
                    {
                        FriendAcceptInviate mInviate = new FriendAcceptInviate();
                        mInviate.id = respDate.inviteList[index].id;
                        mInviate.accept = (FriendAcceptEnum)respDate.inviteList[index].accept;
                        acceptInviate.Add(mInviate);
                    }

                    eventAcceptInviteFriend(acceptInviate, errCode);
                }

                for (int index = 0; index < respDate.inviteList.Count; ++index)
                {
                    Log.trace("friend", "接受好友邀请 id = " + respDate.inviteList[index].id + " accept = " + respDate.inviteList[index].accept);
                }

            }
            );
        }
        else
        {
            // Same tolerated error codes and status mapping as the TestData branch.
            NetworkMsg.acceptInviteFriend(acceptInviateList, (object resp, int errCode) =>
            {
                if (errCode == Errors.FriendListFull)
                {
                    Log.trace("friend", "tryMultiInviteFriend(), failed,errCode: " + errCode);
                }
                else if (errCode == Errors.FriendPartlyDone)
                {
                    Log.trace("friend", "tryMultiInviteFriend(), failed,errCode: " + errCode);
                }
                else if (errCode != Errors.OK)
                {
                    Log.error("net", "tryAcceptInviteFriend(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.AcceptInviteFriendResp respDate = resp as Protocol.AcceptInviteFriendResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "tryAcceptInviteFriend(), failed,result = " + respDate.result);
                    return;
                }

                for (int index = 0; index < respDate.inviteList.Count; ++index)
                {
                    FriendInfo mRef = getFriend(respDate.inviteList[index].id);
                    if (mRef == null)
                    {
                        continue;
                    }

                    if (respDate.inviteList[index].accept == (int)FriendAcceptEnum.Yes)
                    {

                        mRef.status = FriendStatusEnum.IsFriend;
                    }
                    else if (respDate.inviteList[index].accept == (int)FriendAcceptEnum.No)
                    {
                        mRef.status = FriendStatusEnum.Stranger;
                    }
                }

                if (eventAcceptInviteFriend != null)
                {
                    List<FriendAcceptInviate> acceptInviate = new List<FriendAcceptInviate>();
                    for (int index = 0; index < respDate.inviteList.Count; ++index)
                    {
                        FriendAcceptInviate mInviate = new FriendAcceptInviate();
                        mInviate.id = respDate.inviteList[index].id;
                        mInviate.accept = (FriendAcceptEnum)respDate.inviteList[index].accept;
                        acceptInviate.Add(mInviate);
                    }

                    eventAcceptInviteFriend(acceptInviate, errCode);
                }

                for (int index = 0; index < respDate.inviteList.Count; ++index)
                {
                    Log.trace("friend", "接受好友邀请 id = " + respDate.inviteList[index].id + " accept = " + respDate.inviteList[index].accept);
                }
            }
                                           );
        }

        return true;
    }

    void friendAcceptInviteNotify(int commandId, int requestId, System.Object packet)
    {
    }

    /// <summary>
    /// Removing a friend only turns the entry into a Stranger; it stays in friendList, so getFriend
    /// still finds it and the status-filtered lists no longer show it.
    /// </summary>
    void removeFriend(int id)
    {
        FriendInfo mRef = getFriend(id);
        if (mRef == null)
        {
            Log.trace("friend", "error removeFriend id = " + id);
            return;
        }

        mRef.status = FriendStatusEnum.Stranger;
    }

    /// <summary>
    /// Removes several friends; the callback applies removal to the ids the server returns, not to
    /// the ids that were asked for.
    /// </summary>
    public bool tryMultiRemoveFriend(List<int> idList)
    {
        if (TestData.isTestData_friend)
        {
            TestData.multiRemoveFriend(idList, (object resp, int errCode) =>
            {
                if (errCode != Errors.OK)
                {
                    Log.error("net", "tryMultiRemoveFriend(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.MultiRemoveFriendResp respDate = resp as Protocol.MultiRemoveFriendResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "tryMultiRemoveFriend(), failed,result = " + respDate.result);
                    return;
                }

                // Each returned id becomes a Stranger; ids not cached are logged as traces and
                // skipped.
                for (int index = 0; index < respDate.idList.Count; ++index)
                {
                    removeFriend(respDate.idList[index]);
                }

                if (eventMultiRemoveFriend != null)
                {
                    eventMultiRemoveFriend(respDate.idList);
                }

                for (int index = 0; index < respDate.idList.Count; ++index)
                {
                    Log.trace("friend", "删除多个好友 id = " + respDate.idList[index]);
                }
            }
            );
        }
        else
        {
            // Same removal handling as the TestData branch.
            NetworkMsg.multiRemoveFriend(idList, (object resp, int errCode) =>
            {
                if (errCode != Errors.OK)
                {
                    Log.error("net", "tryMultiRemoveFriend(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.MultiRemoveFriendResp respDate = resp as Protocol.MultiRemoveFriendResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "tryMultiRemoveFriend(), failed,result = " + respDate.result);
                    return;
                }

                for (int index = 0; index < respDate.idList.Count; ++index)
                {
                    removeFriend(respDate.idList[index]);
                }

                if (eventMultiRemoveFriend != null)
                {
                    eventMultiRemoveFriend(respDate.idList);
                }

                for (int index = 0; index < respDate.idList.Count; ++index)
                {
                    Log.trace("friend", "删除多个好友 id = " + respDate.idList[index]);
                }
            }
                                         );
        }

        return true;
    }

    /// <summary>
    /// Ban sets Blacklist and RemoveBan sets Stranger; any other type leaves the status unchanged.
    /// In every case the player is also dropped from the recommendations.
    /// </summary>
    void banFriend(FriendBanTypeEnum type, int id)
    {
        FriendInfo mRef = getFriend(id);
        if (mRef == null)
        {
            Log.trace("friend", "error banFriend id = " + id);
            return;
        }

        if (type == FriendBanTypeEnum.Ban)
        {
            mRef.status = FriendStatusEnum.Blacklist;
        }
        else if (type == FriendBanTypeEnum.RemoveBan)
        {
            mRef.status = FriendStatusEnum.Stranger;
        }

        FriendInfo mFindItem = recommendFriendList.Find(mItem => (mItem.id == id));
        if (mFindItem != null)
        {
            recommendFriendList.Remove(mFindItem);
        }
    }

    /// <summary>
    /// Bans or unbans one player; the local change is applied only after the server accepts.
    /// </summary>
    public bool tryBanFriend(FriendBanTypeEnum type, int id)
    {
        if (TestData.isTestData_friend)
        {
            TestData.banFriend((int)type, id, (object resp, int errCode) =>
            {
                if (errCode != Errors.OK)
                {
                    Log.error("net", "tryBanFriend(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.BanFriendResp respDate = resp as Protocol.BanFriendResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "tryBanFriend(), failed,result = " + respDate.result);
                    return;
                }

                // The local update uses the type that was requested together with the id the
                // server echoes, while the event below carries the type as the server returned it.
                banFriend(type, respDate.id);
                if (eventBanFriend != null)
                {
                    eventBanFriend((FriendBanTypeEnum)respDate.type, respDate.id);
                }
                Log.trace("friend", "屏蔽 解除屏蔽 id = " + respDate.id + " type = " + respDate.type);
            }
            );
        }
        else
        {
            // Same handling as the TestData branch, including the split between the requested type
            // and the returned type.
            NetworkMsg.banFriend((int)type, id, (object resp, int errCode) =>
            {
                if (errCode != Errors.OK)
                {
                    Log.error("net", "tryBanFriend(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.BanFriendResp respDate = resp as Protocol.BanFriendResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "tryBanFriend(), failed,result = " + respDate.result);
                    return;
                }

                banFriend(type, respDate.id);
                if (eventBanFriend != null)
                {
                    eventBanFriend((FriendBanTypeEnum)respDate.type, respDate.id);
                }
                Log.trace("friend", "屏蔽 解除屏蔽 id = " + respDate.id + " type = " + respDate.type);
            }
                                            );
        }

        return true;
    }

    /// <summary>
    /// Finds a player by name and blacklists them in one request; the local entry is changed only
    /// when that player is already cached, since banFriend does nothing for unknown ids.
    /// </summary>
    public bool trySeachAndBanFriendReq(string name)
    {
        if (TestData.isTestData_friend)
        {
            TestData.seachAndBanFriend(name, (object resp, int errCode) =>
            {
                if (errCode != Errors.OK)
                {
                    Log.error("net", "trySeachAndBanFriendReq(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.SeachAndBanFriendResp respDate = resp as Protocol.SeachAndBanFriendResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "trySeachAndBanFriendReq(), failed,result = " + respDate.result);
                    return;
                }

                // respDate.friendData is read directly here, with no null check like the one in
                // trySearchPlayer.
                banFriend(FriendBanTypeEnum.Ban, respDate.friendData.id);
                if (eventSeachAndBanFriend != null)
                {
                    eventSeachAndBanFriend();
                }
                Log.trace("friend", "搜索并拉黑 id = " + respDate.friendData.id + " name = " + respDate.friendData.name);
            }
            );
        }
        else
        {
            // Same ban-by-name handling as the TestData branch.
            NetworkMsg.seachAndBanFriend(name, (object resp, int errCode) =>
            {
                if (errCode != Errors.OK)
                {
                    Log.error("net", "trySeachAndBanFriendReq(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.SeachAndBanFriendResp respDate = resp as Protocol.SeachAndBanFriendResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "trySeachAndBanFriendReq(), failed,result = " + respDate.result);
                    return;
                }

                banFriend(FriendBanTypeEnum.Ban, respDate.friendData.id);
                if (eventSeachAndBanFriend != null)
                {
                    eventSeachAndBanFriend();
                }
                Log.trace("friend", "搜索并拉黑 id = " + respDate.friendData.id + " name = " + respDate.friendData.name);
            }
                                         );
        }

        return true;
    }

    /// <summary>
    /// Buys more friend slots, asking for FormulaTable.g_nFriendBuyAdd more; on success the
    /// player's capacity and diamond balance are replaced with the server's values.
    /// </summary>
    public bool tryAddFriendCount()
    {
        if (TestData.isTestData_friend)
        {
            TestData.addFriendCount(FormulaTable.g_nFriendBuyAdd, (object resp, int errCode) =>
            {
                if (errCode != Errors.OK)
                {
                    Log.error("net", "tryAddFriendCount(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.AddFriendCountResp respDate = resp as Protocol.AddFriendCountResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "tryAddFriendCount(), failed,result = " + respDate.result);
                    return;
                }

                // Only the player's friendPoint is updated; the friendNumMax field here keeps the
                // value from the last full fetch.
                Player.getPlayBaseInfo().friendPoint = respDate.friendNumMax;
                Player.getPlayBaseInfo().diamond = respDate.leftDiamond;
                // Clamps the balance into [0, Int32.MaxValue], so a negative balance from the
                // server, such as -5, is stored as 0.
                Player.getPlayBaseInfo().diamond = Mathf.Clamp(Player.getPlayBaseInfo().diamond, 0, Int32.MaxValue);

                if (eventAddFriendCount != null)
                {
                    eventAddFriendCount();
                }
            }
            );
        }
        else
        {
            // Same capacity and diamond update as the TestData branch.
            NetworkMsg.addFriendCount(FormulaTable.g_nFriendBuyAdd, (object resp, int errCode) =>
            {
                if (errCode != Errors.OK)
                {
                    Log.error("net", "tryAddFriendCount(), failed,errCode: " + errCode);
                    return;
                }

                Protocol.AddFriendCountResp respDate = resp as Protocol.AddFriendCountResp;
                if (respDate == null)
                {
                    return;
                }

                if (respDate.result != 0)
                {
                    Log.error("friend", "tryAddFriendCount(), failed,result = " + respDate.result);
                    return;
                }

                Player.getPlayBaseInfo().friendPoint = respDate.friendNumMax;
                Player.getPlayBaseInfo().diamond = respDate.leftDiamond;
                Player.getPlayBaseInfo().diamond = Mathf.Clamp(Player.getPlayBaseInfo().diamond, 0, Int32.MaxValue);

                if (eventAddFriendCount != null)
                {
                    eventAddFriendCount();
                }
            }
                                          );
        }

        return true;
    }

    /// <summary>
    /// Registers the handler for the server's become-friends push; until this is called those
    /// pushes are not applied to this cache.
    /// </summary>
    public bool AddFriendUpdate()
    {
        NetworkMsg.registerServerInformHandler(MessageCommand.BecomeFriendsCommand, (Data) =>
        {
            Protocol.BecomeFriendResp respDate = Data as Protocol.BecomeFriendResp;
            if (respDate == null)
            {
                return;
            }

            if (respDate.friendData != null)
            {
                // A push about the local player's own id is ignored, so the player never appears
                // in their own list.
                if (respDate.friendData.id == Player.getPlayBaseInfo().userId)
                {
                    return;
                }

                // Unknown players are added with whatever status the push carries, while a cached
                // entry is forced to IsFriend and keeps its other fields.
                FriendInfo mRef = getFriend(respDate.friendData.id);
                if (mRef == null)
                {
                    FriendInfo mFriendInfo = new FriendInfo(
                        respDate.friendData.id,
                        respDate.friendData.name,
                        respDate.friendData.headIcon,
                        respDate.friendData.fightPower,
                        respDate.friendData.lastOnlineTime,
                        respDate.friendData.send,
                        respDate.friendData.sendAck,
                        respDate.friendData.receive,
                        respDate.friendData.receiveAck,
                        respDate.friendData.pvpRank,
                        (FriendStatusEnum)respDate.friendData.status,
                        respDate.friendData.level,
                        0, 0,
                        respDate.friendData.guildName,
                        respDate.friendData.vipLevel);
                    friendList.Add(mFriendInfo);
                }
                else
                {
                    mRef.status = FriendStatusEnum.IsFriend;
                }
            }
        }
        );

        return true;
    }

    /// <summary>
    /// Registers the handler for the server's unfriend push, which sends the player back to
    /// Stranger with the same rule as a local removal.
    /// </summary>
    public bool RemoveFriendUpdate()
    {
        NetworkMsg.registerServerInformHandler(MessageCommand.DefriendCommmand, (Data) =>
        {
            Protocol.DefriendResp respDate = Data as Protocol.DefriendResp;
            if (respDate == null)
            {
                return;
            }

            // Unknown ids only produce a trace log inside removeFriend.
            removeFriend(respDate.friendId);
        }
        );

        return true;
    }

    /// <summary>
    /// Registers the handler for the incoming-invite push; the push body is not read, and the
    /// handler reacts the same way to every invite.
    /// </summary>
    public bool FriendInvitePost()
    {
        NetworkMsg.registerServerInformHandler(MessageCommand.FriendInviteCommand, (data) =>
        {
            Protocol.FriendInviteResp resp = data as Protocol.FriendInviteResp;
            // Flags a new friend message first, then fetches the full list again so the new
            // Request entry appears.
            Player.getNewMessageManager().addMessageByType(NewMessageType.Friend);
            // The full refresh clears and rebuilds friendList and raises eventGetAll when it
            // completes.
            tryGetFriendData();
        }
        );

        return true;
    }

    //--------------------redDot---------------------

    private void registerBaseRedDot()
    {
        // Each badge is created only while its field is still null, so calling this again leaves
        // existing badges and their callbacks as they are.
        if (Friend == null)
        {
            Friend = BaseRedDot.create(3000);
            Friend.UnreadCount = 0;
        }

        if (FriendList == null)
        {
            FriendList = BaseRedDot.create(3001);
            FriendList.UnreadCount = 0;
        }

        if (FriendPlunderGet == null)
        {
            FriendPlunderGet = BaseRedDot.create(3002);
            int nValue = 0;
            // At construction friendList is empty, so this starts at 0; the value becomes 1 only
            // when RefreshCount runs after friend data exists.
            if (isReceiveFlag())
            {
                nValue = 1;
            }
            FriendPlunderGet.UnreadCount = nValue;
            // The callback reruns the check against the current friend list, so the badge follows
            // receive and acknowledge changes whenever its owner asks for a refresh.
            FriendPlunderGet.RefreshCount = () =>
            {
                getFriendPlunderGetCount();
            };
        }

        if (FriendPlunderGive == null)
        {
            FriendPlunderGive = BaseRedDot.create(3003);
            int nValue = 0;
            // The give badge is 1 when any friend is still waiting for a gift, and 0 otherwise or
            // when there are no friends.
            if (isSendFlag())
            {
                nValue = 1;
            }
            FriendPlunderGive.UnreadCount = nValue;
            FriendPlunderGive.RefreshCount = () =>
            {
                getFriendPlunderGiveCount();
            };
        }

        if (FriendApply == null)
        {
            FriendApply = BaseRedDot.create(3004);
            // Unlike the gift badges, which show at most 1, this badge shows the full number of
            // pending requests.
            FriendApply.UnreadCount = getRequestFriendCount();
            FriendApply.RefreshCount = () =>
            {
                getFriendApplyCount();
            };
        }
    }

    /// <summary>
    /// Sets the collect badge to 1 or 0 from isReceiveFlag; the null check keeps it harmless if it
    /// runs before the badge exists.
    /// </summary>
    void getFriendPlunderGetCount()
    {
        if (FriendPlunderGet != null)
        {
            int nValue = 0;
            if (isReceiveFlag())
            {
                nValue = 1;
            }
            FriendPlunderGet.UnreadCount = nValue;
        }
    }

    /// <summary>
    /// Sets the give badge to 1 or 0 from isSendFlag, with the same null guard.
    /// </summary>
    void getFriendPlunderGiveCount()
    {
        if (FriendPlunderGive != null)
        {
            int nValue = 0;
            if (isSendFlag())
            {
                nValue = 1;
            }
            FriendPlunderGive.UnreadCount = nValue;
        }
    }

    /// <summary>
    /// Sets the request badge to the current number of Request entries, for example 3 pending
    /// requests give 3.
    /// </summary>
    void getFriendApplyCount()
    {
        if (FriendApply != null)
        {
            FriendApply.UnreadCount = getRequestFriendCount();
        }
    }

    /// <summary>
    /// Raised after a full fetch has replaced the cache and the counters.
    /// </summary>
    public delegate void FriendEventGetAll();

    public delegate void FriendEventGetRecommend();

    /// <summary>
    /// Carries the id of the player found; the entry can be read with getFriend.
    /// </summary>
    public delegate void FriendEventSearch(int id);

    public delegate void FriendEventQueryFriend(int id);

    public delegate void FriendEventDonatePhysical(int id);

    public delegate void FriendEventDonatePhysicalAll();

    public delegate void FriendEventReceivePhysical(int id);

    /// <summary>
    /// The argument is the response's robFlag, passed through unchanged.
    /// </summary>
    public delegate void FriendEventReceivePhysicalAll(int physical);

    /// <summary>
    /// errCode is OK or FriendPartlyDone; idList holds only the ids the server accepted.
    /// </summary>
    public delegate void MultiInviteFriend(List<int> idList, int errCode);

    /// <summary>
    /// The list is rebuilt from the server's answers; errCode is OK, FriendListFull or
    /// FriendPartlyDone.
    /// </summary>
    public delegate void AcceptInviteFriend(List<FriendAcceptInviate> acceptInviateList, int errCode);

    public delegate void FriendEventAcceptInviteNotify();

    public delegate void MultiRemoveFriend(List<int> idList);

    /// <summary>
    /// The type comes from the server's response, which can differ from the type used for the local
    /// status change.
    /// </summary>
    public delegate void BanFriend(FriendBanTypeEnum type, int id);

    public delegate void SeachAndBanFriend();

    public delegate void AddFriendCount();
}
