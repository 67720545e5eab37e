/*
 * Defines the request for the raids made on the player and the server's reply. GetMyRobRecordReq
 * goes out empty, and GetMyRobRecordResp comes back with a list of RobRecordProto entries. Each
 * entry pairs a PVPRecordProto fight with the item id and count that were taken. protobuf-net maps
 * each property to the tag number given in its ProtoMember attribute, so the tags, not the
 * property order, fix the wire layout.
 */
using System;
using ProtoBuf;
namespace Protocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMyRobRecordReq")]
	public partial class GetMyRobRecordReq : global::ProtoBuf.IExtensible
	{
		/// <summary>Asks for the raids on the player (the defence records); it carries nothing.</summary>
		public GetMyRobRecordReq() {}

		/// <summary>
		/// This stores fields whose tags this class does not declare. GetExtensionObject creates it
		/// only when createIfMissing is true, so it stays null for messages that carry no unknown
		/// fields.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RobRecordProto")]
	public partial class RobRecordProto : global::ProtoBuf.IExtensible
	{
		/// <summary>One raid on the player: the fight, and the item the raider took (0 for none).</summary>
		public RobRecordProto() {}

		private PVPRecordProto _record;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"record", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public PVPRecordProto record
		{
			get { return _record; }
			set { _record = value; }
		}
		private int _robItemId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"robItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int robItemId
		{
			get { return _robItemId; }
			set { _robItemId = value; }
		}
		private int _robItemNum = default(int);
		/// <summary>
		/// robItemNum goes with robItemId. Both are optional varints with a DefaultValue of 0, so a
		/// value of 0 is left out of the stream and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"robItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int robItemNum
		{
			get { return _robItemNum; }
			set { _robItemNum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMyRobRecordResp")]
	public partial class GetMyRobRecordResp : global::ProtoBuf.IExtensible
	{
		public GetMyRobRecordResp() {}

		/// <summary>
		/// The list is created once and has no setter. protobuf-net appends each decoded entry to
		/// it, so entries keep the order they were sent in, and a reply with no raids gives an
		/// empty list rather than null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RobRecordProto> _battleRecord = new global::System.Collections.Generic.List<RobRecordProto>();
		[global::ProtoBuf.ProtoMember(1, Name=@"battleRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RobRecordProto> battleRecord
		{
			get { return _battleRecord; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
