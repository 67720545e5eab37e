/*
 * Declares a protobuf-net message with caster, skill and act identifiers as strings, an integer
 * column and an optional nested ActConfigProto. Unlike the attack message it declares no target,
 * so tag 2 is unused.
 */
using Protocol;
using ProtoBuf;

namespace Protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PrimDealAura")]
    public partial class PrimDealAura : global::ProtoBuf.IExtensible
    {
        public PrimDealAura() {}
        
        private string _caster;
        /// <summary>
        /// Tag 1 here, then tags 3 to 6 follow; a field 2 sent by a peer is bound to no property
        /// and lands in the extension store.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"caster", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string caster
        {
            get { return _caster; }
            set { _caster = value; }
        }
        private string _skillId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string skillId
        {
            get { return _skillId; }
            set { _skillId = value; }
        }
        private string _actId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"actId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string actId
        {
            get { return _actId; }
            set { _actId = value; }
        }
        private int _skillColumn;
        /// <summary>
        /// Required integer, written even when its value is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"skillColumn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skillColumn
        {
            get { return _skillColumn; }
            set { _skillColumn = value; }
        }
        private ActConfigProto _actConfig;
        /// <summary>
        /// Null by default and then not serialized; when present it is written as a nested
        /// length-delimited message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"actConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ActConfigProto actConfig
        {
            get { return _actConfig; }
            set { _actConfig = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
