/*
 * Declares an empty protobuf-net contract; only fields captured in its extension store, if any,
 * appear when it is written.
 */
using Protocol;
using ProtoBuf;

namespace Protocol 
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncPrimSkillHitRecover")]
	public partial class SyncPrimSkillHitRecover : global::ProtoBuf.IExtensible
	{
		public SyncPrimSkillHitRecover() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
