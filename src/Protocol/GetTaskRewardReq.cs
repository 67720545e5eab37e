/*
 * Declares a protobuf-net request whose only payload is a required integer id under tag 1.
 */
using Protocol;
using ProtoBuf;

namespace Protocol 
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTaskRewardReq")]
	public partial class GetTaskRewardReq : global::ProtoBuf.IExtensible
	{
		public GetTaskRewardReq() {}
		
		private int _id;
		/// <summary>
		/// Varint encoded: an id of 300 takes two bytes, while a negative id takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
		    get { return _id; }
		    set { _id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
