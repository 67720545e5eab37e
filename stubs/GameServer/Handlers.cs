// Stands in for the game server's game rules: the answer to each command the client sends.
using System;
using System.Collections.Generic;
using Protocol;

namespace GameServerStub
{
    public static class Handlers
    {
        // Quest status values (TaskState): claimable, and claimed once the reward is drawn.
        public const int CanDraw = 2;
        public const int Drawn = 3;
        public const int NormalLevel = 1;
        public const int DiamondCost = 4;

        public static void register(GameServer server)
        {
            Dictionary<int, Type> friendRequests = new Dictionary<int, Type>
            {
                { MessageCommand.GetFriendCommand, typeof(GetFriendDateReq) },
                { MessageCommand.FlushRecommendFriendCommand, typeof(FlushRecommendFriendReq) },
                { MessageCommand.SearchPlayerCommand, typeof(SeachPlayerReq) },
                { MessageCommand.QueryFriendCommand, typeof(QueryFriendDataReq) },
                { MessageCommand.DonateFriendPhysicalCommand, typeof(DonateFriendPhysicalReq) },
                { MessageCommand.DonateAllFriendPhysicalCommand, typeof(DonateAllFriendPhysicalReq) },
                { MessageCommand.ReceiveFriendPhysicalCommand, typeof(ReceiveFriendPhysicalReq) },
                { MessageCommand.ReceiveAllFriendPhysicalCommand, typeof(ReceiveAllFriendPhysicalReq) },
                { MessageCommand.AcceptInviteFriendCommand, typeof(AcceptInviteFriendReq) },
                { MessageCommand.RemoveBatchFriendCommand, typeof(MultiRemoveFriendReq) },
                { MessageCommand.BanFriendCommand, typeof(BanFriendReq) },
                { MessageCommand.SearchAndBanFriend, typeof(SeachAndBanFriendReq) },
                { MessageCommand.AddFriendCountCommand, typeof(AddFriendCountReq) },
            };
            foreach (KeyValuePair<int, Type> request in friendRequests)
            {
                int command = request.Key;
                server.on(command, request.Value, (player, req, connection) => friend(player, command, req));
            }
            server.on(MessageCommand.InviteBatchFriendCommand, typeof(MultiInviteFriendReq), invite);
            server.on(MessageCommand.GetTaskDataCommand, typeof(GetTaskDataReq), getTaskData);
            server.on(MessageCommand.GetTaskAwardCommand, typeof(GetTaskRewardReq), getTaskAward);
            server.on(MessageCommand.GetTaskPointsAwardCommand, typeof(GetTaskPointsRewardReq), getTaskPointsAward);
            server.on(MessageCommand.GetTaskPointsAwardFlagsCommand, typeof(GetTaskPointsRewardFlagReq), getTaskPointsFlags);
            server.on(MessageCommand.GetDailySignInfo, typeof(GetDailyInfoReq), getSignInfo);
            server.on(MessageCommand.SignDailyCommand, typeof(DailySignReq), sign);
            server.on(MessageCommand.GetSummonData, typeof(GetSummonDataReq), getSummonData);
            server.on(MessageCommand.SummonReq, typeof(SummonItemReq), summon);
            server.on(MessageCommand.GetPVEDataCommand, typeof(GetPVEDataReq), getPveData);
            server.on(MessageCommand.SWeepLevelCommand, typeof(SWeepLevelReq), sweep);
            server.on(MessageCommand.GetLevelStarAwardCommand, typeof(GetLevelStarAwardReq), starAward);
            server.on(MessageCommand.GetPVEHelperCommand, typeof(GetPVEHelperReq), helpers);
            server.on(MessageCommand.FightLevelCommand, typeof(FightLevelReq), fightLevel);
            server.on(MessageCommand.FightLootCommand, typeof(FightLootReq), fightLoot);
            server.on(MessageCommand.WBReviveCommand, typeof(WBReviveReq), worldBossRevive);
            server.on(MessageCommand.GetMyRobRecordCommand, typeof(GetMyRobRecordReq), robRecords);
            server.on(MessageCommand.GetAccumulatedResInfoCommand, typeof(GetAccumulatedResInfoReq), getResourceBack);
            server.on(MessageCommand.GetAccumulatedResAwardCommand, typeof(GetAccumulatedResAwardReq), takeResourceBack);
        }

        static Reply friend(PlayerState player, int command, object request)
        {
            int errCode;
            object resp = player.answer(command, request, out errCode);
            return new Reply(resp, errCode);
        }

        // Players who accept invitations at once become friends, and the client hears it by push.
        static Reply invite(PlayerState player, object request, Connection connection)
        {
            Reply reply = friend(player, MessageCommand.InviteBatchFriendCommand, request);
            foreach (int id in ((MultiInviteFriendResp)reply.body).idList)
            {
                if (player.others[id].acceptsInvites)
                {
                    player.setStatus(id, FriendStatusEnum.IsFriend);
                    GetFriendDateResp all = (GetFriendDateResp)player.answer(MessageCommand.GetFriendCommand, null, out _);
                    BecomeFriendResp push = new BecomeFriendResp();
                    push.friendData = all.friendData.Find(f => f.id == id);
                    connection.push(MessageCommand.BecomeFriendsCommand, push);
                }
            }
            return reply;
        }

        static BattleLootProto loot(IEnumerable<ItemDropProto> drops, int times = 1)
        {
            BattleLootProto loot = new BattleLootProto();
            foreach (ItemDropProto drop in drops)
            {
                ItemDropProto d = new ItemDropProto();
                d.dropType = drop.dropType;
                d.subType = drop.subType;
                d.count = drop.count * times;
                d.dropHero = drop.dropHero;
                loot.lootItems.Add(d);
            }
            return loot;
        }

        // The list's entry that matches, made and added when there is none.
        static T entry<T>(List<T> list, Predicate<T> match, Func<T> make) where T : class
        {
            T found = list.Find(match);
            if (found == null)
            {
                found = make();
                list.Add(found);
            }
            return found;
        }

        static ItemCostProto diamondCost(PlayerState player, int count)
        {
            player.diamond -= count;
            ItemCostProto cost = new ItemCostProto();
            cost.costType = DiamondCost;
            cost.count = count;
            return cost;
        }

        static Reply getTaskData(PlayerState player, object request, Connection connection)
        {
            GetTaskDataResp resp = new GetTaskDataResp();
            foreach (Quest quest in player.world.quests)
            {
                (quest.data.typeId == 2 ? resp.dailyTaskData : resp.achievementTaskData).Add(quest.data);
            }
            return new Reply(resp);
        }

        static Reply getTaskAward(PlayerState player, object request, Connection connection)
        {
            int id = ((GetTaskRewardReq)request).id;
            Quest quest = player.world.quests.Find(q => q.data.id == id);
            GetTaskAwardResp resp = new GetTaskAwardResp();
            if (quest == null || quest.data.status != CanDraw)
            {
                resp.result = Errors.Refused;
                return new Reply(resp);
            }
            quest.data.status = Drawn;
            player.world.taskPoints += quest.points;
            resp.rewardLoot = loot(quest.awards);
            ItemDropProto points = new ItemDropProto();
            points.dropType = 15;
            points.count = quest.points;
            resp.rewardLoot.lootItems.Add(points);
            resp.taskDatas.Add(quest.data);
            return new Reply(resp);
        }

        static Reply getTaskPointsAward(PlayerState player, object request, Connection connection)
        {
            int index = ((GetTaskPointsRewardReq)request).index;
            GetTaskPointsRewardResp resp = new GetTaskPointsRewardResp();
            TaskChest chest = index >= 1 && index <= player.world.taskChests.Count ? player.world.taskChests[index - 1] : null;
            if (chest == null || chest.flag != 0 || player.world.taskPoints < chest.score)
            {
                resp.result = Errors.Refused;
                return new Reply(resp);
            }
            chest.flag = 1;
            resp.rewardLoot = loot(chest.awards);
            return new Reply(resp);
        }

        static Reply getTaskPointsFlags(PlayerState player, object request, Connection connection)
        {
            GetTaskPointsRewardFlagResp resp = new GetTaskPointsRewardFlagResp();
            resp.taskPoints = player.world.taskPoints;
            foreach (TaskChest chest in player.world.taskChests)
            {
                resp.flags.Add(chest.flag);
            }
            return new Reply(resp);
        }

        static Reply getSignInfo(PlayerState player, object request, Connection connection)
        {
            GetDailyInfoResp resp = new GetDailyInfoResp();
            resp.count = player.data.signCount;
            resp.canSign = player.data.canSign;
            resp.awards.AddRange(player.world.signAwards);
            return new Reply(resp);
        }

        static Reply sign(PlayerState player, object request, Connection connection)
        {
            DailySignResp resp = new DailySignResp();
            if (!player.data.canSign || player.data.signCount >= player.world.signAwards.Count)
            {
                resp.result = Errors.AlreadySigned;
                return new Reply(resp);
            }
            SignAward award = player.world.signAwards[player.data.signCount];
            ItemDropProto drop = new ItemDropProto();
            drop.dropType = award.type;
            drop.subType = award.id;
            drop.count = player.data.vipLevel >= award.vipLevel && award.vipLevel > 0 ? award.num * 2 : award.num;
            player.data.signCount++;
            player.data.canSign = false;
            resp.count = player.data.signCount;
            resp.canSign = false;
            resp.awards = loot(new[] { drop });
            return new Reply(resp);
        }

        static Reply getSummonData(PlayerState player, object request, Connection connection)
        {
            GetSummonDataResp resp = new GetSummonDataResp();
            resp.summonData.AddRange(player.world.summon.types);
            return new Reply(resp);
        }

        // A free summon needs its timer run out and a free draw left; any other pays diamonds.
        static Reply summon(PlayerState player, object request, Connection connection)
        {
            SummonItemReq req = (SummonItemReq)request;
            SummonData summon = player.world.summon;
            SummonDataProto type = summon.types.Find(t => t.summonType == req.summonType);
            bool free = req.freeSummon != 0;
            if (type == null || type.leftTimesDaily <= 0 || summon.pool.Count == 0
                || (free && (type.nextFreeTimeLeft > 0 || type.freeUsed >= type.freeTotal))
                || (!free && player.diamond < type.summonPrice))
            {
                return new Reply(null, Errors.Refused);
            }
            SummonItemResp resp = new SummonItemResp();
            if (free)
            {
                type.freeUsed++;
                type.nextFreeTimeLeft = summon.freeCooldown;
            }
            else
            {
                resp.costItems.Add(diamondCost(player, type.summonPrice));
            }
            resp.battleLoot = loot(new[] { summon.pool[type.totalSummonCount % summon.pool.Count] });
            type.totalSummonCount++;
            type.leftTimesDaily--;
            resp.summonType = type.summonType;
            resp.totalSummonCount = type.totalSummonCount;
            resp.nextPrice = type.summonPrice;
            resp.nextFreeTimeLeft = type.nextFreeTimeLeft;
            resp.leftTimesDaily = type.leftTimesDaily;
            return new Reply(resp);
        }

        static Reply getPveData(PlayerState player, object request, Connection connection)
        {
            PveData pve = player.world.pve;
            GetPVEDataResp resp = new GetPVEDataResp();
            resp.finalNormalLevelId = pve.finalNormalLevelId;
            resp.finalEliteLevelId = pve.finalEliteLevelId;
            resp.normalLevelsInfo.AddRange(pve.normalLevels);
            resp.eliteLevelsInfo.AddRange(pve.eliteLevels);
            resp.normalLevelStarAwardInfo.AddRange(pve.normalStarAwards);
            resp.eliteLevelStarAwardInfo.AddRange(pve.eliteStarAwards);
            return new Reply(resp);
        }

        // Only a level cleared with three stars can be swept, for sweepStamina each time.
        static Reply sweep(PlayerState player, object request, Connection connection)
        {
            SWeepLevelReq req = (SWeepLevelReq)request;
            PveData pve = player.world.pve;
            LevelInfoProto level = pve.normalLevels.Find(l => l.levelId == req.levelId) ?? pve.eliteLevels.Find(l => l.levelId == req.levelId);
            if (level == null || level.star < 3 || req.sweepCount <= 0)
            {
                return new Reply(null, Errors.Refused);
            }
            if (player.data.stamina < pve.sweepStamina * req.sweepCount)
            {
                return new Reply(null, Errors.LackStamina);
            }
            player.data.stamina -= pve.sweepStamina * req.sweepCount;
            level.challengeNum += req.sweepCount;
            SWeepLevelResp resp = new SWeepLevelResp();
            for (int i = 0; i < req.sweepCount; ++i)
            {
                SWeepResultProto result = new SWeepResultProto();
                result.levelId = req.levelId;
                result.battleLoot = loot(pve.sweepLoot);
                resp.sweepResults.Add(result);
            }
            resp.playerStamina = player.data.stamina;
            resp.robFlag = player.robFlag;
            resp.leftDoubleTimes = -1;
            return new Reply(resp);
        }

        // A campaign fight costs what a sweep of the level costs.
        static Reply fightLevel(PlayerState player, object request, Connection connection)
        {
            FightLevelReq req = (FightLevelReq)request;
            if (player.data.stamina < player.world.pve.sweepStamina)
            {
                return new Reply(null, Errors.LackStamina);
            }
            player.data.stamina -= player.world.pve.sweepStamina;
            FightLevelResp resp = new FightLevelResp();
            resp.levelId = req.levelId;
            resp.reqResult = 0;
            resp.roomId = "";
            resp.playerStamina = player.data.stamina;
            return new Reply(resp);
        }

        // A won fight (battleResult: the stars won, 0 for a loss) gives what a sweep of the level
        // gives, keeps the level's best stars and moves the progress on to it; a lost one nothing.
        static Reply fightLoot(PlayerState player, object request, Connection connection)
        {
            FightLootReq req = (FightLootReq)request;
            FightLootResp resp = new FightLootResp();
            resp.levelId = req.levelId;
            if (req.battleResult > 0)
            {
                PveData pve = player.world.pve;
                resp.battleLoot = loot(pve.sweepLoot);
                bool normal = req.levelId / 10000 == NormalLevel;
                List<LevelInfoProto> levels = normal ? pve.normalLevels : pve.eliteLevels;
                LevelInfoProto level = entry(levels, l => l.levelId == req.levelId, () => new LevelInfoProto { levelId = req.levelId });
                level.star = Math.Max(level.star, req.battleResult);
                if (normal)
                    pve.finalNormalLevelId = Math.Max(pve.finalNormalLevelId, req.levelId);
                else
                    pve.finalEliteLevelId = Math.Max(pve.finalEliteLevelId, req.levelId);
            }
            return new Reply(resp);
        }

        static Reply robRecords(PlayerState player, object request, Connection connection)
        {
            GetMyRobRecordResp resp = new GetMyRobRecordResp();
            resp.battleRecord.AddRange(player.world.robRecords);
            return new Reply(resp);
        }

        // A world-boss revive costs 10 diamonds, 10 more each time.
        static Reply worldBossRevive(PlayerState player, object request, Connection connection)
        {
            int price = 10 * (1 + player.worldBossRevives);
            if (player.diamond < price)
            {
                return new Reply(null, Errors.Refused);
            }
            player.worldBossRevives++;
            WBReviveResp resp = new WBReviveResp();
            resp.cost = diamondCost(player, price);
            resp.nextCost = price + 10;
            return new Reply(resp);
        }

        // Level ids are 10000 (normal) or 20000 (elite) + map * 100 + index; a map's chest opens
        // at 6, 12 or 18 stars, counted on its elite levels and on the normal ones they follow
        // (every third index).
        static Reply starAward(PlayerState player, object request, Connection connection)
        {
            GetLevelStarAwardReq req = (GetLevelStarAwardReq)request;
            PveData pve = player.world.pve;
            bool normal = req.type == NormalLevel;
            int stars = 0;
            foreach (LevelInfoProto level in normal ? pve.normalLevels : pve.eliteLevels)
            {
                if (level.levelId / 100 % 100 == req.areaId && level.levelId % 100 % 3 == 0)
                {
                    stars += level.star;
                }
            }
            List<LevelStarAwardInfoProto> awards = normal ? pve.normalStarAwards : pve.eliteStarAwards;
            LevelStarAwardInfoProto info = entry(awards, a => a.areaId == req.areaId, () => new LevelStarAwardInfoProto { areaId = req.areaId });
            bool taken = req.star == 6 ? info.star6 : req.star == 12 ? info.star12 : req.star == 18 ? info.star18 : true;
            GetLevelStarAwardResp resp = new GetLevelStarAwardResp();
            resp.type = req.type;
            resp.levelStarAward = info;
            if (taken || stars < req.star)
            {
                resp.result = Errors.Refused;
                return new Reply(resp);
            }
            info.star6 |= req.star == 6;
            info.star12 |= req.star == 12;
            info.star18 |= req.star == 18;
            resp.battleLoot = loot(pve.starLoot);
            return new Reply(resp);
        }

        static Reply helpers(PlayerState player, object request, Connection connection)
        {
            GetPVEHelperResp resp = new GetPVEHelperResp();
            resp.helpers.AddRange(player.world.pve.helpers);
            return new Reply(resp);
        }

        static Reply getResourceBack(PlayerState player, object request, Connection connection)
        {
            GetAccumulatedResInfoResp resp = new GetAccumulatedResInfoResp();
            foreach (ResourceBack back in player.world.resourceBack)
            {
                if (back.info.times > 0)
                {
                    resp.resInfo.Add(back.info);
                }
            }
            return new Reply(resp);
        }

        static Reply takeResourceBack(PlayerState player, object request, Connection connection)
        {
            GetAccumulatedResAwardReq req = (GetAccumulatedResAwardReq)request;
            ResourceBack back = player.world.resourceBack.Find(b => b.info.type == req.type);
            if (back == null || req.times <= 0 || back.info.times < req.times || player.diamond < back.pricePerTime * req.times)
            {
                return new Reply(null, Errors.Refused);
            }
            back.info.times -= req.times;
            GetAccumulatedResAwardResp resp = new GetAccumulatedResAwardResp();
            resp.resInfo.Add(back.info);
            resp.costItems.Add(diamondCost(player, back.pricePerTime * req.times));
            resp.battleLoot = loot(new[] { back.awardPerTime }, req.times);
            return new Reply(resp);
        }
    }
}
