#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Protocol {

    /// <summary>
    /// Reply made of a required result code and defendTime, plus two repeated lists. Tags 1 to 4
    /// are the wire identity, so renumbering breaks peers that still use the old numbers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UseRobDefendResp")]
    public class UseRobDefendResp : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Because the member is IsRequired, protobuf-net writes it even when it is 0, so the tag
        /// is present on the wire.
        /// </summary>
        private int _result;
        /// <summary>
        /// TwosComplement is a plain varint: 1 takes one byte, but -1 is sign-extended to 64 bits
        /// and takes ten bytes, unlike ZigZag encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Also a plain varint at tag 2; a zero is still written because it is required.
        /// </summary>
        private int _defendTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"defendTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int defendTime {
            get { return _defendTime; }
            set { _defendTime = value; }
        }
        /// <summary>
        /// The list is created with the object and has no setter, so protobuf-net adds decoded
        /// elements to it; deserializing into a reused instance appends to old contents. An empty
        /// list writes nothing, so an empty list and an absent field look the same to a reader.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Protocol.ItemCostProto> _costItems = new global::System.Collections.Generic.List<global::Protocol.ItemCostProto>();
        [global::ProtoBuf.ProtoMember(3, Name=@"costItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Protocol.ItemCostProto> costItems {
            get { return _costItems; }
        }

        /// <summary>
        /// Same read-only, append-on-read list pattern as costItems, at tag 4.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Protocol.BagOperateProto> _bagOperate = new global::System.Collections.Generic.List<global::Protocol.BagOperateProto>();
        [global::ProtoBuf.ProtoMember(4, Name=@"bagOperate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Protocol.BagOperateProto> bagOperate {
            get { return _bagOperate; }
        }

        /// <summary>
        /// Holds fields whose tags this class doesn't declare. It stays null until protobuf-net
        /// asks for it with createIfMissing true, and it is written back on serialization, so
        /// unknown data survives a round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so it can only be called through an
        /// IExtensible reference and is not part of the class's public members.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares no members, so its encoded body is empty unless extension data is carried; only the
    /// message type tells a receiver anything.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RemoveRobLockResp")]
    public class RemoveRobLockResp : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Three required fields: two strings, then an int at tag 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RobbedPostResp")]
    public class RobbedPostResp : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Strings use the Default format, a length-prefixed UTF-8 field. Nothing here sets a
        /// starting value, so the field is null until assigned.
        /// </summary>
        private string _robberId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"robberId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string robberId {
            get { return _robberId; }
            set { _robberId = value; }
        }
        private string _robberName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"robberName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string robberName {
            get { return _robberName; }
            set { _robberName = value; }
        }
        /// <summary>
        /// Varint at tag 3; a 0 is still written because the member is required.
        /// </summary>
        private int _robbedItemId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"robbedItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int robbedItemId {
            get { return _robbedItemId; }
            set { _robbedItemId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Has no declared fields, so the request is an empty body that is identified only by its
    /// message type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSummonDataReq")]
    public class GetSummonDataReq : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Two required varints. freeSummon is an int, not a bool, so any integer the caller sets goes
    /// through unchanged.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SummonItemReq")]
    public class SummonItemReq : global::ProtoBuf.IExtensible {
        private int _summonType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"summonType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int summonType {
            get { return _summonType; }
            set { _summonType = value; }
        }
        private int _freeSummon;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"freeSummon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int freeSummon {
            get { return _freeSummon; }
            set { _freeSummon = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps one repeated SummonDataProto at tag 1. Each element is written as its own
    /// length-delimited sub-message, in list order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSummonDataResp")]
    public class GetSummonDataResp : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Read-only list: decoded entries are appended to the instance's existing list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Protocol.SummonDataProto> _summonData = new global::System.Collections.Generic.List<global::Protocol.SummonDataProto>();
        [global::ProtoBuf.ProtoMember(1, Name=@"summonData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Protocol.SummonDataProto> summonData {
            get { return _summonData; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One state record made of seven required ints at tags 1 to 7 and one optional int at tag 8.
    /// The required ones are written even when zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SummonDataProto")]
    public class SummonDataProto : global::ProtoBuf.IExtensible {
        private int _summonType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"summonType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int summonType {
            get { return _summonType; }
            set { _summonType = value; }
        }
        private int _freeUsed;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"freeUsed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int freeUsed {
            get { return _freeUsed; }
            set { _freeUsed = value; }
        }
        private int _freeTotal;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"freeTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int freeTotal {
            get { return _freeTotal; }
            set { _freeTotal = value; }
        }
        private int _summonPrice;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"summonPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int summonPrice {
            get { return _summonPrice; }
            set { _summonPrice = value; }
        }
        private int _summonItemId;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"summonItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int summonItemId {
            get { return _summonItemId; }
            set { _summonItemId = value; }
        }
        /// <summary>
        /// Required varint at tag 6, so a 0 is sent explicitly instead of being left out.
        /// </summary>
        private int _nextFreeTimeLeft;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"nextFreeTimeLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nextFreeTimeLeft {
            get { return _nextFreeTimeLeft; }
            set { _nextFreeTimeLeft = value; }
        }
        private int _totalSummonCount;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"totalSummonCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalSummonCount {
            get { return _totalSummonCount; }
            set { _totalSummonCount = value; }
        }
        /// <summary>
        /// Optional: when this field is missing on read it keeps the C# default of 0.
        /// </summary>
        private int _leftTimesDaily;
        /// <summary>
        /// With DefaultValue 0 and not required, protobuf-net skips the field when it is 0. A value
        /// of 3 costs two bytes, key 0x40 (tag 8 shifted left 3, wire type 0) and 0x03, while 0
        /// costs nothing. A sent 0 and a missing field therefore read the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"leftTimesDaily", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int leftTimesDaily {
            get { return _leftTimesDaily; }
            set { _leftTimesDaily = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply that mixes four required varints (tags 1 to 4), two repeated lists (5, 6), an optional
    /// sub-message (7) and an optional int (8).
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SummonItemResp")]
    public class SummonItemResp : global::ProtoBuf.IExtensible {
        private int _summonType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"summonType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int summonType {
            get { return _summonType; }
            set { _summonType = value; }
        }
        private int _totalSummonCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"totalSummonCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalSummonCount {
            get { return _totalSummonCount; }
            set { _totalSummonCount = value; }
        }
        private int _nextPrice;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nextPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nextPrice {
            get { return _nextPrice; }
            set { _nextPrice = value; }
        }
        private int _nextFreeTimeLeft;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nextFreeTimeLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nextFreeTimeLeft {
            get { return _nextFreeTimeLeft; }
            set { _nextFreeTimeLeft = value; }
        }
        /// <summary>
        /// Read-only list that is appended to on decode; an empty list is not written.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Protocol.ItemCostProto> _costItems = new global::System.Collections.Generic.List<global::Protocol.ItemCostProto>();
        [global::ProtoBuf.ProtoMember(5, Name=@"costItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Protocol.ItemCostProto> costItems {
            get { return _costItems; }
        }

        private readonly global::System.Collections.Generic.List<global::Protocol.BagOperateProto> _bagOperate = new global::System.Collections.Generic.List<global::Protocol.BagOperateProto>();
        [global::ProtoBuf.ProtoMember(6, Name=@"bagOperate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Protocol.BagOperateProto> bagOperate {
            get { return _bagOperate; }
        }

        /// <summary>
        /// Starts null. DefaultValue(null) makes protobuf-net skip it while it is null, so readers
        /// must check for null before use.
        /// </summary>
        private global::Protocol.BattleLootProto _battleLoot = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"battleLoot", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Protocol.BattleLootProto battleLoot {
            get { return _battleLoot; }
            set { _battleLoot = value; }
        }
        /// <summary>
        /// Same rule as SummonDataProto.leftTimesDaily: 0 is omitted on the wire and is also what a
        /// reader gets when the field is absent.
        /// </summary>
        private int _leftTimesDaily;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"leftTimesDaily", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int leftTimesDaily {
            get { return _leftTimesDaily; }
            set { _leftTimesDaily = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Four required fields (two ints, a string, an int), then an optional bool and an optional
    /// nested HeroDataProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SummonItemProto")]
    public class SummonItemProto : global::ProtoBuf.IExtensible {
        private int _dropType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"dropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dropType {
            get { return _dropType; }
            set { _dropType = value; }
        }
        private int _itemId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemId {
            get { return _itemId; }
            set { _itemId = value; }
        }
        /// <summary>
        /// Required string at tag 3; it is null until assigned.
        /// </summary>
        private string _UID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"UID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string UID {
            get { return _UID; }
            set { _UID = value; }
        }
        private int _count;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int count {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// Optional bool with a false default. false is skipped, and true is written as a varint 1
        /// at tag 5.
        /// </summary>
        private bool _heroToShard;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"heroToShard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool heroToShard {
            get { return _heroToShard; }
            set { _heroToShard = value; }
        }
        /// <summary>
        /// Optional nested message that stays null unless set; it is not written while null.
        /// </summary>
        private global::Protocol.HeroDataProto _summonHero = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"summonHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Protocol.HeroDataProto summonHero {
            get { return _summonHero; }
            set { _summonHero = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Envelope with a required int event, a required string target and an optional raw byte
    /// payload. The payload is opaque here, and decoding it is left to whoever handles the pack.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncPack")]
    public class SyncPack : global::ProtoBuf.IExtensible {
        private int _syncEvent;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"syncEvent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int syncEvent {
            get { return _syncEvent; }
            set { _syncEvent = value; }
        }
        /// <summary>
        /// Required length-prefixed string at tag 2. The member name is used as it stands on the
        /// wire, so it must match the peer's schema.
        /// </summary>
        private string _syncTargert;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"syncTargert", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string syncTargert {
            get { return _syncTargert; }
            set { _syncTargert = value; }
        }
        /// <summary>
        /// Starts null and is skipped while null. When set, the bytes are written as one
        /// length-delimited field without being interpreted.
        /// </summary>
        private byte[] _syncData = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"syncData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] syncData {
            get { return _syncData; }
            set { _syncData = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Single required varint at tag 1; a value of 0 is still sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncAck")]
    public class SyncAck : global::ProtoBuf.IExtensible {
        private int _ack;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ack {
            get { return _ack; }
            set { _ack = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries one required string at tag 1 as a length-prefixed UTF-8 field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ServerText")]
    public class ServerText : global::ProtoBuf.IExtensible {
        private string _txt;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"txt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string txt {
            get { return _txt; }
            set { _txt = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Three required floats. With FixedSize each one is a 1-byte key plus 4 bytes of little-endian
    /// IEEE-754, so a full vector is 15 bytes whatever its values. Nested in another message it
    /// adds a key and length byte, for 17 bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SVector3")]
    public class SVector3 : global::ProtoBuf.IExtensible {
        private float _x;
        /// <summary>
        /// The key byte is 0x0D, tag 1 shifted left 3 plus wire type 5 (32-bit).
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float x {
            get { return _x; }
            set { _x = value; }
        }
        private float _y;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float y {
            get { return _y; }
            set { _y = value; }
        }
        private float _z;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float z {
            get { return _z; }
            set { _z = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs an int selector with four independent typed parameter lists. Order is kept within each
    /// list, but nothing on the wire links positions across lists.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncPrimitive")]
    public class SyncPrimitive : global::ProtoBuf.IExtensible {
        private int _primitive;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"primitive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int primitive {
            get { return _primitive; }
            set { _primitive = value; }
        }
        /// <summary>
        /// Each SVector3 element is written as its own nested message at tag 2.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Protocol.SVector3> _vectorParams = new global::System.Collections.Generic.List<global::Protocol.SVector3>();
        [global::ProtoBuf.ProtoMember(2, Name=@"vectorParams", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Protocol.SVector3> vectorParams {
            get { return _vectorParams; }
        }

        /// <summary>
        /// IsPacked is not set, so each int goes out with its own key. For example [1, 2, 3]
        /// encodes as 0x18 0x01 0x18 0x02 0x18 0x03, six bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _intParams = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"intParams", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> intParams {
            get { return _intParams; }
        }

        /// <summary>
        /// Unpacked fixed floats: each element costs a 1-byte key plus 4 bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<float> _floatParams = new global::System.Collections.Generic.List<float>();
        [global::ProtoBuf.ProtoMember(4, Name=@"floatParams", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public global::System.Collections.Generic.List<float> floatParams {
            get { return _floatParams; }
        }

        /// <summary>
        /// Each string is a separate length-prefixed field at tag 5, in list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _stringParams = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(5, Name=@"stringParams", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> stringParams {
            get { return _stringParams; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares tags 1, 2 and 5 only. A message that carries tags 3 or 4 has them kept in the
    /// extension object, not mapped to a property.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncHero")]
    public class SyncHero : global::ProtoBuf.IExtensible {
        private string _heroId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string heroId {
            get { return _heroId; }
            set { _heroId = value; }
        }
        private int _heroJob;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"heroJob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int heroJob {
            get { return _heroJob; }
            set { _heroJob = value; }
        }
        /// <summary>
        /// Fixed 32-bit float at tag 5; it is required, so 0 is still written.
        /// </summary>
        private float _speedRatio;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"speedRatio", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float speedRatio {
            get { return _speedRatio; }
            set { _speedRatio = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds one repeated float list. There is no key per value, so each entry is identified only
    /// by its position in the list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncAllAttr")]
    public class SyncAllAttr : global::ProtoBuf.IExtensible {
        private readonly global::System.Collections.Generic.List<float> _Attributes = new global::System.Collections.Generic.List<float>();
        /// <summary>
        /// Unpacked fixed floats: n values cost 5n bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"Attributes", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public global::System.Collections.Generic.List<float> Attributes {
            get { return _Attributes; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs one required int key with one required float value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncAttr")]
    public class SyncAttr : global::ProtoBuf.IExtensible {
        private int _attr;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"attr", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int attr {
            get { return _attr; }
            set { _attr = value; }
        }
        private float _value;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float value {
            get { return _value; }
            // Inside the setter, value is the implicit setter parameter, not this property, so the
            // line stores the incoming value in the backing field.
            set { _value = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Three required SVector3 sub-messages. With all three set, each is 17 bytes including key and
    /// length, for 51 bytes in all.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncBasePos")]
    public class SyncBasePos : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Reference fields start null and nothing in this class creates them, so the caller must
        /// assign all three vectors.
        /// </summary>
        private global::Protocol.SVector3 _position;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::Protocol.SVector3 position {
            get { return _position; }
            set { _position = value; }
        }
        private global::Protocol.SVector3 _forward;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"forward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::Protocol.SVector3 forward {
            get { return _forward; }
            set { _forward = value; }
        }
        private global::Protocol.SVector3 _velocity;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"velocity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::Protocol.SVector3 velocity {
            get { return _velocity; }
            set { _velocity = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Combines a HeroDetailDataProto with a SyncBasePos. Both are required nested messages, and
    /// both are null until assigned.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncHeroData")]
    public class SyncHeroData : global::ProtoBuf.IExtensible {
        private global::Protocol.HeroDetailDataProto _heroDetail;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"heroDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::Protocol.HeroDetailDataProto heroDetail {
            get { return _heroDetail; }
            set { _heroDetail = value; }
        }
        /// <summary>
        /// Nested SyncBasePos, which in turn holds three SVector3 messages.
        /// </summary>
        private global::Protocol.SyncBasePos _currentPos;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"currentPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::Protocol.SyncBasePos currentPos {
            get { return _currentPos; }
            set { _currentPos = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
