/*
 * Defines the protobuf-net message contracts for item, equipment and battle requests and
 * responses, turning each public property into a numbered protocol-buffer field. A request class
 * carries the identifiers the sender chose, such as hero, item or equipment UIDs. The matching
 * response class repeats some of those identifiers. Most responses also add an int result and two
 * repeated lists, costItems and bagOperate, built from ItemCostProto and BagOperateProto. Each
 * class also keeps an extension object, so fields this code does not declare are stored rather
 * than dropped. Nothing is shared between instances, and each message is filled and read on its
 * own.
 */
namespace Protocol
{

  /// <summary>
  /// A UseItemReq message holds three required fields: a hero UID, an item UID and a count. The
  /// contract Name gives the message name used in schema output. The ProtoMember tags, not the
  /// property order, decide how fields are matched on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="UseItemReq")]
  public class UseItemReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net calls this parameterless constructor to create an empty instance before it
    /// assigns the decoded fields. Every class below keeps one for the same reason.
    /// </summary>
    public UseItemReq() {}
    
    /// <summary>
    /// With IsRequired = true, protobuf-net writes the field even when it holds its default.
    /// Strings use the Default format, which is a length-prefixed UTF-8 value. For example, heroUID
    /// "abc" under tag 1 encodes as 0x0A, the length 3, then the three bytes, five bytes in all.
    /// </summary>
    private string _heroUID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="heroUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string heroUID
    {
      get { return _heroUID; }
      set { _heroUID = value; }
    }
    private string _itemUID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="itemUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string itemUID
    {
      get { return _itemUID; }
      set { _itemUID = value; }
    }
    /// <summary>
    /// TwosComplement encodes the int as a plain varint, so small non-negative counts are short. A
    /// value of 5 under tag 3 takes two bytes: 0x18 then 0x05. A negative value such as -1 is
    /// sign-extended to 64 bits and needs a ten-byte varint.
    /// </summary>
    private int _itemCount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="itemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int itemCount
    {
      get { return _itemCount; }
      set { _itemCount = value; }
    }

    /// <summary>
    /// Holds any fields read from the wire whose tags this class does not declare. It stays null
    /// until the library asks for it with createIfMissing set. The attribute only hides the field
    /// from debugger views.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation that hands the field by reference to
    /// Extensible.GetExtensionObject. The helper can then allocate the store on first use and keep
    /// it on this instance. Unknown fields are stored here during decoding and written back out on
    /// re-serialization, so they survive a pass through this class.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// StrengthenEquipReq numbers its fields equipUID 1, addLevel 2 and heroUID 3. Tag numbers belong
  /// to each contract alone: heroUID is tag 1 in UseItemReq but tag 3 here. Any change must keep
  /// each class's own numbering.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="StrengthenEquipReq")]
  public class StrengthenEquipReq : global::ProtoBuf.IExtensible
  {
    public StrengthenEquipReq() {}
    
    private string _equipUID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="equipUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string equipUID
    {
      get { return _equipUID; }
      set { _equipUID = value; }
    }
    /// <summary>
    /// Sent as a varint like the other TwosComplement ints. It is required, so an addLevel of 0 is
    /// still written as the two bytes 0x10 0x00.
    /// </summary>
    private int _addLevel;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="addLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int addLevel
    {
      get { return _addLevel; }
      set { _addLevel = value; }
    }
    private string _heroUID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="heroUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string heroUID
    {
      get { return _heroUID; }
      set { _heroUID = value; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// StrengthenEquipAllReq carries a single required heroUID under tag 1. No equipment identifier
  /// is part of this message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="StrengthenEquipAllReq")]
  public class StrengthenEquipAllReq : global::ProtoBuf.IExtensible
  {
    public StrengthenEquipAllReq() {}
    
    private string _heroUID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="heroUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string heroUID
    {
      get { return _heroUID; }
      set { _heroUID = value; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// ChangeEquipElementTypeReq has the same single field, equipUID at tag 1, as
  /// EquipElementEvolveUpReq and AdvancedEquipRefineReq. The same UID therefore gives identical
  /// bytes for all three. Protocol buffers carry no type name in the payload, so the receiver must
  /// learn the message type from outside the bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ChangeEquipElementTypeReq")]
  public class ChangeEquipElementTypeReq : global::ProtoBuf.IExtensible
  {
    public ChangeEquipElementTypeReq() {}
    
    private string _equipUID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="equipUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string equipUID
    {
      get { return _equipUID; }
      set { _equipUID = value; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same shape as ChangeEquipElementTypeReq, with one required equipUID at tag 1. The contract
  /// name differs, but the encoded bytes do not.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="EquipElementEvolveUpReq")]
  public class EquipElementEvolveUpReq : global::ProtoBuf.IExtensible
  {
    public EquipElementEvolveUpReq() {}
    
    private string _equipUID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="equipUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string equipUID
    {
      get { return _equipUID; }
      set { _equipUID = value; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// AdvancedEquipStrengthenReq pairs the target equipUID (tag 1) with a repeated list of other
  /// equipment UIDs under tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="AdvancedEquipStrengthenReq")]
  public class AdvancedEquipStrengthenReq : global::ProtoBuf.IExtensible
  {
    public AdvancedEquipStrengthenReq() {}
    
    private string _equipUID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="equipUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string equipUID
    {
      get { return _equipUID; }
      set { _equipUID = value; }
    }
    /// <summary>
    /// Getter-only, readonly list that is created with the object. During decoding protobuf-net
    /// appends each element to this existing list instead of replacing it, and callers likewise add
    /// to it rather than assign it. Each entry is written separately under tag 2, duplicates
    /// included. An empty list writes nothing, and an absent field decodes to an empty list rather
    /// than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _costEquipUIDList = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name="costEquipUIDList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> costEquipUIDList
    {
      get { return _costEquipUIDList; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// AdvancedEquipRefineReq carries only the required equipUID at tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="AdvancedEquipRefineReq")]
  public class AdvancedEquipRefineReq : global::ProtoBuf.IExtensible
  {
    public AdvancedEquipRefineReq() {}
    
    private string _equipUID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="equipUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string equipUID
    {
      get { return _equipUID; }
      set { _equipUID = value; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// GetItemDataResp is a response made only of a repeated list of item records.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetItemDataResp")]
  public class GetItemDataResp : global::ProtoBuf.IExtensible
  {
    public GetItemDataResp() {}
    
    /// <summary>
    /// Each ItemDataProto is written as a separate length-prefixed nested message under tag 1, so
    /// decoding rebuilds the list in wire order. An empty inventory produces a message with no
    /// bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemDataProto> _itemData = new global::System.Collections.Generic.List<ItemDataProto>();
    [global::ProtoBuf.ProtoMember(1, Name="itemData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemDataProto> itemData
    {
      get { return _itemData; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// SellItemResp reports the item UID, a count and a coin amount, all required, followed by the
  /// bag changes under tag 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SellItemResp")]
  public class SellItemResp : global::ProtoBuf.IExtensible
  {
    public SellItemResp() {}
    
    private string _itemUID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="itemUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string itemUID
    {
      get { return _itemUID; }
      set { _itemUID = value; }
    }
    /// <summary>
    /// Required varints: both are written even when 0, so a reader always finds tags 2 and 3.
    /// </summary>
    private int _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    private int _coin;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int coin
    {
      get { return _coin; }
      set { _coin = value; }
    }
    /// <summary>
    /// Repeated nested BagOperateProto entries. As with the other readonly lists, decoding appends
    /// to the list created here.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BagOperateProto> _bagOperate = new global::System.Collections.Generic.List<BagOperateProto>();
    [global::ProtoBuf.ProtoMember(4, Name="bagOperate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BagOperateProto> bagOperate
    {
      get { return _bagOperate; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// MergeEquipResp carries a required result, repeated cost and bag-change lists, and an optional
  /// combined item.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MergeEquipResp")]
  public class MergeEquipResp : global::ProtoBuf.IExtensible
  {
    public MergeEquipResp() {}
    
    /// <summary>
    /// Required int under tag 1, written even when 0. This code assigns no meaning to particular
    /// values.
    /// </summary>
    private int _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private readonly global::System.Collections.Generic.List<ItemCostProto> _costItems = new global::System.Collections.Generic.List<ItemCostProto>();
    [global::ProtoBuf.ProtoMember(2, Name="costItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemCostProto> costItems
    {
      get { return _costItems; }
    }
  
    private readonly global::System.Collections.Generic.List<BagOperateProto> _bagOperate = new global::System.Collections.Generic.List<BagOperateProto>();
    [global::ProtoBuf.ProtoMember(3, Name="bagOperate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BagOperateProto> bagOperate
    {
      get { return _bagOperate; }
    }
  
    /// <summary>
    /// Optional nested message whose default is null. protobuf-net writes nothing for it while it
    /// is null, and on decoding it stays null unless tag 4 is present. Readers must therefore check
    /// for null before using it.
    /// </summary>
    private ItemDropProto _combineItem = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="combineItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ItemDropProto combineItem
    {
      get { return _combineItem; }
      set { _combineItem = value; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// UseItemResp puts a required result at tag 1, which shifts the fields shared with UseItemReq by
  /// one. heroUID moves from tag 1 to tag 2, itemUID from 2 to 3 and itemCount from 3 to 4. Code
  /// that maps one message onto the other must go by name, not by tag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="UseItemResp")]
  public class UseItemResp : global::ProtoBuf.IExtensible
  {
    public UseItemResp() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private string _heroUID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="heroUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string heroUID
    {
      get { return _heroUID; }
      set { _heroUID = value; }
    }
    private string _itemUID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="itemUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string itemUID
    {
      get { return _itemUID; }
      set { _itemUID = value; }
    }
    private int _itemCount;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="itemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int itemCount
    {
      get { return _itemCount; }
      set { _itemCount = value; }
    }
    /// <summary>
    /// lev and exp are required varints under tags 5 and 6, so both are present in every encoded
    /// response, even when 0.
    /// </summary>
    private int _lev;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lev
    {
      get { return _lev; }
      set { _lev = value; }
    }
    private int _exp;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    /// <summary>
    /// Repeated ItemCostProto entries under tag 7. The bag changes follow under tag 8, and both
    /// lists start empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemCostProto> _costItems = new global::System.Collections.Generic.List<ItemCostProto>();
    [global::ProtoBuf.ProtoMember(7, Name="costItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemCostProto> costItems
    {
      get { return _costItems; }
    }
  
    private readonly global::System.Collections.Generic.List<BagOperateProto> _bagOperate = new global::System.Collections.Generic.List<BagOperateProto>();
    [global::ProtoBuf.ProtoMember(8, Name="bagOperate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BagOperateProto> bagOperate
    {
      get { return _bagOperate; }
    }
  
    /// <summary>
    /// Optional nested BattleLootProto whose default is null. It is omitted from the wire when null
    /// and left null after decoding when tag 9 is absent.
    /// </summary>
    private BattleLootProto _battleLoot = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="battleLoot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleLootProto battleLoot
    {
      get { return _battleLoot; }
      set { _battleLoot = value; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// StrengthenEquipResp orders its fields result 1, equipUID 2 and addLevel 3. This differs from
  /// StrengthenEquipReq, where equipUID is tag 1 and addLevel tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="StrengthenEquipResp")]
  public class StrengthenEquipResp : global::ProtoBuf.IExtensible
  {
    public StrengthenEquipResp() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private string _equipUID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="equipUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string equipUID
    {
      get { return _equipUID; }
      set { _equipUID = value; }
    }
    /// <summary>
    /// Required, so a 0 is still sent. A value of 3 under tag 3 encodes as 0x18 0x03.
    /// </summary>
    private int _addLevel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="addLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int addLevel
    {
      get { return _addLevel; }
      set { _addLevel = value; }
    }
    private readonly global::System.Collections.Generic.List<ItemCostProto> _costItems = new global::System.Collections.Generic.List<ItemCostProto>();
    [global::ProtoBuf.ProtoMember(4, Name="costItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemCostProto> costItems
    {
      get { return _costItems; }
    }
  
    private readonly global::System.Collections.Generic.List<BagOperateProto> _bagOperate = new global::System.Collections.Generic.List<BagOperateProto>();
    [global::ProtoBuf.ProtoMember(5, Name="bagOperate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BagOperateProto> bagOperate
    {
      get { return _bagOperate; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// StrengthenEquipAllResp declares only the two lists. Any tag 1 to 3 data found on the wire goes
  /// into the extension object instead of a property.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="StrengthenEquipAllResp")]
  public class StrengthenEquipAllResp : global::ProtoBuf.IExtensible
  {
    public StrengthenEquipAllResp() {}
    
    /// <summary>
    /// Tag 4 here and tag 5 for bagOperate below, the same numbers StrengthenEquipResp uses for its
    /// lists.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemCostProto> _costItems = new global::System.Collections.Generic.List<ItemCostProto>();
    [global::ProtoBuf.ProtoMember(4, Name="costItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemCostProto> costItems
    {
      get { return _costItems; }
    }
  
    private readonly global::System.Collections.Generic.List<BagOperateProto> _bagOperate = new global::System.Collections.Generic.List<BagOperateProto>();
    [global::ProtoBuf.ProtoMember(5, Name="bagOperate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BagOperateProto> bagOperate
    {
      get { return _bagOperate; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// ChangeEquipElementTypeResp holds a required result and equipUID, an optional element type and
  /// the cost and bag lists.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ChangeEquipElementTypeResp")]
  public class ChangeEquipElementTypeResp : global::ProtoBuf.IExtensible
  {
    public ChangeEquipElementTypeResp() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private string _equipUID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="equipUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string equipUID
    {
      get { return _equipUID; }
      set { _equipUID = value; }
    }
    /// <summary>
    /// Optional int with a declared default of 0. protobuf-net skips writing it while it equals 0,
    /// and a missing tag 3 decodes back to 0. A reader cannot tell a sent 0 from an absent field.
    /// </summary>
    private int _elementType = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="elementType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int elementType
    {
      get { return _elementType; }
      set { _elementType = value; }
    }
    private readonly global::System.Collections.Generic.List<ItemCostProto> _costItems = new global::System.Collections.Generic.List<ItemCostProto>();
    [global::ProtoBuf.ProtoMember(4, Name="costItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemCostProto> costItems
    {
      get { return _costItems; }
    }
  
    private readonly global::System.Collections.Generic.List<BagOperateProto> _bagOperate = new global::System.Collections.Generic.List<BagOperateProto>();
    [global::ProtoBuf.ProtoMember(5, Name="bagOperate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BagOperateProto> bagOperate
    {
      get { return _bagOperate; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// EquipElementEvolveUpResp places equipUID at tag 1 and result at tag 2. This is the reverse of
  /// the other responses here, which put result first.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="EquipElementEvolveUpResp")]
  public class EquipElementEvolveUpResp : global::ProtoBuf.IExtensible
  {
    public EquipElementEvolveUpResp() {}
    
    private string _equipUID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="equipUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string equipUID
    {
      get { return _equipUID; }
      set { _equipUID = value; }
    }
    private int _result;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Both elementEvolve (tag 3) and blessing (tag 4) are optional with default 0. Each is left
    /// off the wire when 0 and read back as 0 when absent.
    /// </summary>
    private int _elementEvolve = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="elementEvolve", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int elementEvolve
    {
      get { return _elementEvolve; }
      set { _elementEvolve = value; }
    }
    private int _blessing = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="blessing", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int blessing
    {
      get { return _blessing; }
      set { _blessing = value; }
    }
    /// <summary>
    /// The cost and bag lists sit at tags 5 and 6 in this message, after the two optional ints.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemCostProto> _costItems = new global::System.Collections.Generic.List<ItemCostProto>();
    [global::ProtoBuf.ProtoMember(5, Name="costItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemCostProto> costItems
    {
      get { return _costItems; }
    }
  
    private readonly global::System.Collections.Generic.List<BagOperateProto> _bagOperate = new global::System.Collections.Generic.List<BagOperateProto>();
    [global::ProtoBuf.ProtoMember(6, Name="bagOperate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BagOperateProto> bagOperate
    {
      get { return _bagOperate; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// AdvancedEquipStrengthenResp returns the result, the equipUID and the consumed equipment UIDs.
  /// It adds optional level, exp and attribute index values, then the cost and bag lists.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="AdvancedEquipStrengthenResp")]
  public class AdvancedEquipStrengthenResp : global::ProtoBuf.IExtensible
  {
    public AdvancedEquipStrengthenResp() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private string _equipUID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="equipUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string equipUID
    {
      get { return _equipUID; }
      set { _equipUID = value; }
    }
    /// <summary>
    /// The same repeated-string shape as the request's costEquipUIDList, but under tag 3 instead of
    /// tag 2, because result takes tag 1 here.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _costEquipUIDList = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(3, Name="costEquipUIDList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> costEquipUIDList
    {
      get { return _costEquipUIDList; }
    }
  
    /// <summary>
    /// level, exp and strengthenAttribIndex (tags 4 to 6) are all optional with a 0 default, so a
    /// value of 0 is never sent. For example, level 0 with exp 12 encodes only tag 5, as 0x28 0x0C.
    /// </summary>
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _exp = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    private int _strengthenAttribIndex = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="strengthenAttribIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int strengthenAttribIndex
    {
      get { return _strengthenAttribIndex; }
      set { _strengthenAttribIndex = value; }
    }
    private readonly global::System.Collections.Generic.List<ItemCostProto> _costItems = new global::System.Collections.Generic.List<ItemCostProto>();
    [global::ProtoBuf.ProtoMember(7, Name="costItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemCostProto> costItems
    {
      get { return _costItems; }
    }
  
    private readonly global::System.Collections.Generic.List<BagOperateProto> _bagOperate = new global::System.Collections.Generic.List<BagOperateProto>();
    [global::ProtoBuf.ProtoMember(8, Name="bagOperate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BagOperateProto> bagOperate
    {
      get { return _bagOperate; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// AdvancedEquipRefineResp returns a required result and equipUID, an optional refineLv and the
  /// usual cost and bag lists at tags 4 and 5.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="AdvancedEquipRefineResp")]
  public class AdvancedEquipRefineResp : global::ProtoBuf.IExtensible
  {
    public AdvancedEquipRefineResp() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private string _equipUID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="equipUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string equipUID
    {
      get { return _equipUID; }
      set { _equipUID = value; }
    }
    /// <summary>
    /// Optional and omitted when 0. A missing tag 3 leaves refineLv at 0 after decoding.
    /// </summary>
    private int _refineLv = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="refineLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int refineLv
    {
      get { return _refineLv; }
      set { _refineLv = value; }
    }
    private readonly global::System.Collections.Generic.List<ItemCostProto> _costItems = new global::System.Collections.Generic.List<ItemCostProto>();
    [global::ProtoBuf.ProtoMember(4, Name="costItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemCostProto> costItems
    {
      get { return _costItems; }
    }
  
    private readonly global::System.Collections.Generic.List<BagOperateProto> _bagOperate = new global::System.Collections.Generic.List<BagOperateProto>();
    [global::ProtoBuf.ProtoMember(5, Name="bagOperate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BagOperateProto> bagOperate
    {
      get { return _bagOperate; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// GetLevelDataReq declares no fields, so a fresh instance encodes to zero bytes. The message
  /// type alone carries the request, and any extension data received is still kept and re-sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetLevelDataReq")]
  public class GetLevelDataReq : global::ProtoBuf.IExtensible
  {
    public GetLevelDataReq() {}
    

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// LaunchBattleReq carries required fight type, level ID and friend ID varints, and two repeated
  /// int lists of hero IDs and combo values.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="LaunchBattleReq")]
  public class LaunchBattleReq : global::ProtoBuf.IExtensible
  {
    public LaunchBattleReq() {}
    
    private int _fightType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="fightType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fightType
    {
      get { return _fightType; }
      set { _fightType = value; }
    }
    /// <summary>
    /// Required, so a levelID of 0 is still written, under tag 2 as 0x10 0x00.
    /// </summary>
    private int _levelID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="levelID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int levelID
    {
      get { return _levelID; }
      set { _levelID = value; }
    }
    /// <summary>
    /// The repeated int is not marked packed, so every element is written with its own tag byte.
    /// For example, heroID [3, 7] encodes as 0x18 0x03 0x18 0x07, which is four bytes. The
    /// getter-only list is appended to on decoding.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _heroID = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name="heroID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> heroID
    {
      get { return _heroID; }
    }
  
    /// <summary>
    /// Same unpacked encoding under tag 4, where each element is preceded by 0x20. The order of
    /// elements is kept as written.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _combo = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name="combo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> combo
    {
      get { return _combo; }
    }
    /// <summary>
    /// Required under tag 5 and written even when 0, as the two bytes 0x28 0x00. A receiver will
    /// always find this field.
    /// </summary>
    private int _friendID;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="friendID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int friendID
    {
      get { return _friendID; }
      set { _friendID = value; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
