/*
 * Declares a protobuf-net request that carries a single required integer at tag 1, plus an
 * extension store for unrecognised fields.
 */
using Protocol;
using ProtoBuf;

namespace Protocol 
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTaskPointsRewardReq")]
	public partial class GetTaskPointsRewardReq : global::ProtoBuf.IExtensible
	{
		public GetTaskPointsRewardReq() {}
		
		private int _index;
		/// <summary>
		/// Required means the value goes on the wire even when it is 0, so an index of 0 is sent
		/// rather than omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int index
		{
		    get { return _index; }
		    set { _index = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
