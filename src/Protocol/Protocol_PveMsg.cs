/*
 * Defines the protobuf-net message classes for the PvE exchange between client and server. The
 * classes cover heartbeat and kick notices, campaign level data, sweeps, fights and loot, star
 * awards, team setup, dungeon, hero trial and expedition messages. Each class is a plain holder of
 * wire fields keyed by ProtoMember tag numbers, with no logic of its own. Nested messages
 * (LevelInfoProto, LevelStarAwardInfoProto and the list element types) are placed inside the
 * response and request classes. Every class keeps a lazily created extension object, so fields
 * with unknown tags survive a decode and re-encode.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace Protocol
{
    [Serializable, ProtoContract(Name = @"NetHeartBeatResp")]
    public partial class NetHeartBeatResp : IExtensible
    {

        /// <summary>
        /// Required with TwosComplement, so the value is always written as a plain varint, even at
        /// 0. For example, 150 encodes as key 0x08 followed by 0x96 0x01, and any negative value
        /// takes ten bytes.
        /// </summary>
        private int _stamina;
        [ProtoMember(1, IsRequired = true, Name = @"stamina", DataFormat = DataFormat.TwosComplement)]
        public int stamina
        {
            get { return _stamina; }
            set { _stamina = value; }
        }
        /// <summary>
        /// Holds fields whose tags this class does not declare, collected during deserialization.
        /// It stays null until the library asks for it with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Passes the field by ref so the library can create and store the extension on first use.
        /// With createIfMissing false, it returns the existing object or null and never allocates.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"NetBeKickedResp")]
    public partial class NetBeKickedResp : IExtensible
    {

        /// <summary>
        /// Copied to and from the wire unchanged. No code here gives the number a meaning or checks
        /// its range.
        /// </summary>
        private int _reason;
        [ProtoMember(1, IsRequired = true, Name = @"reason", DataFormat = DataFormat.TwosComplement)]
        public int reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"GetPVEDataReq")]
    public partial class GetPVEDataReq : IExtensible
    {
        /// <summary>
        /// With no declared members, the encoded body is zero bytes unless extension data is
        /// present, so the message type alone carries the request.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"GetPVEMapReq")]
    public partial class GetPVEMapReq : IExtensible
    {

        /// <summary>
        /// Tags 1 and 2 are both required, so a sender that leaves either at 0 still writes the 0
        /// explicitly rather than omitting it.
        /// </summary>
        private int _mapType;
        [ProtoMember(1, IsRequired = true, Name = @"mapType", DataFormat = DataFormat.TwosComplement)]
        public int mapType
        {
            get { return _mapType; }
            set { _mapType = value; }
        }
        private int _mapIndex;
        [ProtoMember(2, IsRequired = true, Name = @"mapIndex", DataFormat = DataFormat.TwosComplement)]
        public int mapIndex
        {
            get { return _mapIndex; }
            set { _mapIndex = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"SWeepLevelReq")]
    public partial class SWeepLevelReq : IExtensible
    {

        /// <summary>
        /// Identifies the level by id only. There is no check here that the id exists.
        /// </summary>
        private int _levelId;
        [ProtoMember(1, IsRequired = true, Name = @"levelId", DataFormat = DataFormat.TwosComplement)]
        public int levelId
        {
            get { return _levelId; }
            set { _levelId = value; }
        }
        /// <summary>
        /// Accepts any int, including 0 or negative values. Any limit on the count must be applied
        /// by whatever reads the message.
        /// </summary>
        private int _sweepCount;
        [ProtoMember(2, IsRequired = true, Name = @"sweepCount", DataFormat = DataFormat.TwosComplement)]
        public int sweepCount
        {
            get { return _sweepCount; }
            set { _sweepCount = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"GetPVEHelperReq")]
    public partial class GetPVEHelperReq : IExtensible
    {
        /// <summary>
        /// Carries no fields, so it is an empty body like GetPVEDataReq.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"FightLevelReq")]
    public partial class FightLevelReq : IExtensible
    {

        /// <summary>
        /// Required, so it is always written even when 0.
        /// </summary>
        private int _levelId;
        [ProtoMember(1, IsRequired = true, Name = @"levelId", DataFormat = DataFormat.TwosComplement)]
        public int levelId
        {
            get { return _levelId; }
            set { _levelId = value; }
        }
        /// <summary>
        /// This list is readonly and created up front, so it is never null. Callers fill it through
        /// the getter with Add, and deserialization appends into the same instance. Each string
        /// goes out as its own tag 2 entry (key 0x12), in list order, and an empty list writes
        /// nothing.
        /// </summary>
        private readonly List<string> _teamHeros = new List<string>();
        [ProtoMember(2, Name = @"teamHeros", DataFormat = DataFormat.Default)]
        public List<string> teamHeros
        {
            get { return _teamHeros; }
        }

        /// <summary>
        /// Marked optional with DefaultValue(""), so an empty string is left off the wire. A reader
        /// that sees no tag 3 keeps the initial "", which means "no helper sent" and "empty id
        /// sent" cannot be told apart.
        /// </summary>
        private string _helperId = string.Empty;
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name = @"helperId", DataFormat = DataFormat.Default)]
        public string helperId
        {
            get { return _helperId; }
            set { _helperId = value; }
        }
        /// <summary>
        /// Follows the same omit-when-empty rule as helperId on tag 4. The two helper fields are
        /// independent, so one can be sent without the other.
        /// </summary>
        private string _helperHeroUId = string.Empty;
        [DefaultValue("")]
        [ProtoMember(4, IsRequired = false, Name = @"helperHeroUId", DataFormat = DataFormat.Default)]
        public string helperHeroUId
        {
            get { return _helperHeroUId; }
            set { _helperHeroUId = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"FightLootReq")]
    public partial class FightLootReq : IExtensible
    {

        /// <summary>
        /// Required tag 1 identifies the level the loot request refers to.
        /// </summary>
        private int _levelId;
        [ProtoMember(1, IsRequired = true, Name = @"levelId", DataFormat = DataFormat.TwosComplement)]
        public int levelId
        {
            get { return _levelId; }
            set { _levelId = value; }
        }
        /// <summary>
        /// Required, so it is always written. The unit is not fixed anywhere in this code.
        /// </summary>
        private int _battleTime;
        [ProtoMember(2, IsRequired = true, Name = @"battleTime", DataFormat = DataFormat.TwosComplement)]
        public int battleTime
        {
            get { return _battleTime; }
            set { _battleTime = value; }
        }
        /// <summary>
        /// Optional with a default of 0, so a value of 0 is not written. For example, a value of 2
        /// encodes as key 0x18 followed by 0x02, while 0 produces no bytes, and the receiver reads
        /// a missing tag as 0.
        /// </summary>
        private int _battleResult = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"battleResult", DataFormat = DataFormat.TwosComplement)]
        public int battleResult
        {
            get { return _battleResult; }
            set { _battleResult = value; }
        }
        /// <summary>
        /// Uses the same omit-on-zero rule as battleResult, on tag 4.
        /// </summary>
        private int _dungeonFlush = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"dungeonFlush", DataFormat = DataFormat.TwosComplement)]
        public int dungeonFlush
        {
            get { return _dungeonFlush; }
            set { _dungeonFlush = value; }
        }
        /// <summary>
        /// Repeated ints with no IsPacked setting, so each element is written as its own tag 5
        /// varint. This list is readonly and never null, so callers add to it rather than assign
        /// it.
        /// </summary>
        private readonly List<int> _heroTrialKill = new List<int>();
        [ProtoMember(5, Name = @"heroTrialKill", DataFormat = DataFormat.TwosComplement)]
        public List<int> heroTrialKill
        {
            get { return _heroTrialKill; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"GetLevelStarAwardReq")]
    public partial class GetLevelStarAwardReq : IExtensible
    {

        /// <summary>
        /// All three fields are required, so the request always carries an area, a type and a star
        /// value, even when they are 0.
        /// </summary>
        private int _areaId;
        [ProtoMember(1, IsRequired = true, Name = @"areaId", DataFormat = DataFormat.TwosComplement)]
        public int areaId
        {
            get { return _areaId; }
            set { _areaId = value; }
        }
        private int _type;
        [ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _star;
        [ProtoMember(3, IsRequired = true, Name = @"star", DataFormat = DataFormat.TwosComplement)]
        public int star
        {
            get { return _star; }
            set { _star = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"GetPlayerTeamReq")]
    public partial class GetPlayerTeamReq : IExtensible
    {

        /// <summary>
        /// Required tag 1 selects which team the server should return.
        /// </summary>
        private int _teamType;
        [ProtoMember(1, IsRequired = true, Name = @"teamType", DataFormat = DataFormat.TwosComplement)]
        public int teamType
        {
            get { return _teamType; }
            set { _teamType = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"PostPlayerTeamReq")]
    public partial class PostPlayerTeamReq : IExtensible
    {

        /// <summary>
        /// Required, so it is always written and matches the teamType sent in GetPlayerTeamReq.
        /// </summary>
        private int _teamType;
        [ProtoMember(1, IsRequired = true, Name = @"teamType", DataFormat = DataFormat.TwosComplement)]
        public int teamType
        {
            get { return _teamType; }
            set { _teamType = value; }
        }
        /// <summary>
        /// Each TeamHeroInfoProto element is written as a length-delimited nested message under tag
        /// 2. Element order is kept, and an empty list writes nothing.
        /// </summary>
        private readonly List<TeamHeroInfoProto> _teamHeros = new List<TeamHeroInfoProto>();
        [ProtoMember(2, Name = @"teamHeros", DataFormat = DataFormat.Default)]
        public List<TeamHeroInfoProto> teamHeros
        {
            get { return _teamHeros; }
        }

        /// <summary>
        /// Kept separate from teamHeros on tag 3, so the two groups stay distinct on the wire. It
        /// follows the same readonly, append-only pattern.
        /// </summary>
        private readonly List<TeamHeroInfoProto> _combineHeros = new List<TeamHeroInfoProto>();
        [ProtoMember(3, Name = @"combineHeros", DataFormat = DataFormat.Default)]
        public List<TeamHeroInfoProto> combineHeros
        {
            get { return _combineHeros; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"GetDungeonDataReq")]
    public partial class GetDungeonDataReq : IExtensible
    {
        /// <summary>
        /// Empty body. The message type alone asks for dungeon data.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"GetAncientWarDataReq")]
    public partial class GetAncientWarDataReq : IExtensible
    {
        /// <summary>
        /// Empty body. The message type alone asks for the named data set.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"GetHeroTrialDataReq")]
    public partial class GetHeroTrialDataReq : IExtensible
    {

        /// <summary>
        /// Required bool, so it is always written as a varint 0 or 1, and false is sent explicitly.
        /// </summary>
        private bool _isRefresh;
        [ProtoMember(1, IsRequired = true, Name = @"isRefresh", DataFormat = DataFormat.Default)]
        public bool isRefresh
        {
            get { return _isRefresh; }
            set { _isRefresh = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"ResetLevelReq")]
    public partial class ResetLevelReq : IExtensible
    {

        /// <summary>
        /// Names the single level to reset. ResetLevelResp below returns the resulting
        /// LevelInfoProto.
        /// </summary>
        private int _levelId;
        [ProtoMember(1, IsRequired = true, Name = @"levelId", DataFormat = DataFormat.TwosComplement)]
        public int levelId
        {
            get { return _levelId; }
            set { _levelId = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"GetExpeditionDataReq")]
    public partial class GetExpeditionDataReq : IExtensible
    {
        /// <summary>
        /// Empty body, so the request carries no parameters.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"ResetExpeditionReq")]
    public partial class ResetExpeditionReq : IExtensible
    {
        /// <summary>
        /// Empty body, like GetExpeditionDataReq.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"FightExpeditionReq")]
    public partial class FightExpeditionReq : IExtensible
    {

        /// <summary>
        /// Required tag 1, always written even when 0.
        /// </summary>
        private int _expeditionLevel;
        [ProtoMember(1, IsRequired = true, Name = @"expeditionLevel", DataFormat = DataFormat.TwosComplement)]
        public int expeditionLevel
        {
            get { return _expeditionLevel; }
            set { _expeditionLevel = value; }
        }
        /// <summary>
        /// Hero ids as strings on tag 2, in list order. The list is readonly and appended to by
        /// both callers and the deserializer.
        /// </summary>
        private readonly List<string> _teamHeros = new List<string>();
        [ProtoMember(2, Name = @"teamHeros", DataFormat = DataFormat.Default)]
        public List<string> teamHeros
        {
            get { return _teamHeros; }
        }

        /// <summary>
        /// Required tag 3. It is sent alongside the team, and nothing in this class derives it from
        /// teamHeros.
        /// </summary>
        private int _fightPower;
        [ProtoMember(3, IsRequired = true, Name = @"fightPower", DataFormat = DataFormat.TwosComplement)]
        public int fightPower
        {
            get { return _fightPower; }
            set { _fightPower = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"FightExpeditionFinishReq")]
    public partial class FightExpeditionFinishReq : IExtensible
    {

        /// <summary>
        /// Required, so both win and loss are sent explicitly.
        /// </summary>
        private bool _fightWin;
        [ProtoMember(1, IsRequired = true, Name = @"fightWin", DataFormat = DataFormat.Default)]
        public bool fightWin
        {
            get { return _fightWin; }
            set { _fightWin = value; }
        }
        /// <summary>
        /// Declared before teamRage but carries tag 3. Wire identity and ordering come from tag
        /// numbers, not source order, so teamRage on tag 2 is still a separate, earlier field.
        /// </summary>
        private readonly List<HeroStateProto> _heros = new List<HeroStateProto>();
        [ProtoMember(3, Name = @"heros", DataFormat = DataFormat.Default)]
        public List<HeroStateProto> heros
        {
            get { return _heros; }
        }

        /// <summary>
        /// Optional with a default of 0, so a value of 0 is omitted and read back as 0.
        /// </summary>
        private int _teamRage = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"teamRage", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int teamRage
        {
            get { return _teamRage; }
            set { _teamRage = value; }
        }
        /// <summary>
        /// Uses the same omit-on-zero rule on tag 4. It mirrors teamRage for the opposing side,
        /// just as versusHeros mirrors heros.
        /// </summary>
        private int _versusTeamRange = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"versusTeamRange", DataFormat = DataFormat.TwosComplement)]
        public int versusTeamRange
        {
            get { return _versusTeamRange; }
            set { _versusTeamRange = value; }
        }
        /// <summary>
        /// Opponent hero states on tag 5, each as a nested HeroStateProto message. The list is
        /// readonly and never null.
        /// </summary>
        private readonly List<HeroStateProto> _versusHeros = new List<HeroStateProto>();
        [ProtoMember(5, Name = @"versusHeros", DataFormat = DataFormat.Default)]
        public List<HeroStateProto> versusHeros
        {
            get { return _versusHeros; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"GetExpeditionRewardReq")]
    public partial class GetExpeditionRewardReq : IExtensible
    {

        /// <summary>
        /// Required index of the expedition reward being claimed. The range is not checked here.
        /// </summary>
        private int _expeditionIndex;
        [ProtoMember(1, IsRequired = true, Name = @"expeditionIndex", DataFormat = DataFormat.TwosComplement)]
        public int expeditionIndex
        {
            get { return _expeditionIndex; }
            set { _expeditionIndex = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"GetExpeditionNextBriefReq")]
    public partial class GetExpeditionNextBriefReq : IExtensible
    {

        /// <summary>
        /// Required tag 1, always written even when 0.
        /// </summary>
        private int _nextLevel;
        [ProtoMember(1, IsRequired = true, Name = @"nextLevel", DataFormat = DataFormat.TwosComplement)]
        public int nextLevel
        {
            get { return _nextLevel; }
            set { _nextLevel = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"GetPVEDataResp")]
    public partial class GetPVEDataResp : IExtensible
    {

        /// <summary>
        /// Paired with finalEliteLevelId on tag 2. Both are required, so a player with no progress
        /// still receives explicit values.
        /// </summary>
        private int _finalNormalLevelId;
        [ProtoMember(1, IsRequired = true, Name = @"finalNormalLevelId", DataFormat = DataFormat.TwosComplement)]
        public int finalNormalLevelId
        {
            get { return _finalNormalLevelId; }
            set { _finalNormalLevelId = value; }
        }
        private int _finalEliteLevelId;
        [ProtoMember(2, IsRequired = true, Name = @"finalEliteLevelId", DataFormat = DataFormat.TwosComplement)]
        public int finalEliteLevelId
        {
            get { return _finalEliteLevelId; }
            set { _finalEliteLevelId = value; }
        }
        /// <summary>
        /// Normal and elite level states travel in two separate lists (tags 3 and 4) of the same
        /// LevelInfoProto shape. A receiver must keep them apart by list, not by any field inside
        /// the entries.
        /// </summary>
        private readonly List<LevelInfoProto> _normalLevelsInfo = new List<LevelInfoProto>();
        [ProtoMember(3, Name = @"normalLevelsInfo", DataFormat = DataFormat.Default)]
        public List<LevelInfoProto> normalLevelsInfo
        {
            get { return _normalLevelsInfo; }
        }

        private readonly List<LevelInfoProto> _eliteLevelsInfo = new List<LevelInfoProto>();
        [ProtoMember(4, Name = @"eliteLevelsInfo", DataFormat = DataFormat.Default)]
        public List<LevelInfoProto> eliteLevelsInfo
        {
            get { return _eliteLevelsInfo; }
        }

        /// <summary>
        /// Star award state per area, with normal on tag 5 and elite on tag 6. Like the level
        /// lists, these are readonly and empty when nothing is sent.
        /// </summary>
        private readonly List<LevelStarAwardInfoProto> _normalLevelStarAwardInfo = new List<LevelStarAwardInfoProto>();
        [ProtoMember(5, Name = @"normalLevelStarAwardInfo", DataFormat = DataFormat.Default)]
        public List<LevelStarAwardInfoProto> normalLevelStarAwardInfo
        {
            get { return _normalLevelStarAwardInfo; }
        }

        private readonly List<LevelStarAwardInfoProto> _eliteLevelStarAwardInfo = new List<LevelStarAwardInfoProto>();
        [ProtoMember(6, Name = @"eliteLevelStarAwardInfo", DataFormat = DataFormat.Default)]
        public List<LevelStarAwardInfoProto> eliteLevelStarAwardInfo
        {
            get { return _eliteLevelStarAwardInfo; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"LevelStarAwardInfoProto")]
    public partial class LevelStarAwardInfoProto : IExtensible
    {

        /// <summary>
        /// Keys the entry by area. The three bools that follow are each required and tied to their
        /// own star value in the field names.
        /// </summary>
        private int _areaId;
        [ProtoMember(1, IsRequired = true, Name = @"areaId", DataFormat = DataFormat.TwosComplement)]
        public int areaId
        {
            get { return _areaId; }
            set { _areaId = value; }
        }
        /// <summary>
        /// Required, so false is written explicitly as 0. An area with no awards still costs one
        /// byte per flag after its key.
        /// </summary>
        private bool _star6;
        [ProtoMember(2, IsRequired = true, Name = @"star6", DataFormat = DataFormat.Default)]
        public bool star6
        {
            get { return _star6; }
            set { _star6 = value; }
        }
        private bool _star12;
        [ProtoMember(3, IsRequired = true, Name = @"star12", DataFormat = DataFormat.Default)]
        public bool star12
        {
            get { return _star12; }
            set { _star12 = value; }
        }
        private bool _star18;
        [ProtoMember(4, IsRequired = true, Name = @"star18", DataFormat = DataFormat.Default)]
        public bool star18
        {
            get { return _star18; }
            set { _star18 = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"LevelInfoProto")]
    public partial class LevelInfoProto : IExtensible
    {

        /// <summary>
        /// Carries one level's counters. The class enforces no relation between challengeNum and
        /// maxChallengeNumByDefault or between buyNum and maxBuyNum, so any combination of values
        /// round-trips unchanged.
        /// </summary>
        private int _levelId;
        [ProtoMember(1, IsRequired = true, Name = @"levelId", DataFormat = DataFormat.TwosComplement)]
        public int levelId
        {
            get { return _levelId; }
            set { _levelId = value; }
        }
        private int _star;
        [ProtoMember(2, IsRequired = true, Name = @"star", DataFormat = DataFormat.TwosComplement)]
        public int star
        {
            get { return _star; }
            set { _star = value; }
        }
        /// <summary>
        /// Required, so it is sent even when 0.
        /// </summary>
        private int _challengeNum;
        [ProtoMember(3, IsRequired = true, Name = @"challengeNum", DataFormat = DataFormat.TwosComplement)]
        public int challengeNum
        {
            get { return _challengeNum; }
            set { _challengeNum = value; }
        }
        private int _maxChallengeNumByDefault;
        [ProtoMember(4, IsRequired = true, Name = @"maxChallengeNumByDefault", DataFormat = DataFormat.TwosComplement)]
        public int maxChallengeNumByDefault
        {
            get { return _maxChallengeNumByDefault; }
            set { _maxChallengeNumByDefault = value; }
        }
        /// <summary>
        /// Required, so 0 purchases is still written.
        /// </summary>
        private int _buyNum;
        [ProtoMember(5, IsRequired = true, Name = @"buyNum", DataFormat = DataFormat.TwosComplement)]
        public int buyNum
        {
            get { return _buyNum; }
            set { _buyNum = value; }
        }
        private int _maxBuyNum;
        [ProtoMember(6, IsRequired = true, Name = @"maxBuyNum", DataFormat = DataFormat.TwosComplement)]
        public int maxBuyNum
        {
            get { return _maxBuyNum; }
            set { _maxBuyNum = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"ResetLevelResp")]
    public partial class ResetLevelResp : IExtensible
    {

        /// <summary>
        /// A single nested LevelInfoProto on tag 1, written length-delimited. It is the same type
        /// as the entries in GetPVEDataResp's level lists.
        /// </summary>
        private LevelInfoProto _levelInfo;
        [ProtoMember(1, IsRequired = true, Name = @"levelInfo", DataFormat = DataFormat.Default)]
        public LevelInfoProto levelInfo
        {
            get { return _levelInfo; }
            set { _levelInfo = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"SWeepLevelResp")]
    public partial class SWeepLevelResp : IExtensible
    {

        /// <summary>
        /// Required, so it is always present, even when the sweepResults list is empty.
        /// </summary>
        private int _result;
        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// One SWeepResultProto per element on tag 2, in list order. The list is readonly and
        /// appended to during deserialization.
        /// </summary>
        private readonly List<SWeepResultProto> _sweepResults = new List<SWeepResultProto>();
        [ProtoMember(2, Name = @"sweepResults", DataFormat = DataFormat.Default)]
        public List<SWeepResultProto> sweepResults
        {
            get { return _sweepResults; }
        }

        /// <summary>
        /// Optional with a default of 0, so a stamina of 0 is not sent and a reader sees 0 either
        /// way.
        /// </summary>
        private int _playerStamina = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"playerStamina", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int playerStamina
        {
            get { return _playerStamina; }
            set { _playerStamina = value; }
        }
        /// <summary>
        /// Uses the same omit-on-zero rule as playerStamina, on tag 4.
        /// </summary>
        private int _robFlag = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"robFlag", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int robFlag
        {
            get { return _robFlag; }
            set { _robFlag = value; }
        }
        /// <summary>
        /// Item costs and bag operations are separate repeated nested messages on tags 5 and 6.
        /// Either can be empty, in which case nothing is written for it.
        /// </summary>
        private readonly List<ItemCostProto> _itemCost = new List<ItemCostProto>();
        [ProtoMember(5, Name = @"itemCost", DataFormat = DataFormat.Default)]
        public List<ItemCostProto> itemCost
        {
            get { return _itemCost; }
        }

        private readonly List<BagOperateProto> _bagOP = new List<BagOperateProto>();
        [ProtoMember(6, Name = @"bagOP", DataFormat = DataFormat.Default)]
        public List<BagOperateProto> bagOP
        {
            get { return _bagOP; }
        }

        /// <summary>
        /// Optional with a default of 0, so 0 and absent read back the same.
        /// </summary>
        private int _leftDoubleTimes = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(7, IsRequired = false, Name = @"leftDoubleTimes", DataFormat = DataFormat.TwosComplement)]
        public int leftDoubleTimes
        {
            get { return _leftDoubleTimes; }
            set { _leftDoubleTimes = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
