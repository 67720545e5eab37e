/*
 * Wraps a single repeated field, a list of HelperInfoProto entries at tag 1, as a protobuf
 * message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace Protocol
{
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetPVEHelperResp")]
	public partial class GetPVEHelperResp : global::ProtoBuf.IExtensible
	{
		public GetPVEHelperResp() {}
		
		/// <summary>
		/// The list is created here and never replaced, so it is empty rather than null when no
		/// helpers were sent. Each entry is decoded as one length-delimited HelperInfoProto.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Protocol.HelperInfoProto> _helpers = new global::System.Collections.Generic.List<Protocol.HelperInfoProto>();
		[global::ProtoBuf.ProtoMember(1, Name=@"helpers", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Protocol.HelperInfoProto> helpers
		{
			get { return _helpers; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
