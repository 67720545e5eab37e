/*
 * Declares a protobuf-net message whose only payload is a required integer buffId at tag 1, varint
 * encoded.
 */
using Protocol;
using ProtoBuf;

namespace Protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PrimDealDotDamage")]
    public partial class PrimDealDotDamage : global::ProtoBuf.IExtensible
    {
        public PrimDealDotDamage() {}
        
        private int _buffId;
        /// <summary>
        /// Written even when 0 because it is required; a negative id costs ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"buffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buffId
        {
            get { return _buffId; }
            set { _buffId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
