// Stands in for the game server's database: the world data file and each player's state in it.
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Protocol;

namespace GameServerStub
{
    public class FriendLink : FriendBook.Relation
    {
        public int id;
    }

    public class PlayerData
    {
        public string platformId;
        public int userId;
        public string name;
        public int level, diamond, gold, stamina, friendNumMax, guildId, vipLevel;
        public List<FriendLink> friends = new List<FriendLink>();
        public List<HeroDataProto> heroes = new List<HeroDataProto>();
        public int signCount;
        public bool canSign;
    }

    public class OtherPlayer
    {
        public FriendDataProto profile;
        public List<HeroDataProto> heroes = new List<HeroDataProto>();
        // Accepts an invitation at once: the server then pushes BecomeFriends.
        public bool acceptsInvites;
    }

    public class FriendRules
    {
        public int friendNumBuyMax, friendNumPrice, receiveGiftTimesMax, giftRobFlag;
    }

    public class Quest
    {
        public TaskDataProto data;
        public int points;
        public List<ItemDropProto> awards = new List<ItemDropProto>();
    }

    public class TaskChest
    {
        public int score;
        public int flag;
        public List<ItemDropProto> awards = new List<ItemDropProto>();
    }

    public class PveData
    {
        public int finalNormalLevelId, finalEliteLevelId, sweepStamina;
        public List<LevelInfoProto> normalLevels = new List<LevelInfoProto>();
        public List<LevelInfoProto> eliteLevels = new List<LevelInfoProto>();
        public List<LevelStarAwardInfoProto> normalStarAwards = new List<LevelStarAwardInfoProto>();
        public List<LevelStarAwardInfoProto> eliteStarAwards = new List<LevelStarAwardInfoProto>();
        // What a won fight or a sweep of the level gives, by level id.
        public Dictionary<int, List<ItemDropProto>> levelLoot = new Dictionary<int, List<ItemDropProto>>();
        public List<ItemDropProto> starLoot = new List<ItemDropProto>();
        public List<HelperInfoProto> helpers = new List<HelperInfoProto>();
    }

    public class SummonData
    {
        public List<SummonDataProto> types = new List<SummonDataProto>();
        public int freeCooldown;
        // Drawn in turn, one per summon.
        public List<ItemDropProto> pool = new List<ItemDropProto>();
    }

    public class ResourceBack
    {
        public AccumulatedResProto info;
        public int pricePerTime;
        public ItemDropProto awardPerTime;
    }

    // Today's world boss, one for all players: the level it is fought in, its level, its parts
    // (health now, attributes by AttributeEnum index) and the revive price: revivePrice, then
    // reviveStep more for each revive the player bought today.
    public class WorldBossData
    {
        public int levelId, level, revivePrice, reviveStep;
        public List<BossPartInfo> parts = new List<BossPartInfo>();
    }

    public class WorldData
    {
        public List<PlayerData> players = new List<PlayerData>();
        public List<OtherPlayer> others = new List<OtherPlayer>();
        public FriendRules friendRules = new FriendRules();
        public List<Quest> quests = new List<Quest>();
        public List<TaskChest> taskChests = new List<TaskChest>();
        public int taskPoints;
        public List<SignAward> signAwards = new List<SignAward>();
        public SummonData summon = new SummonData();
        public PveData pve = new PveData();
        public List<ResourceBack> resourceBack = new List<ResourceBack>();
        public List<RobRecordProto> robRecords = new List<RobRecordProto>();
        // The raids among them the player has not seen: told at the login, seen once the records are read.
        public List<RobbedPostResp> robbed = new List<RobbedPostResp>();
        public List<ExploreMapProto> explores = new List<ExploreMapProto>();
        public WorldBossData worldBoss = new WorldBossData();

        static readonly JsonSerializerOptions options = new JsonSerializerOptions
        {
            IncludeFields = true,
            PropertyNameCaseInsensitive = true,
            ReadCommentHandling = JsonCommentHandling.Skip,
            PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate,
        };

        public static WorldData parse(string text)
        {
            return JsonSerializer.Deserialize<WorldData>(text, options);
        }
    }

    /// <summary>
    /// One player's state: friends through FriendBook, the rest in its own copy of the world data,
    /// read fresh from the file at the player's first login.
    /// </summary>
    public class PlayerState : FriendBook
    {
        public WorldData world;
        public PlayerData data;
        public Dictionary<int, OtherPlayer> others = new Dictionary<int, OtherPlayer>();
        // Revives bought in today's world-boss fight.
        public int worldBossRevives;
        // When each summon type's free draw is ready again, by summon type.
        public Dictionary<int, DateTime> freeSummonAt = new Dictionary<int, DateTime>();

        public static PlayerState create(string worldText, string platformId)
        {
            WorldData world = WorldData.parse(worldText);
            PlayerData data = world.players.Find(p => p.platformId == platformId);
            if (data == null)
            {
                return null;
            }
            PlayerState player = new PlayerState();
            player.world = world;
            player.data = data;
            foreach (OtherPlayer other in world.others)
            {
                player.players[other.profile.id] = other.profile;
                player.heroes[other.profile.id] = other.heroes;
                player.others[other.profile.id] = other;
            }
            // The world's other players can be found, invited and looked at as well.
            foreach (PlayerData other in world.players)
            {
                if (other != data)
                {
                    FriendDataProto profile = new FriendDataProto();
                    profile.id = other.userId;
                    profile.name = other.name;
                    profile.level = other.level;
                    profile.vipLevel = other.vipLevel;
                    player.players[other.userId] = profile;
                    player.heroes[other.userId] = other.heroes;
                }
            }
            foreach (FriendLink link in data.friends)
            {
                player.relations[link.id] = link;
            }
            player.friendNumMax = data.friendNumMax;
            player.friendNumBuyMax = world.friendRules.friendNumBuyMax;
            player.friendNumPrice = world.friendRules.friendNumPrice;
            player.receiveGiftTimesMax = world.friendRules.receiveGiftTimesMax;
            player.giftRobFlag = world.friendRules.giftRobFlag;
            player.diamond = data.diamond;
            return player;
        }
    }
}
