/*
 * Declares a protobuf-net message with no fields, so it serializes to zero bytes when it holds no
 * extension data.
 */
using Protocol;
using ProtoBuf;

namespace Protocol 
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncPrimHitRecover")]
	public partial class SyncPrimHitRecover : global::ProtoBuf.IExtensible
	{
		public SyncPrimHitRecover() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
