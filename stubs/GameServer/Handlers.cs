// Stands in for the game server's game rules: the answer to each command the client sends.
using System;
using System.Collections.Generic;
using ProtoBuf;
using Protocol;

namespace GameServerStub
{
    public static class Handlers
    {
        // Quest status values (TaskState): claimable, and claimed once the reward is drawn.
        public const int CanDraw = (int)TaskState.CanDraw;
        public const int Drawn = 3;
        public const int NormalLevel = 1;
        public const int DiamondCost = DropType.diamond;
        // Common quests (quest.xml cond 100) count what their condx names, as TaskControl.GoBtnCommon
        // leads to it: 1 time online, 4 summons, 8 won normal levels.
        public const int SummonQuest = 4;
        public const int WonLevelQuest = 8;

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
            server.on(MessageCommand.AcceptInviteFriendCommand, typeof(AcceptInviteFriendReq), accept);
            server.on(MessageCommand.RemoveBatchFriendCommand, typeof(MultiRemoveFriendReq), remove);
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
            server.on(MessageCommand.WBGetInfoCommand, typeof(WBGetInfoReq), worldBossInfo);
            server.on(MessageCommand.WBStartCommand, typeof(WBStartReq), worldBossStart);
            server.on(MessageCommand.WBSendDamageCommand, typeof(WBSendDamageReq), worldBossDamage);
            server.on(MessageCommand.WBReviveCommand, typeof(WBReviveReq), worldBossRevive);
            server.on(MessageCommand.GetMyRobRecordCommand, typeof(GetMyRobRecordReq), robRecords);
            server.on(MessageCommand.GetExploreCommand, typeof(GetExploreReq), explores);
            server.on(MessageCommand.GetAccumulatedResInfoCommand, typeof(GetAccumulatedResInfoReq), getResourceBack);
            server.on(MessageCommand.GetAccumulatedResAwardCommand, typeof(GetAccumulatedResAwardReq), takeResourceBack);
        }

        // A collected stamina gift gives the player the stamina the client counts for one.
        static Reply friend(PlayerState player, int command, object request)
        {
            int gifts = player.receiveGiftTimes;
            int errCode;
            object resp = player.answer(command, request, out errCode);
            player.data.stamina += (player.receiveGiftTimes - gifts) * FormulaTable.g_nFriendSendFlag;
            return new Reply(resp, errCode);
        }

        // An invited player of the world hears it by push; the others who accept invitations at
        // once become friends.
        static Reply invite(PlayerState player, object request, Connection connection)
        {
            Reply reply = friend(player, MessageCommand.InviteBatchFriendCommand, request);
            foreach (int id in ((MultiInviteFriendResp)reply.body).idList)
            {
                PlayerState invited = connection.server.player(id);
                if (invited != null)
                {
                    invited.setStatus(player.data.userId, FriendStatusEnum.Request);
                    connection.server.push(invited, MessageCommand.FriendInviteCommand, new FriendInviteResp());
                }
                else if (player.others[id].acceptsInvites)
                {
                    befriend(connection.server, player, id);
                }
            }
            return reply;
        }

        // The player becomes a friend of id and hears it by push.
        static void befriend(GameServer server, PlayerState player, int id)
        {
            player.setStatus(id, FriendStatusEnum.IsFriend);
            GetFriendDateResp all = (GetFriendDateResp)player.answer(MessageCommand.GetFriendCommand, null, out _);
            BecomeFriendResp push = new BecomeFriendResp();
            push.friendData = all.friendData.Find(f => f.id == id);
            server.push(player, MessageCommand.BecomeFriendsCommand, push);
        }

        // An inviter of the world hears that the player accepted; a refused one is left out.
        static Reply accept(PlayerState player, object request, Connection connection)
        {
            Reply reply = friend(player, MessageCommand.AcceptInviteFriendCommand, request);
            foreach (FriendAcceptInviteProto invite in ((AcceptInviteFriendResp)reply.body).inviteList)
            {
                PlayerState inviter = connection.server.player(invite.id);
                if (inviter != null && invite.accept == (int)FriendAcceptEnum.Yes)
                {
                    befriend(connection.server, inviter, player.data.userId);
                }
                else if (inviter != null)
                {
                    inviter.relations.Remove(player.data.userId);
                }
            }
            return reply;
        }

        // A removed player of the world loses the friend too and hears it by push.
        static Reply remove(PlayerState player, object request, Connection connection)
        {
            Reply reply = friend(player, MessageCommand.RemoveBatchFriendCommand, request);
            foreach (int id in ((MultiRemoveFriendResp)reply.body).idList)
            {
                PlayerState removed = connection.server.player(id);
                if (removed != null)
                {
                    removed.relations.Remove(player.data.userId);
                    DefriendResp push = new DefriendResp();
                    push.friendId = player.data.userId;
                    connection.server.push(removed, MessageCommand.DefriendCommmand, push);
                }
            }
            return reply;
        }

        // Pays the drops into the player's state and lists them as a reply's loot: gold, stamina
        // and diamonds add up, each hero is a new one with its own uid. Items and experience the
        // server does not keep.
        static BattleLootProto pay(PlayerState player, IEnumerable<ItemDropProto> drops, int times = 1)
        {
            BattleLootProto loot = new BattleLootProto();
            foreach (ItemDropProto drop in drops)
            {
                ItemDropProto paid = new ItemDropProto();
                paid.dropType = drop.dropType;
                paid.subType = drop.subType;
                paid.count = drop.count * times;
                if (drop.dropHero != null)
                {
                    paid.dropHero = Serializer.DeepClone(drop.dropHero);
                    paid.dropHero.UID = player.data.userId + "-" + (player.data.heroes.Count + 1);
                    player.data.heroes.Add(paid.dropHero);
                }
                player.data.gold += paid.dropType == DropType.dropGold ? paid.count : 0;
                player.data.stamina += paid.dropType == DropType.stamina ? paid.count : 0;
                player.diamond += paid.dropType == DropType.diamond ? paid.count : 0;
                loot.lootItems.Add(paid);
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

        // Advances the player's open quests whose quest.xml condition the request met, and pushes
        // them to the player (504).
        static void advance(PlayerState player, Connection connection, TaskCompleteType type, int condx)
        {
            TaskDataUpdateInform inform = new TaskDataUpdateInform();
            foreach (Quest quest in player.world.quests)
            {
                TaskInfo rule = connection.server.quests.FindTaskDataByID(quest.data.id);
                if (rule != null && rule.taskCompleteType == type && rule.condx == condx && quest.data.status == (int)TaskState.Unfinish)
                {
                    quest.data.step++;
                    quest.data.status = quest.data.step >= rule.neededCount ? CanDraw : quest.data.status;
                    inform.taskDatas.Add(quest.data);
                }
            }
            if (inform.taskDatas.Count > 0)
            {
                connection.server.push(player, MessageCommand.NotifyUpdateTasksCommand, inform);
            }
        }

        // Takes the count of a currency (a drop type: gold or diamonds) from the player, as the
        // reply's cost item the client applies.
        static ItemCostProto cost(PlayerState player, int costType, int count)
        {
            player.data.gold -= costType == DropType.dropGold ? count : 0;
            player.diamond -= costType == DiamondCost ? count : 0;
            ItemCostProto cost = new ItemCostProto();
            cost.costType = costType;
            cost.count = count;
            return cost;
        }

        static int balance(PlayerState player, int costType)
        {
            return costType == DropType.dropGold ? player.data.gold : player.diamond;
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
            resp.rewardLoot = pay(player, quest.awards);
            ItemDropProto points = new ItemDropProto();
            points.dropType = DropType.taskPoint;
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
            resp.rewardLoot = pay(player, chest.awards);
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
            resp.awards = pay(player, new[] { drop });
            return new Reply(resp);
        }

        // A free draw's wait counts down by the clock: its end is kept, the time left read from it.
        static void countDown(PlayerState player, SummonDataProto type)
        {
            DateTime end;
            if (!player.freeSummonAt.TryGetValue(type.summonType, out end))
            {
                end = player.freeSummonAt[type.summonType] = DateTime.UtcNow.AddSeconds(type.nextFreeTimeLeft);
            }
            type.nextFreeTimeLeft = Math.Max(0, (int)Math.Ceiling((end - DateTime.UtcNow).TotalSeconds));
        }

        static Reply getSummonData(PlayerState player, object request, Connection connection)
        {
            GetSummonDataResp resp = new GetSummonDataResp();
            player.world.summon.types.ForEach(type => countDown(player, type));
            resp.summonData.AddRange(player.world.summon.types);
            return new Reply(resp);
        }

        // A free summon needs its timer run out and a free draw left; any other pays its price in
        // the currency summoncost.xml gives its kind.
        static Reply summon(PlayerState player, object request, Connection connection)
        {
            SummonItemReq req = (SummonItemReq)request;
            SummonData summon = player.world.summon;
            SummonDataProto type = summon.types.Find(t => t.summonType == req.summonType);
            bool free = req.freeSummon != 0;
            SummonPrice price = SummonTable.getSummonPriceByType(req.summonType);
            int currency = price != null ? price.currencyType : DiamondCost;
            if (type != null)
            {
                countDown(player, type);
            }
            if (type == null || type.leftTimesDaily <= 0 || summon.pool.Count == 0
                || (free && (type.nextFreeTimeLeft > 0 || type.freeUsed >= type.freeTotal))
                || (!free && balance(player, currency) < type.summonPrice))
            {
                return new Reply(null, Errors.Refused);
            }
            SummonItemResp resp = new SummonItemResp();
            if (free)
            {
                type.freeUsed++;
                type.nextFreeTimeLeft = summon.freeCooldown;
                player.freeSummonAt[type.summonType] = DateTime.UtcNow.AddSeconds(summon.freeCooldown);
            }
            else
            {
                resp.costItems.Add(cost(player, currency, type.summonPrice));
            }
            resp.battleLoot = pay(player, new[] { summon.pool[type.totalSummonCount % summon.pool.Count] });
            type.totalSummonCount++;
            type.leftTimesDaily--;
            resp.summonType = type.summonType;
            resp.totalSummonCount = type.totalSummonCount;
            resp.nextPrice = type.summonPrice;
            resp.nextFreeTimeLeft = type.nextFreeTimeLeft;
            resp.leftTimesDaily = type.leftTimesDaily;
            advance(player, connection, TaskCompleteType.Common, SummonQuest);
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
                result.battleLoot = pay(player, levelLoot(pve, req.levelId));
                resp.sweepResults.Add(result);
            }
            resp.playerStamina = player.data.stamina;
            resp.robFlag = player.robFlag;
            resp.leftDoubleTimes = -1;
            return new Reply(resp);
        }

        static List<ItemDropProto> levelLoot(PveData pve, int levelId)
        {
            List<ItemDropProto> loot;
            return pve.levelLoot.TryGetValue(levelId, out loot) ? loot : new List<ItemDropProto>();
        }

        // A level is reached up to the next one after the last won of its kind, as
        // PVEManager.islLevelOpen has it.
        static bool reached(PveData pve, int levelId)
        {
            int kind = levelId / 10000;
            int last = kind == 1 ? pve.finalNormalLevelId : kind == 2 ? pve.finalEliteLevelId : levelId;
            return LevelTable.getLevelConfig(levelId) != null && levelId <= LevelTable.getNextIZoneLevelId(last == 0 ? kind * 10000 + 100 : last);
        }

        // A campaign fight of a reached level costs what a sweep of the level costs.
        static Reply fightLevel(PlayerState player, object request, Connection connection)
        {
            FightLevelReq req = (FightLevelReq)request;
            if (!reached(player.world.pve, req.levelId))
            {
                return new Reply(null, Errors.Refused);
            }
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

        // A won fight (battleResult: the stars won, 0 for a loss) pays the level's loot, counts for
        // the quests to win it, keeps the level's best stars and moves the progress on to it; a lost
        // one nothing.
        static Reply fightLoot(PlayerState player, object request, Connection connection)
        {
            FightLootReq req = (FightLootReq)request;
            FightLootResp resp = new FightLootResp();
            resp.levelId = req.levelId;
            if (req.battleResult > 0)
            {
                resp.battleLoot = pay(player, levelLoot(player.world.pve, req.levelId));
                advance(player, connection, req.levelId / 10000 == 2 ? TaskCompleteType.PassEliteCustoms : TaskCompleteType.PassCustoms, req.levelId);
                advance(player, connection, TaskCompleteType.Common, WonLevelQuest);
                PveData pve = player.world.pve;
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
            player.world.robbed.Clear();
            return new Reply(resp);
        }

        // The raids the player has not seen, one push each.
        public static void greet(PlayerState player, Connection connection)
        {
            foreach (RobbedPostResp raid in player.world.robbed)
            {
                connection.push(MessageCommand.RobbedPostCommand, raid);
            }
        }

        static Reply explores(PlayerState player, object request, Connection connection)
        {
            GetExploreResp resp = new GetExploreResp();
            resp.explores.AddRange(player.world.explores);
            return new Reply(resp);
        }

        // A world-boss revive costs the world data's price, one step more for each the player
        // bought today.
        static int revivePrice(PlayerState player, WorldBossData boss)
        {
            return boss.revivePrice + boss.reviveStep * player.worldBossRevives;
        }

        static Reply worldBossRevive(PlayerState player, object request, Connection connection)
        {
            WorldBossData boss = connection.server.worldBoss;
            int price = revivePrice(player, boss);
            if (player.diamond < price)
            {
                return new Reply(null, Errors.Refused);
            }
            player.worldBossRevives++;
            WBReviveResp resp = new WBReviveResp();
            resp.cost = cost(player, DiamondCost, price);
            resp.nextCost = revivePrice(player, boss);
            return new Reply(resp);
        }

        static Reply worldBossInfo(PlayerState player, object request, Connection connection)
        {
            WorldBossData boss = connection.server.worldBoss;
            WBGetInfoResp resp = new WBGetInfoResp();
            resp.levelId = boss.levelId;
            resp.bossLevel = boss.level;
            resp.parts.AddRange(boss.parts);
            resp.reviveCost = revivePrice(player, boss);
            return new Reply(resp);
        }

        // Once the boss's body is dead there is no fight until the next boss.
        static Reply worldBossStart(PlayerState player, object request, Connection connection)
        {
            BossPartInfo body = connection.server.worldBoss.parts.Find(p => p.part == (int)WorldBossPart.BODY);
            return body.health > 0 ? new Reply(new WBStartResp()) : new Reply(null, Errors.Refused);
        }

        // The damage lowers the parts for every player; a part brought to 0 is pushed to all as
        // killed, and the body's death as the boss's end.
        static Reply worldBossDamage(PlayerState player, object request, Connection connection)
        {
            WorldBossData boss = connection.server.worldBoss;
            foreach (DamageInfo damage in ((WBSendDamageReq)request).damages)
            {
                BossPartInfo part = boss.parts.Find(p => p.part == damage.part);
                if (part == null || part.health <= 0)
                {
                    continue;
                }
                part.health = Math.Max(0, part.health - damage.damage);
                if (part.health > 0)
                {
                    continue;
                }
                KilledPost killed = new KilledPost();
                killed.bossPartKillInfo.Add(new BossPartKillInfo { part = part.part, playerId = player.data.userId.ToString(), playerName = player.data.name });
                connection.server.pushAll(MessageCommand.WBPostKilledCommand, killed);
                if (part.part == (int)WorldBossPart.BODY)
                {
                    connection.server.pushAll(MessageCommand.WBPostEndCommand, new WBPostEndResp { killerName = player.data.name });
                }
            }
            Console.WriteLine("world boss hit by " + player.data.name + ": health " + string.Join(" ", boss.parts.ConvertAll(p => (WorldBossPart)p.part + " " + p.health)));
            WBSendDamageResp resp = new WBSendDamageResp();
            resp.parts.AddRange(boss.parts);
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
            resp.battleLoot = pay(player, pve.starLoot);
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
            resp.costItems.Add(cost(player, DiamondCost, back.pricePerTime * req.times));
            resp.battleLoot = pay(player, new[] { back.awardPerTime }, req.times);
            return new Reply(resp);
        }
    }
}
