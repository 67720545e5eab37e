/*
 * Carries the result of a fight-level request as a protobuf message. Three required fields give
 * the level, an outcome code and a room string, and four optional int counters follow. No logic
 * runs here: protobuf-net builds the object through the parameterless constructor and sets each
 * property by tag number.
 */
using System;
using ProtoBuf;
namespace Protocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FightLevelResp")]
	public partial class FightLevelResp : global::ProtoBuf.IExtensible
	{
		public FightLevelResp() {}
		
		private int _levelId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"levelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int levelId
		{
			get { return _levelId; }
			set { _levelId = value; }
		}
		private int _reqResult;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"reqResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int reqResult
		{
			get { return _reqResult; }
			set { _reqResult = value; }
		}
		private string _roomId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"roomId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string roomId
		{
			get { return _roomId; }
			set { _roomId = value; }
		}
		/// <summary>
		/// From tag 4 on, each field pairs DefaultValue(0) with a zero initialiser. A zero is
		/// therefore left off the wire and an absent field reads back as zero, so a receiver cannot
		/// tell "sent as 0" from "not sent".
		/// </summary>
		private int _playerStamina = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"playerStamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int playerStamina
		{
			get { return _playerStamina; }
			set { _playerStamina = value; }
		}
		private int _robFlag = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"robFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int robFlag
		{
			get { return _robFlag; }
			set { _robFlag = value; }
		}
		private int _fightTimes = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fightTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int fightTimes
		{
			get { return _fightTimes; }
			set { _fightTimes = value; }
		}
		private int _maxTimes = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"maxTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int maxTimes
		{
			get { return _maxTimes; }
			set { _maxTimes = value; }
		}
		/// <summary>
		/// Holds fields whose tags this contract does not declare. GetExtensionObject creates the
		/// store only when createIfMissing is true, so a message without unknown fields never
		/// allocates it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
