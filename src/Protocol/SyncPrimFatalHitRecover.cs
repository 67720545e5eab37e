/*
 * Declares a protobuf-net message with no fields; its serialized form is empty unless unknown
 * fields were read into the extension store and kept.
 */
using Protocol;
using ProtoBuf;

namespace Protocol 
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncPrimFatalHitRecover")]
	public partial class SyncPrimFatalHitRecover : global::ProtoBuf.IExtensible
	{
		public SyncPrimFatalHitRecover() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
