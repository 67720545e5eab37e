#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using System;
using System.Collections.Generic;

namespace Protocol {
  [global::ProtoBuf.ProtoContract(Name="ExpeditionInfoProto")]
  [global::System.Serializable]
  public partial class ExpeditionInfoProto : global::ProtoBuf.IExtensible {
    /// <summary>
    /// protobuf-net creates an empty instance through this parameterless constructor and then
    /// assigns each field it finds in the input. Any field absent from the bytes keeps its CLR
    /// default of 0, false or null.
    /// </summary>
    public ExpeditionInfoProto() {}
    
    /// <summary>
    /// Field 1 is encoded as a varint, so its key byte is (1 &lt;&lt; 3) | 0 = 0x08, and passLevel
    /// = 3 goes on the wire as 08 03. Because it is required, it is written even when it is 0,
    /// giving 08 00.
    /// </summary>
    private int _passLevel;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="passLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int passLevel {
      get { return _passLevel; }
      set { _passLevel = value; }
    }
    /// <summary>
    /// A bool travels as a varint 0 or 1 under key (2 &lt;&lt; 3) | 0 = 0x10. True becomes 10 01,
    /// and false is still written as 10 00 because the member is required.
    /// </summary>
    private bool _lootBox;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="lootBox", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool lootBox {
      get { return _lootBox; }
      set { _lootBox = value; }
    }
    /// <summary>
    /// TwosComplement writes the int as a plain varint of its sign-extended value. After key 0x18,
    /// 150 takes two bytes (96 01), while any negative value such as -1 takes ten bytes because it
    /// is widened to 64 bits first.
    /// </summary>
    private int _teamRage;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="teamRage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int teamRage {
      get { return _teamRage; }
      set { _teamRage = value; }
    }
    /// <summary>
    /// The list is created once and has no setter, so the serializer appends each decoded
    /// HeroStateProto to this same instance. Callers fill it with Add rather than replacing it, and
    /// it starts empty rather than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<HeroStateProto> _allExpHeros = new global::System.Collections.Generic.List<HeroStateProto>();
    /// <summary>
    /// Tag 5 with wire type 2 gives key (5 &lt;&lt; 3) | 2 = 0x2A. Each hero is written as its own
    /// 0x2A record followed by a length and the nested bytes, and an empty list writes nothing. No
    /// member of this class uses tag 4, and tags rather than declaration order identify values on
    /// the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name="allExpHeros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroStateProto> allExpHeros {
      get { return _allExpHeros; }
    }
  
    /// <summary>
    /// Holds fields the reader meets that this class does not declare. It stays null until
    /// Extensible.GetExtensionObject creates it, and its contents are written back out when the
    /// object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it is reachable only through IExtensible. Passing createIfMissing
    /// as false lets the serializer ask for stored data without allocating an empty extension.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name="ExpeditionVersusInfoProto")]
  [global::System.Serializable]
  public partial class ExpeditionVersusInfoProto : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Holds a profile of six required scalars under tags 1 to 6, plus two repeated hero lists
    /// under tags 7 and 8. GetExpeditionLevelBriefResp nests it as its versus member.
    /// </summary>
    public ExpeditionVersusInfoProto() {}
    
    private int _level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// Strings use wire type 2: key (2 &lt;&lt; 3) | 2 = 0x12 is followed by the UTF-8 byte count
    /// and then the bytes, so 'Ab' becomes 12 02 41 42. Being required, an empty string is still
    /// written as 12 00.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    private int _iconJobId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="iconJobId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iconJobId {
      get { return _iconJobId; }
      set { _iconJobId = value; }
    }
    private int _iconFrame;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="iconFrame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iconFrame {
      get { return _iconFrame; }
      set { _iconFrame = value; }
    }
    private int _teamRage;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="teamRage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int teamRage {
      get { return _teamRage; }
      set { _teamRage = value; }
    }
    /// <summary>
    /// fightPower is a signed int like the others, so a large value such as 300000 costs three
    /// varint bytes after key 0x30.
    /// </summary>
    private int _fightPower;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="fightPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fightPower {
      get { return _fightPower; }
      set { _fightPower = value; }
    }
    /// <summary>
    /// heros and heroStates are independent lists with different element types. Nothing in this
    /// class keeps their counts or order in step, so any pairing by index is up to the code that
    /// builds and reads them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<HeroDescProto> _heros = new global::System.Collections.Generic.List<HeroDescProto>();
    [global::ProtoBuf.ProtoMember(7, Name="heros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroDescProto> heros {
      get { return _heros; }
    }
  
    private readonly global::System.Collections.Generic.List<HeroStateProto> _heroStates = new global::System.Collections.Generic.List<HeroStateProto>();
    [global::ProtoBuf.ProtoMember(8, Name="heroStates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroStateProto> heroStates {
      get { return _heroStates; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name="GetExpeditionDataResp")]
  [global::System.Serializable]
  public partial class GetExpeditionDataResp : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Combines two required counters under tags 1 and 2 with a nested ExpeditionInfoProto under
    /// tag 3. One response therefore carries the counts together with the inner message's own
    /// fields and hero list.
    /// </summary>
    public GetExpeditionDataResp() {}
    
    /// <summary>
    /// totalCount and leftCount are separate ints; nothing in this class relates one to the other.
    /// </summary>
    private int _totalCount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="totalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalCount {
      get { return _totalCount; }
      set { _totalCount = value; }
    }
    private int _leftCount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="leftCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int leftCount {
      get { return _leftCount; }
      set { _leftCount = value; }
    }
    /// <summary>
    /// A nested message is written as key 0x1A, then a byte length, then the inner message's own
    /// fields. The property stays null until it is assigned or read from input.
    /// </summary>
    private ExpeditionInfoProto _expedtionInfo;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="expedtionInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ExpeditionInfoProto expedtionInfo {
      get { return _expedtionInfo; }
      set { _expedtionInfo = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name="GetExpeditionLevelBriefResp")]
  [global::System.Serializable]
  public partial class GetExpeditionLevelBriefResp : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Pairs a level number with one ExpeditionVersusInfoProto. Both members are required, so level
    /// is written even when it is 0.
    /// </summary>
    public GetExpeditionLevelBriefResp() {}
    
    private int _level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// versus is written under key 0x12 with its byte length first, and the two hero lists it holds
    /// are nested inside that length.
    /// </summary>
    private ExpeditionVersusInfoProto _versus;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="versus", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ExpeditionVersusInfoProto versus {
      get { return _versus; }
      set { _versus = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name="ResetExpeditionResp")]
  [global::System.Serializable]
  public partial class ResetExpeditionResp : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Uses the same tags, types and names as GetExpeditionDataResp, so bytes produced from either
    /// of these two classes read field for field into the other.
    /// </summary>
    public ResetExpeditionResp() {}
    
    private int _totalCount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="totalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalCount {
      get { return _totalCount; }
      set { _totalCount = value; }
    }
    private int _leftCount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="leftCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int leftCount {
      get { return _leftCount; }
      set { _leftCount = value; }
    }
    private ExpeditionInfoProto _expedtionInfo;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="expedtionInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ExpeditionInfoProto expedtionInfo {
      get { return _expedtionInfo; }
      set { _expedtionInfo = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name="FightExpeditionResp")]
  [global::System.Serializable]
  public partial class FightExpeditionResp : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Describes both sides of a fight. Tags 1 to 3 hold expeditionLevel, teamRage and myTeamHeros,
    /// and tags 4 to 6 hold the versus side's rage, its hero details and a list of ints.
    /// </summary>
    public FightExpeditionResp() {}
    
    private int _expeditionLevel;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="expeditionLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int expeditionLevel {
      get { return _expeditionLevel; }
      set { _expeditionLevel = value; }
    }
    private int _teamRage;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="teamRage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int teamRage {
      get { return _teamRage; }
      set { _teamRage = value; }
    }
    /// <summary>
    /// myTeamHeros has the same element type as ExpeditionInfoProto.allExpHeros. It is filled in
    /// place, with each entry written as its own record under key 0x1A, that is (3 &lt;&lt; 3) | 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<HeroStateProto> _myTeamHeros = new global::System.Collections.Generic.List<HeroStateProto>();
    [global::ProtoBuf.ProtoMember(3, Name="myTeamHeros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroStateProto> myTeamHeros {
      get { return _myTeamHeros; }
    }
  
    private int _versusTeamRage;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="versusTeamRage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int versusTeamRage {
      get { return _versusTeamRage; }
      set { _versusTeamRage = value; }
    }
    /// <summary>
    /// The versus side's heroes use HeroDetailDataProto rather than the HeroStateProto of
    /// myTeamHeros, so the two lists cannot be swapped without converting their elements.
    /// </summary>
    private readonly global::System.Collections.Generic.List<HeroDetailDataProto> _versusTeamHeros = new global::System.Collections.Generic.List<HeroDetailDataProto>();
    [global::ProtoBuf.ProtoMember(5, Name="versusTeamHeros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroDetailDataProto> versusTeamHeros {
      get { return _versusTeamHeros; }
    }
  
    /// <summary>
    /// A repeated int without IsPacked writes every element with its own key, (6 &lt;&lt; 3) | 0 =
    /// 0x30, so [1, 2] becomes 30 01 30 02. An empty list adds no bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _versusCombineHeros = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(6, Name="versusCombineHeros", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> versusCombineHeros {
      get { return _versusCombineHeros; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name="FightExpeditionFinishResp")]
  [global::System.Serializable]
  public partial class FightExpeditionFinishResp : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Carries a required result int and a loot message that may be left out entirely.
    /// </summary>
    public FightExpeditionFinishResp() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Unlike the other nested members in this file, battleLoot is optional with
    /// DefaultValue(null). When it is null, nothing is written for tag 2. When tag 2 is absent from
    /// the input, the property stays null, so readers should check it before use.
    /// </summary>
    private BattleLootProto _battleLoot = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="battleLoot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleLootProto battleLoot {
      get { return _battleLoot; }
      set { _battleLoot = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name="GetExpeditionRewardResp")]
  [global::System.Serializable]
  public partial class GetExpeditionRewardResp : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Unlike FightExpeditionFinishResp, this class marks its BattleLootProto member at tag 2 as
    /// required. expeditionIndex sits at tag 1 under key 0x08.
    /// </summary>
    public GetExpeditionRewardResp() {}
    
    private int _expeditionIndex;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="expeditionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int expeditionIndex {
      get { return _expeditionIndex; }
      set { _expeditionIndex = value; }
    }
    private BattleLootProto _battleLoot;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="battleLoot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public BattleLootProto battleLoot {
      get { return _battleLoot; }
      set { _battleLoot = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name="GetMyPVPDataReq")]
  [global::System.Serializable]
  public partial class GetMyPVPDataReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Has no members of its own, so a fresh instance serializes to zero bytes. Only unknown fields
    /// kept in its extension object would add any.
    /// </summary>
    public GetMyPVPDataReq() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name="GetPVPVersusReq")]
  [global::System.Serializable]
  public partial class GetPVPVersusReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Member-less like GetMyPVPDataReq; a default instance writes no bytes.
    /// </summary>
    public GetPVPVersusReq() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name="GetMyPVPRecordReq")]
  [global::System.Serializable]
  public partial class GetMyPVPRecordReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Another member-less message, so its serialized form is empty apart from any kept unknown
    /// fields.
    /// </summary>
    public GetMyPVPRecordReq() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name="FightPVPReq")]
  [global::System.Serializable]
  public partial class FightPVPReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Sends a string id under tag 1 (key 0x0A) and an int under tag 2 (key 0x10). Both are
    /// required, so a rank of 0 is still written as 10 00.
    /// </summary>
    public FightPVPReq() {}
    
    private string _challengeId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="challengeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string challengeId {
      get { return _challengeId; }
      set { _challengeId = value; }
    }
    private int _rank;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank {
      get { return _rank; }
      set { _rank = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name="FightPVPFinishReq")]
  [global::System.Serializable]
  public partial class FightPVPFinishReq : global::ProtoBuf.IExtensible {
    public FightPVPFinishReq() {}
    
    /// <summary>
    /// roomId is a length-prefixed UTF-8 string under key 0x0A, and fightWin follows under key 0x10
    /// as 00 or 01.
    /// </summary>
    private string _roomId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="roomId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string roomId {
      get { return _roomId; }
      set { _roomId = value; }
    }
    private bool _fightWin;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="fightWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool fightWin {
      get { return _fightWin; }
      set { _fightWin = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name="LevelBattleFightFinishReq")]
  [global::System.Serializable]
  public partial class LevelBattleFightFinishReq : global::ProtoBuf.IExtensible {
    public LevelBattleFightFinishReq() {}
    
    /// <summary>
    /// Here fightWin sits at tag 1 rather than at tag 2 as in FightPVPFinishReq. Tag numbers belong
    /// to each message, so the same flag uses key 0x08 here and 0x10 there.
    /// </summary>
    private bool _fightWin;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="fightWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool fightWin {
      get { return _fightWin; }
      set { _fightWin = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name="RemoveLBLockReq")]
  [global::System.Serializable]
  public partial class RemoveLBLockReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Member-less, so only extension data could make its serialized form non-empty.
    /// </summary>
    public RemoveLBLockReq() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name="GetPVPRankListReq")]
  [global::System.Serializable]
  public partial class GetPVPRankListReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Member-less request; a default instance produces an empty byte sequence.
    /// </summary>
    public GetPVPRankListReq() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name="RemovePVPLockReq")]
  [global::System.Serializable]
  public partial class RemovePVPLockReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Member-less, like RemoveLBLockReq above.
    /// </summary>
    public RemovePVPLockReq() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name="SetPVPSkillPosReq")]
  [global::System.Serializable]
  public partial class SetPVPSkillPosReq : global::ProtoBuf.IExtensible {
    public SetPVPSkillPosReq() {}
    
    /// <summary>
    /// Ints are kept in list order, each under its own key 0x08 because IsPacked is not set, and
    /// the order written is the order read back.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _skillPos = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name="skillPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> skillPos {
      get { return _skillPos; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name="PVPVersusInfoProto")]
  [global::System.Serializable]
  public partial class PVPVersusInfoProto : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Wraps one RankInfoProto and a repeated HeroDescProto team. It is nested both inside
    /// GetPVPVersusResp's list and as PVPRecordProto.versusPlayer.
    /// </summary>
    public PVPVersusInfoProto() {}
    
    /// <summary>
    /// This rank is a whole RankInfoProto message, not the int rank of FightPVPReq. Its bytes sit
    /// length-prefixed under key 0x0A.
    /// </summary>
    private RankInfoProto _rank;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public RankInfoProto rank {
      get { return _rank; }
      set { _rank = value; }
    }
    private readonly global::System.Collections.Generic.List<HeroDescProto> _team = new global::System.Collections.Generic.List<HeroDescProto>();
    [global::ProtoBuf.ProtoMember(2, Name="team", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroDescProto> team {
      get { return _team; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name="RankInfoProto")]
  [global::System.Serializable]
  public partial class RankInfoProto : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Holds eight required members: two strings (id and name) and six ints. Each is written even
    /// when it is zero or an empty string.
    /// </summary>
    public RankInfoProto() {}
    
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    private int _level;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level; }
      set { _level = value; }
    }
    private string _name;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    private int _iconJobId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="iconJobId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iconJobId {
      get { return _iconJobId; }
      set { _iconJobId = value; }
    }
    private int _iconFrame;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="iconFrame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iconFrame {
      get { return _iconFrame; }
      set { _iconFrame = value; }
    }
    /// <summary>
    /// pvpRank goes under key 0x30, (6 &lt;&lt; 3) | 0, as a signed varint.
    /// </summary>
    private int _pvpRank;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="pvpRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pvpRank {
      get { return _pvpRank; }
      set { _pvpRank = value; }
    }
    private int _victoryCount;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="victoryCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int victoryCount {
      get { return _victoryCount; }
      set { _victoryCount = value; }
    }
    private int _fightPower;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name="fightPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fightPower {
      get { return _fightPower; }
      set { _fightPower = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name="PVPRecordProto")]
  [global::System.Serializable]
  public partial class PVPRecordProto : global::ProtoBuf.IExtensible {
    public PVPRecordProto() {}
    
    /// <summary>
    /// Nesting runs from PVPRecordProto to PVPVersusInfoProto to RankInfoProto, and each level adds
    /// its own key and length prefix around the inner bytes.
    /// </summary>
    private PVPVersusInfoProto _versusPlayer;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="versusPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PVPVersusInfoProto versusPlayer {
      get { return _versusPlayer; }
      set { _versusPlayer = value; }
    }
    private bool _iLaunch;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="iLaunch", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool iLaunch {
      get { return _iLaunch; }
      set { _iLaunch = value; }
    }
    /// <summary>
    /// A long with TwosComplement is a varint of the full 64-bit value, taking 1 to 10 bytes. For
    /// example, 1000 becomes E8 07 after key 0x18.
    /// </summary>
    private long _battleTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="battleTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long battleTime {
      get { return _battleTime; }
      set { _battleTime = value; }
    }
    /// <summary>
    /// A change of -5 is written as ten bytes, FB FF FF FF FF FF FF FF FF 01, after key 0x20.
    /// TwosComplement widens negatives to 64 bits instead of ZigZag-encoding them.
    /// </summary>
    private int _myRankChange;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="myRankChange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int myRankChange {
      get { return _myRankChange; }
      set { _myRankChange = value; }
    }
    private bool _amIWin;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="amIWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool amIWin {
      get { return _amIWin; }
      set { _amIWin = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name="GetMyPVPDataResp")]
  [global::System.Serializable]
  public partial class GetMyPVPDataResp : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Holds eight required ints under tags 1 to 8, followed by two repeated lists under tags 9 and
    /// 10. Every int is written even when it is 0, while empty lists add nothing.
    /// </summary>
    public GetMyPVPDataResp() {}
    
    private int _pvpRank;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="pvpRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pvpRank {
      get { return _pvpRank; }
      set { _pvpRank = value; }
    }
    private int _maxPVPRank;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="maxPVPRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int maxPVPRank {
      get { return _maxPVPRank; }
      set { _maxPVPRank = value; }
    }
    private int _yesterdayRank;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="yesterdayRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int yesterdayRank {
      get { return _yesterdayRank; }
      set { _yesterdayRank = value; }
    }
    private int _challengeTimes;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="challengeTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int challengeTimes {
      get { return _challengeTimes; }
      set { _challengeTimes = value; }
    }
    private int _challengeTimesMax;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="challengeTimesMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int challengeTimesMax {
      get { return _challengeTimesMax; }
      set { _challengeTimesMax = value; }
    }
    private int _buyTimes;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="buyTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buyTimes {
      get { return _buyTimes; }
      set { _buyTimes = value; }
    }
    private int _buyTimesMax;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="buyTimesMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buyTimesMax {
      get { return _buyTimesMax; }
      set { _buyTimesMax = value; }
    }
    private int _nextPrice;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name="nextPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nextPrice {
      get { return _nextPrice; }
      set { _nextPrice = value; }
    }
    /// <summary>
    /// Each value in this unpacked list gets its own key, (9 &lt;&lt; 3) | 0 = 0x48.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _skillRecords = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(9, Name="skillRecords", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> skillRecords {
      get { return _skillRecords; }
    }
  
    /// <summary>
    /// Tag 10 with wire type 2 gives key (10 &lt;&lt; 3) | 2 = 82 = 0x52. That is still one byte,
    /// because keys below 128 fit in a single varint byte.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemDropProto> _rankReward = new global::System.Collections.Generic.List<ItemDropProto>();
    [global::ProtoBuf.ProtoMember(10, Name="rankReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemDropProto> rankReward {
      get { return _rankReward; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name="GetPVPVersusResp")]
  [global::System.Serializable]
  public partial class GetPVPVersusResp : global::ProtoBuf.IExtensible {
    public GetPVPVersusResp() {}
    
    /// <summary>
    /// Entries stay in the order received, and each is its own length-prefixed record under key
    /// 0x0A.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PVPVersusInfoProto> _versusList = new global::System.Collections.Generic.List<PVPVersusInfoProto>();
    [global::ProtoBuf.ProtoMember(1, Name="versusList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PVPVersusInfoProto> versusList {
      get { return _versusList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name="GetMyPVPRecordResp")]
  [global::System.Serializable]
  public partial class GetMyPVPRecordResp : global::ProtoBuf.IExtensible {
    public GetMyPVPRecordResp() {}
    
    /// <summary>
    /// Each PVPRecordProto carries its full opponent profile and team, so the payload grows with
    /// both the record count and each team's size.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PVPRecordProto> _battleRecord = new global::System.Collections.Generic.List<PVPRecordProto>();
    [global::ProtoBuf.ProtoMember(1, Name="battleRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PVPRecordProto> battleRecord {
      get { return _battleRecord; }
    }
  
    /// <summary>
    /// As in every class here, this extension data belongs to this instance alone; nested messages
    /// keep their own separate extension objects.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#endregion
#pragma warning restore 1591, 0612, 3021
