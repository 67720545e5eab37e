/*
 * Reports one sweep result as a protobuf message named SWeepResultProto. All three of its fields
 * are required: a level id, an outcome code and a nested BattleLootProto.
 */
using System;
using ProtoBuf;
namespace Protocol
{	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SWeepResultProto")]
	public partial class SWeepResultProto : global::ProtoBuf.IExtensible
	{
		public SWeepResultProto() {}
		
		private int _levelId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"levelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int levelId
		{
			get { return _levelId; }
			set { _levelId = value; }
		}
		private int _sweepResult;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sweepResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sweepResult
		{
			get { return _sweepResult; }
			set { _sweepResult = value; }
		}
		/// <summary>
		/// Unlike the optional battleLoot fields in the other messages, this one is required, with
		/// no DefaultValue and no initialiser. It therefore starts as null until it is set or
		/// deserialised.
		/// </summary>
		private BattleLootProto _battleLoot;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"battleLoot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public BattleLootProto battleLoot
		{
			get { return _battleLoot; }
			set { _battleLoot = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
