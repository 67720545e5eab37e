/*
 * Answers a level star award request as a protobuf message. It holds a required result code, then
 * an optional int type and two optional nested messages, LevelStarAwardInfoProto and
 * BattleLootProto. Only result is always on the wire.
 */
using System;
using ProtoBuf;
namespace Protocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetLevelStarAwardResp")]
	public partial class GetLevelStarAwardResp : global::ProtoBuf.IExtensible
	{
		public GetLevelStarAwardResp() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// A zero type is not written, and an absent type reads back as zero, so to a receiver zero
		/// and missing are the same.
		/// </summary>
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// Both nested messages default to null and are left off the wire when null, so a receiver
		/// gets null for any it was not sent.
		/// </summary>
		private LevelStarAwardInfoProto _levelStarAward = default(LevelStarAwardInfoProto);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"levelStarAward", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(LevelStarAwardInfoProto))]
		public LevelStarAwardInfoProto levelStarAward
		{
			get { return _levelStarAward; }
			set { _levelStarAward = value; }
		}
		private BattleLootProto _battleLoot = default(BattleLootProto);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"battleLoot", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(BattleLootProto))]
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
