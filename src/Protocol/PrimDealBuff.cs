/*
 * Declares a protobuf-net message with the same fields and tags as PrimDealAttack. String caster,
 * target, skill and act identifiers sit under required tags 1 to 4. A required integer column is
 * at tag 5, and an optional ActConfigProto is at tag 6.
 */
using Protocol;
using ProtoBuf;

namespace Protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PrimDealBuff")]
    public partial class PrimDealBuff : global::ProtoBuf.IExtensible
    {
        public PrimDealBuff() {}
        
        private string _caster;
        /// <summary>
        /// None of the required string fields is initialized, so a freshly constructed message
        /// holds null in each until it is set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"caster", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string caster
        {
            get { return _caster; }
            set { _caster = value; }
        }
        private string _target;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string target
        {
            get { return _target; }
            set { _target = value; }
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
        /// TwosComplement gives ordinary varint encoding: 1 takes one byte and 200 takes two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"skillColumn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skillColumn
        {
            get { return _skillColumn; }
            set { _skillColumn = value; }
        }
        private ActConfigProto _actConfig;
        /// <summary>
        /// Only written when non-null, since DefaultValue(null) marks null as the default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"actConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ActConfigProto actConfig
        {
            get { return _actConfig; }
            set { _actConfig = value; }
        }
        /// <summary>
        /// Holds unknown fields read from the wire and is created on first demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
