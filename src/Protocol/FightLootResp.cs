/*
 * Returns the outcome of a loot request as a protobuf message. The level id and an outcome code
 * are required, followed by two optional nested BattleLootProto messages and four optional int
 * counters. Each property only stores what protobuf-net reads or writes at its tag, and nothing is
 * computed or checked.
 */
using System;
using ProtoBuf;
namespace Protocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FightLootResp")]
	public partial class FightLootResp : global::ProtoBuf.IExtensible
	{
		public FightLootResp() {}
		
		private int _levelId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"levelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int levelId
		{
			get { return _levelId; }
			set { _levelId = value; }
		}
		private int _authResult;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"authResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int authResult
		{
			get { return _authResult; }
			set { _authResult = value; }
		}
		/// <summary>
		/// Nested message fields default to null and, being optional, are skipped when null. A
		/// reader therefore gets null for battleLoot or fakeBattleLoot whenever the sender left
		/// them out.
		/// </summary>
		private BattleLootProto _battleLoot = default(BattleLootProto);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"battleLoot", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(BattleLootProto))]
		public BattleLootProto battleLoot
		{
			get { return _battleLoot; }
			set { _battleLoot = value; }
		}
		/// <summary>
		/// Tag 4 holds a second BattleLootProto of the same type as tag 3. The two are separate
		/// objects on the wire and can be present or absent independently.
		/// </summary>
		private BattleLootProto _fakeBattleLoot = default(BattleLootProto);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fakeBattleLoot", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(BattleLootProto))]
		public BattleLootProto fakeBattleLoot
		{
			get { return _fakeBattleLoot; }
			set { _fakeBattleLoot = value; }
		}
		private int _playerStamina = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"playerStamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int playerStamina
		{
			get { return _playerStamina; }
			set { _playerStamina = value; }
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
		/// Like the other optional ints here, a zero is omitted and reads back as zero. Tag 8 is
		/// the highest used in this message, and tags must stay unique within a contract.
		/// </summary>
		private int _leftDoubleTimes = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"leftDoubleTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int leftDoubleTimes
		{
			get { return _leftDoubleTimes; }
			set { _leftDoubleTimes = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
