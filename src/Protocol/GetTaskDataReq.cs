/*
 * Declares a protobuf-net request message with no fields of its own; when serialized it is empty
 * apart from any unknown fields kept in its extension store.
 */
using Protocol;
using ProtoBuf;

namespace Protocol 
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTaskDataReq")]
	public partial class GetTaskDataReq : global::ProtoBuf.IExtensible
	{
		public GetTaskDataReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
