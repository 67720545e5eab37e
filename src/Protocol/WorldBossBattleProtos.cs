/*
 * Declares protobuf-net message contracts for a world boss battle: three row types (guild damage
 * rank, boss part kill, part damage) and five messages built from them and from DamageRankInfo and
 * BossPartInfo rows. GetInfoResp is the widest message, with scalar fields for the boss and the
 * player plus seven repeated lists. InfoPost and KilledPost reuse some of those lists under their
 * own field numbers, SkillPost carries one id, and StartPost carries no fields. The classes hold
 * no shared state, and each instance keeps its own extension buffer. Repeated fields can only be
 * filled by adding to their lists.
 */
namespace Protocol
{
    /// <summary>
    /// One row of the guild ranking, carried as repeated field 13 of GetInfoResp and field 6 of
    /// InfoPost. All four fields are required, so protobuf-net writes each one even when it is
    /// zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildDamageRankInfo")]
    public class GuildDamageRankInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net builds each instance through this parameterless constructor before it
        /// assigns the decoded fields, so removing it breaks deserialization.
        /// </summary>
        public GuildDamageRankInfo() {}
        
        private int _guildId;
        /// <summary>
        /// The numbers in ProtoMember are the wire identity of each field. Renumbering a field or
        /// changing its type breaks compatibility with peers built from the old contract.
        /// TwosComplement is plain varint encoding, so a negative int takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int guildId
        {
            get { return _guildId; }
            set { _guildId = value; }
        }
        private string _guildName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string guildName
        {
            get { return _guildName; }
            set { _guildName = value; }
        }
        private int _allDamage;
        /// <summary>
        /// allDamage is a 32-bit int. A total computed in unchecked int arithmetic that passes
        /// 2,147,483,647 wraps to a negative number before it is ever serialized.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"allDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int allDamage
        {
            get { return _allDamage; }
            set { _allDamage = value; }
        }
        private int _rank;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        /// <summary>
        /// Holds any fields whose numbers this contract does not declare, so they survive a decode
        /// followed by a re-encode. It stays null until protobuf-net asks for it with
        /// createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Because this is an explicit interface implementation, it does not appear on the class's
        /// public surface. Passing the field by ref lets Extensible create the buffer on first
        /// demand and store it in this instance.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Pairs a boss part number with a player id and name. It appears as field 5 of GetInfoResp,
    /// field 2 of InfoPost and field 1 of KilledPost.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BossPartKillInfo")]
    public class BossPartKillInfo : global::ProtoBuf.IExtensible
    {
        public BossPartKillInfo() {}
        
        private int _part;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"part", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int part
        {
            get { return _part; }
            set { _part = value; }
        }
        /// <summary>
        /// The player id is a string, whereas GuildDamageRankInfo identifies guilds by int, so code
        /// that matches players must compare strings.
        /// </summary>
        private string _playerId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }
        private string _playerName;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"playerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerName
        {
            get { return _playerName; }
            set { _playerName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Pairs a part number with a damage value. It is used only as repeated field 7 of GetInfoResp.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DamageInfo")]
    public class DamageInfo : global::ProtoBuf.IExtensible
    {
        public DamageInfo() {}
        
        private int _part;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"part", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int part
        {
            get { return _part; }
            set { _part = value; }
        }
        private int _damage;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int damage
        {
            get { return _damage; }
            set { _damage = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Only start is required here. Every optional scalar carries a DefaultValue, so protobuf-net
    /// skips writing it when it equals that default, and the reader then falls back to the same
    /// default. As a result, a reader cannot tell an omitted field apart from one sent as zero or
    /// empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetInfoResp")]
    public class GetInfoResp : global::ProtoBuf.IExtensible
    {
        public GetInfoResp() {}
        
        private int _start;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int start
        {
            get { return _start; }
            set { _start = value; }
        }
        /// <summary>
        /// The initializer matches the DefaultValue attribute, so an instance that was never set
        /// reads the same value a reader gets when the field is omitted. If the two ever disagree,
        /// that value no longer round-trips.
        /// </summary>
        private string _mvpId = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mvpId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mvpId
        {
            get { return _mvpId; }
            set { _mvpId = value; }
        }
        private string _mvpName = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mvpName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mvpName
        {
            get { return _mvpName; }
            set { _mvpName = value; }
        }
        /// <summary>
        /// Each repeated field is a readonly list with only a getter, so protobuf-net appends
        /// decoded items to the existing list. Callers must fill it with Add. Merging into an
        /// instance that already holds items adds to those items instead of replacing them. An
        /// empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Protocol.BossPartInfo> _bossPartInfo = new global::System.Collections.Generic.List<Protocol.BossPartInfo>();
        [global::ProtoBuf.ProtoMember(4, Name=@"bossPartInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<Protocol.BossPartInfo> bossPartInfo
        {
            get { return _bossPartInfo; }
        }
        
        private readonly global::System.Collections.Generic.List<Protocol.BossPartKillInfo> _bossPartKillInfo = new global::System.Collections.Generic.List<Protocol.BossPartKillInfo>();
        [global::ProtoBuf.ProtoMember(5, Name=@"bossPartKillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<Protocol.BossPartKillInfo> bossPartKillInfo
        {
            get { return _bossPartKillInfo; }
        }
        
        private readonly global::System.Collections.Generic.List<Protocol.DamageRankInfo> _damageRankInfo = new global::System.Collections.Generic.List<Protocol.DamageRankInfo>();
        [global::ProtoBuf.ProtoMember(6, Name=@"damageRankInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<Protocol.DamageRankInfo> damageRankInfo
        {
            get { return _damageRankInfo; }
        }
        
        private readonly global::System.Collections.Generic.List<Protocol.DamageInfo> _damageInfo = new global::System.Collections.Generic.List<Protocol.DamageInfo>();
        [global::ProtoBuf.ProtoMember(7, Name=@"damageInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<Protocol.DamageInfo> damageInfo
        {
            get { return _damageInfo; }
        }
        
        private int _bossLevel = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"bossLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bossLevel
        {
            get { return _bossLevel; }
            set { _bossLevel = value; }
        }
        private int _myAllDamage = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"myAllDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int myAllDamage
        {
            get { return _myAllDamage; }
            set { _myAllDamage = value; }
        }
        private int _reviveTimes = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"reviveTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reviveTimes
        {
            get { return _reviveTimes; }
            set { _reviveTimes = value; }
        }
        private int _reviveCost = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"reviveCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reviveCost
        {
            get { return _reviveCost; }
            set { _reviveCost = value; }
        }
        /// <summary>
        /// This is a 64-bit varint. As with the int fields, a value equal to its default of zero is
        /// omitted.
        /// </summary>
        private long _lastReviveTime = default(long);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"lastReviveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long lastReviveTime
        {
            get { return _lastReviveTime; }
            set { _lastReviveTime = value; }
        }
        
        /// <summary>
        /// Field numbers need not follow declaration order: this list is number 13, placed after
        /// the scalar fields 8 to 12.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Protocol.GuildDamageRankInfo> _guildDamageRankInfo = new global::System.Collections.Generic.List<Protocol.GuildDamageRankInfo>();
        [global::ProtoBuf.ProtoMember(13, Name=@"guildDamageRankInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<Protocol.GuildDamageRankInfo> guildDamageRankInfo
        {
            get { return _guildDamageRankInfo; }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Has no fields, so it encodes to an empty payload apart from any extension data. A receiver
    /// learns nothing from its contents, only from its arrival.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StartPost")]
    public class StartPost : global::ProtoBuf.IExtensible
    {
        public StartPost() {}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Carries the same kinds of lists as GetInfoResp, but under numbers 1, 2, 3 and 6 instead of
    /// 4, 5, 6 and 13. The two messages are therefore not interchangeable on the wire. Here myRank
    /// and myAllDamage are required, whereas myAllDamage is optional in GetInfoResp.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InfoPost")]
    public class InfoPost : global::ProtoBuf.IExtensible
    {
        public InfoPost() {}
        
        private readonly global::System.Collections.Generic.List<Protocol.BossPartInfo> _bossPartInfo = new global::System.Collections.Generic.List<Protocol.BossPartInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"bossPartInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<Protocol.BossPartInfo> bossPartInfo
        {
            get { return _bossPartInfo; }
        }
        
        private readonly global::System.Collections.Generic.List<Protocol.BossPartKillInfo> _bossPartKillInfo = new global::System.Collections.Generic.List<Protocol.BossPartKillInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"bossPartKillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<Protocol.BossPartKillInfo> bossPartKillInfo
        {
            get { return _bossPartKillInfo; }
        }
        
        private readonly global::System.Collections.Generic.List<Protocol.DamageRankInfo> _damageRankInfo = new global::System.Collections.Generic.List<Protocol.DamageRankInfo>();
        [global::ProtoBuf.ProtoMember(3, Name=@"damageRankInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<Protocol.DamageRankInfo> damageRankInfo
        {
            get { return _damageRankInfo; }
        }
        
        /// <summary>
        /// Because the field is required, protobuf-net writes it on every encode, including when
        /// the rank is 0.
        /// </summary>
        private int _myRank;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"myRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int myRank
        {
            get { return _myRank; }
            set { _myRank = value; }
        }
        private int _myAllDamage;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"myAllDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int myAllDamage
        {
            get { return _myAllDamage; }
            set { _myAllDamage = value; }
        }
        private readonly global::System.Collections.Generic.List<Protocol.GuildDamageRankInfo> _guildDamageRankInfo = new global::System.Collections.Generic.List<Protocol.GuildDamageRankInfo>();
        [global::ProtoBuf.ProtoMember(6, Name=@"guildDamageRankInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<Protocol.GuildDamageRankInfo> guildDamageRankInfo
        {
            get { return _guildDamageRankInfo; }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Holds a single required skill id, so protobuf-net writes the field even when the id is 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillPost")]
    public class SkillPost : global::ProtoBuf.IExtensible
    {
        public SkillPost() {}
        
        private int _skillId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skillId
        {
            get { return _skillId; }
            set { _skillId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Carries only the kill list. With that list empty, the encoded bytes match an encoded
    /// StartPost, because protobuf messages do not include their type name on the wire. The
    /// receiver must therefore know which contract to decode from context.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KilledPost")]
    public class KilledPost : global::ProtoBuf.IExtensible
    {
        public KilledPost() {}
        
        private readonly global::System.Collections.Generic.List<Protocol.BossPartKillInfo> _bossPartKillInfo = new global::System.Collections.Generic.List<Protocol.BossPartKillInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"bossPartKillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<Protocol.BossPartKillInfo> bossPartKillInfo
        {
            get { return _bossPartKillInfo; }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
