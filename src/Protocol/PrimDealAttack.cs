/*
 * Declares a protobuf-net message that names a caster, a target, a skill and an act by string,
 * plus an integer column and an optional nested ActConfigProto. The five scalar members are
 * required and use tags 1 through 5. The nested configuration sits at tag 6 and is the only member
 * that may be absent.
 */
using Protocol;
using ProtoBuf;

namespace Protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PrimDealAttack")]
    public partial class PrimDealAttack : global::ProtoBuf.IExtensible
    {
        public PrimDealAttack() {}
        
        private string _caster;
        /// <summary>
        /// Required but given no initial value, so the string stays null until it is assigned.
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
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"skillColumn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skillColumn
        {
            get { return _skillColumn; }
            set { _skillColumn = value; }
        }
        private ActConfigProto _actConfig;
        /// <summary>
        /// Optional nested message: left off the wire while null, otherwise written as a
        /// length-prefixed ActConfigProto holding its own required ints and repeated strings.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"actConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ActConfigProto actConfig
        {
            get { return _actConfig; }
            set { _actConfig = value; }
        }
        /// <summary>
        /// Keeps fields with tags other than 1 to 6 so they are written out again on serialize.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
