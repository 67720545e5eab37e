/*
 * Keeps one player's friend state and answers the friend commands against it. Other players'
 * profiles and hero lists sit in players and heroes. relations holds a status and four
 * stamina-gift flags for each other player, and ids with no entry read as strangers. answer
 * switches on the command number, casts the message to that command's request type, updates
 * relations or counters, and builds each reply record with proto, which merges a profile with its
 * relation. Any status change through setStatus replaces the whole relation, so the gift flags
 * start over. donate and collect keep the gift rules for the single and batch commands.
 */
using System;
using System.Collections.Generic;
using Protocol;

/// <summary>
/// One player's friend data over a set of other players, and the rules of the friend requests
/// (commands 609-622) applied to it. The stand-in server keeps one per player; TestData keeps one
/// in memory so that the friend screens work offline the same way.
/// </summary>
public class FriendBook
{
    /// <summary>
    /// Most strangers a FlushRecommendFriendCommand reply lists.
    /// </summary>
    public const int RecommendCount = 5;

    /// <summary>
    /// Per other player: the friendship status plus the gift flags below.
    /// </summary>
    public class Relation
    {
        public FriendStatusEnum status;
        // send: this player gave me stamina, sendAck: I collected it; receive: I gave this player
        // stamina, receiveAck: they collected it.
        public bool send, sendAck, receive, receiveAck;
    }

    // The other players' profiles, by id; status and gift flags come from relations.
    public Dictionary<int, FriendDataProto> players = new Dictionary<int, FriendDataProto>();
    /// <summary>
    /// Each player's heroes, copied into QueryFriendCommand replies; a player with no entry gets an
    /// empty list and heroCount 0.
    /// </summary>
    public Dictionary<int, List<HeroDataProto>> heroes = new Dictionary<int, List<HeroDataProto>>();
    /// <summary>
    /// Only players with some relationship have an entry; relation() turns a missing id into a
    /// Stranger.
    /// </summary>
    public Dictionary<int, Relation> relations = new Dictionary<int, Relation>();
    /// <summary>
    /// friendNumMax is the current friend cap, friendNumBuyMax the highest AddFriendCountCommand
    /// can raise it to, friendNumPrice the diamonds each purchase costs.
    /// </summary>
    public int friendNumMax, friendNumBuyMax, friendNumPrice;
    /// <summary>
    /// Gifts collected so far and the cap collect enforces.
    /// </summary>
    public int receiveGiftTimes, receiveGiftTimesMax;
    // The rob flags one collected gift gives, and the player's total from gifts.
    public int giftRobFlag, robFlag;
    /// <summary>
    /// Diamonds spent by AddFriendCountCommand.
    /// </summary>
    public int diamond;

    /// <summary>
    /// Returns the stored relation, or for an unknown id a fresh Stranger that is not stored, so
    /// reading never adds entries and changes to that fresh object are lost.
    /// </summary>
    public Relation relation(int id)
    {
        Relation r;
        if (!relations.TryGetValue(id, out r))
        {
            r = new Relation();
            r.status = FriendStatusEnum.Stranger;
        }
        return r;
    }

    /// <summary>
    /// Replaces any existing relation with a new one, so send, sendAck, receive and receiveAck all
    /// go back to false.
    /// </summary>
    public void setStatus(int id, FriendStatusEnum status)
    {
        Relation r = new Relation();
        r.status = status;
        relations[id] = r;
    }

    /// <summary>
    /// Builds a new record from the profile in players plus the relation's status and flags,
    /// leaving the stored profile unchanged; id must be in players, or the indexer throws
    /// KeyNotFoundException.
    /// </summary>
    FriendDataProto proto(int id)
    {
        FriendDataProto profile = players[id];
        Relation r = relation(id);
        FriendDataProto data = new FriendDataProto();
        data.id = profile.id;
        data.name = profile.name;
        data.headIcon = profile.headIcon;
        data.fightPower = profile.fightPower;
        data.lastOnlineTime = profile.lastOnlineTime;
        data.pvpRank = profile.pvpRank;
        data.level = profile.level;
        data.guildName = profile.guildName;
        data.vipLevel = profile.vipLevel;
        data.status = (int)r.status;
        data.send = r.send;
        data.sendAck = r.sendAck;
        data.receive = r.receive;
        data.receiveAck = r.receiveAck;
        return data;
    }

    /// <summary>
    /// Linear search where the first equal name wins; 0 means no match, and the callers test for
    /// it.
    /// </summary>
    int findByName(string name)
    {
        foreach (FriendDataProto profile in players.Values)
        {
            if (profile.name == name)
            {
                return profile.id;
            }
        }
        return 0;
    }

    /// <summary>
    /// Reads relations only, so players with no entry never appear, even when asking for Stranger.
    /// </summary>
    List<int> withStatus(FriendStatusEnum status)
    {
        List<int> ids = new List<int>();
        foreach (KeyValuePair<int, Relation> r in relations)
        {
            if (r.Value.status == status)
            {
                ids.Add(r.Key);
            }
        }
        return ids;
    }

    /// <summary>
    /// Counts only IsFriend; pending invitations (WaitAccept) take no room here, unlike in the
    /// invite rule.
    /// </summary>
    bool hasRoom()
    {
        return withStatus(FriendStatusEnum.IsFriend).Count < friendNumMax;
    }

    /// <summary>
    /// The reply to a friend request, or null with errCode set when there is none. A request
    /// the rules refuse gets a reply whose result is Errors.Refused.
    /// </summary>
    public object answer(int command, object message, out int errCode)
    {
        // Stays OK unless a case sets it; the batch cases return a reply and an error code
        // together.
        errCode = Errors.OK;
        switch (command)
        {
            // Lists every non-stranger relation, so blacklisted, pending and requesting players
            // come along with the friends.
            case MessageCommand.GetFriendCommand:
            {
                GetFriendDateResp resp = new GetFriendDateResp();
                foreach (int id in relations.Keys)
                {
                    if (relations[id].status != FriendStatusEnum.Stranger)
                    {
                        resp.friendData.Add(proto(id));
                    }
                }
                resp.friendNumMax = friendNumMax;
                resp.receiveGiftTimes = receiveGiftTimes;
                resp.receiveGiftTimesMax = receiveGiftTimesMax;
                return resp;
            }
            case MessageCommand.FlushRecommendFriendCommand:
            {
                FlushRecommendFriendResp resp = new FlushRecommendFriendResp();
                // Players without a relation count as strangers, so friends and blacklisted
                // players are left out; the first five in dictionary order are kept.
                foreach (int id in players.Keys)
                {
                    if (resp.recFriendData.Count < RecommendCount && relation(id).status == FriendStatusEnum.Stranger)
                    {
                        resp.recFriendData.Add(proto(id));
                    }
                }
                return resp;
            }
            case MessageCommand.SearchPlayerCommand:
            case MessageCommand.SearchAndBanFriend:
            {
                string name = command == MessageCommand.SearchPlayerCommand ? ((SeachPlayerReq)message).name : ((SeachAndBanFriendReq)message).name;
                int id = findByName(name);
                if (id == 0)
                {
                    errCode = Errors.PlayerNotFound;
                    return null;
                }
                if (command == MessageCommand.SearchPlayerCommand)
                {
                    SeachPlayerResp found = new SeachPlayerResp();
                    found.friendData = proto(id);
                    return found;
                }
                // Banning overrides any current status, an existing friendship included, and
                // clears its gift flags.
                setStatus(id, FriendStatusEnum.Blacklist);
                SeachAndBanFriendResp banned = new SeachAndBanFriendResp();
                banned.friendData = proto(id);
                return banned;
            }
            case MessageCommand.QueryFriendCommand:
            {
                QueryFriendDataReq req = (QueryFriendDataReq)message;
                // type 1 looks up by id, any other type by name; a name with no match gives 0,
                // which the ContainsKey check rejects when no player has id 0.
                int id = req.type == 1 ? req.id : findByName(req.name);
                if (!players.ContainsKey(id))
                {
                    errCode = Errors.PlayerNotFound;
                    return null;
                }
                FriendDataProto profile = players[id];
                QueryFriendDataResp resp = new QueryFriendDataResp();
                resp.id = id;
                resp.name = profile.name;
                resp.headIcon = profile.headIcon;
                resp.fightPower = profile.fightPower;
                resp.level = profile.level;
                if (heroes.ContainsKey(id))
                {
                    resp.heroData.AddRange(heroes[id]);
                }
                resp.heroCount = resp.heroData.Count;
                return resp;
            }
            case MessageCommand.DonateFriendPhysicalCommand:
            {
                DonateFriendPhysicalResp resp = new DonateFriendPhysicalResp();
                resp.id = ((DonateFriendPhysicalReq)message).id;
                // Refused when the player is neither friend nor invitee, or was already given
                // stamina.
                resp.result = donate(resp.id) ? Errors.OK : Errors.Refused;
                return resp;
            }
            case MessageCommand.DonateAllFriendPhysicalCommand:
                // donate changes only Relation objects, not the dictionary, so enumerating Keys is
                // unaffected; refused ids are skipped silently.
                foreach (int id in relations.Keys)
                {
                    donate(id);
                }
                return new DonateAllFriendPhysicalResp();
            case MessageCommand.ReceiveFriendPhysicalCommand:
            {
                ReceiveFriendPhysicalResp resp = new ReceiveFriendPhysicalResp();
                resp.id = ((ReceiveFriendPhysicalReq)message).id;
                resp.result = collect(resp.id) ? Errors.OK : Errors.Refused;
                resp.receiveGiftTimes = receiveGiftTimes;
                resp.receiveGiftTimesMax = receiveGiftTimesMax;
                return resp;
            }
            case MessageCommand.ReceiveAllFriendPhysicalCommand:
            {
                ReceiveAllFriendPhysicalResp resp = new ReceiveAllFriendPhysicalResp();
                // withStatus returns a separate list. Once receiveGiftTimes reaches its cap, later
                // friends are refused and left out of receivedList.
                foreach (int id in withStatus(FriendStatusEnum.IsFriend))
                {
                    if (collect(id))
                    {
                        resp.receivedList.Add(id);
                    }
                }
                resp.receiveGiftTimes = receiveGiftTimes;
                resp.receiveGiftTimesMax = receiveGiftTimesMax;
                // Rob flags for this batch only: 3 gifts with giftRobFlag 2 gives 6, the same
                // amount robFlag grew by.
                resp.robFlag = resp.receivedList.Count * giftRobFlag;
                return resp;
            }
            case MessageCommand.InviteBatchFriendCommand:
            {
                MultiInviteFriendResp resp = new MultiInviteFriendResp();
                foreach (int id in ((MultiInviteFriendReq)message).idList)
                {
                    // Unknown players and anyone already related are skipped without an error.
                    if (!players.ContainsKey(id) || relation(id).status != FriendStatusEnum.Stranger)
                    {
                        continue;
                    }
                    // Friends and pending invitations count together: with a cap of 10, 7 friends
                    // and 3 pending, the next invite stops the loop with FriendPartlyDone and the
                    // rest of the list is not tried.
                    if (withStatus(FriendStatusEnum.IsFriend).Count + withStatus(FriendStatusEnum.WaitAccept).Count >= friendNumMax)
                    {
                        errCode = Errors.FriendPartlyDone;
                        break;
                    }
                    setStatus(id, FriendStatusEnum.WaitAccept);
                    resp.idList.Add(id);
                }
                return resp;
            }
            case MessageCommand.AcceptInviteFriendCommand:
            {
                AcceptInviteFriendResp resp = new AcceptInviteFriendResp();
                foreach (FriendAcceptInviteProto invite in ((AcceptInviteFriendReq)message).inviteList)
                {
                    // Only players who sent this player a request are handled; others are left out
                    // of the reply.
                    if (relation(invite.id).status != FriendStatusEnum.Request)
                    {
                        continue;
                    }
                    if (invite.accept == (int)FriendAcceptEnum.Yes && !hasRoom())
                    {
                        // FriendListFull when nothing was handled yet, otherwise FriendPartlyDone;
                        // the loop goes on, so later declines still apply.
                        errCode = resp.inviteList.Count == 0 ? Errors.FriendListFull : Errors.FriendPartlyDone;
                        continue;
                    }
                    if (invite.accept == (int)FriendAcceptEnum.Yes)
                    {
                        setStatus(invite.id, FriendStatusEnum.IsFriend);
                    }
                    else
                    {
                        // A decline removes the relation, returning the player to Stranger.
                        relations.Remove(invite.id);
                    }
                    resp.inviteList.Add(invite);
                }
                return resp;
            }
            case MessageCommand.RemoveBatchFriendCommand:
            {
                MultiRemoveFriendResp resp = new MultiRemoveFriendResp();
                foreach (int id in ((MultiRemoveFriendReq)message).idList)
                {
                    // Removes whatever relation exists, blacklist included, and echoes every id
                    // back even if it had none.
                    relations.Remove(id);
                    resp.idList.Add(id);
                }
                return resp;
            }
            case MessageCommand.BanFriendCommand:
            {
                BanFriendReq req = (BanFriendReq)message;
                BanFriendResp resp = new BanFriendResp();
                resp.id = req.id;
                resp.type = req.type;
                // Ban type blacklists; any other type removes the relation, whatever its status.
                if (req.type == (int)FriendBanTypeEnum.Ban)
                {
                    setStatus(req.id, FriendStatusEnum.Blacklist);
                }
                else
                {
                    relations.Remove(req.id);
                }
                return resp;
            }
            case MessageCommand.AddFriendCountCommand:
            {
                AddFriendCountResp resp = new AddFriendCountResp();
                // Refused without spending when diamonds are short or the cap is already at its
                // maximum.
                if (diamond < friendNumPrice || friendNumMax >= friendNumBuyMax)
                {
                    resp.result = Errors.Refused;
                }
                else
                {
                    diamond -= friendNumPrice;
                    // The full price is paid even when the cap clips the increase: friendNumMax
                    // 20, count 5 and friendNumBuyMax 22 give 22.
                    friendNumMax = Math.Min(friendNumMax + ((AddFriendCountReq)message).count, friendNumBuyMax);
                }
                resp.friendNumMax = friendNumMax;
                resp.leftDiamond = diamond;
                return resp;
            }
        }
        errCode = Errors.UnknownCommand;
        return null;
    }

    // Friends and the players invited get stamina, as FriendManager lists them (getMyFriendList).
    bool donate(int id)
    {
        Relation r = relation(id);
        // Friends and pending invitees may be given stamina once; receive stays set until
        // setStatus replaces the relation.
        if ((r.status != FriendStatusEnum.IsFriend && r.status != FriendStatusEnum.WaitAccept) || r.receive)
        {
            return false;
        }
        r.receive = true;
        return true;
    }

    bool collect(int id)
    {
        Relation r = relation(id);
        // Needs a friend whose stamina was sent and not yet collected, and a collection count
        // below its cap.
        if (r.status != FriendStatusEnum.IsFriend || !r.send || r.sendAck || receiveGiftTimes >= receiveGiftTimesMax)
        {
            return false;
        }
        r.sendAck = true;
        receiveGiftTimes++;
        robFlag += giftRobFlag;
        return true;
    }
}
