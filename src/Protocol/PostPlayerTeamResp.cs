/*
 * Answers a team post as a protobuf message: a required result code and a repeated list of
 * BagOperateProto entries.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace Protocol
{
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PostPlayerTeamResp")]
	public partial class PostPlayerTeamResp : global::ProtoBuf.IExtensible
	{
		public PostPlayerTeamResp() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// The readonly list is created with the object, so bagOperate is empty rather than null
		/// when the sender sent no entries. Decoded items are appended in the order they appear on
		/// the wire.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Protocol.BagOperateProto> _bagOperate = new global::System.Collections.Generic.List<Protocol.BagOperateProto>();
		[global::ProtoBuf.ProtoMember(2, Name=@"bagOperate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Protocol.BagOperateProto> bagOperate
		{
			get { return _bagOperate; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
