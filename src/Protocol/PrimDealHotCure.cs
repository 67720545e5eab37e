/*
 * Declares a protobuf-net message with one required integer, buffId at tag 1, and an extension
 * store for undeclared fields.
 */
using Protocol;
using ProtoBuf;

namespace Protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PrimDealHotCure")]
    public partial class PrimDealHotCure : global::ProtoBuf.IExtensible
    {
        public PrimDealHotCure() {}
        
        private int _buffId;
        /// <summary>
        /// Required, so a buffId of 0 is still written as two bytes: the tag, then the value.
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
