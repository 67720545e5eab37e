/*
 * Defines the protobuf-net messages of a world-boss revive: an empty request, and a response with
 * the price paid and the next price. Each message keeps unknown fields in its extension object, so
 * fields it does not declare survive a decode and re-encode.
 */
using System;
using ProtoBuf;
namespace Protocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WBReviveReq")]
	public partial class WBReviveReq : global::ProtoBuf.IExtensible
	{
		/// <summary>A revive of the player's team in the world-boss fight; it carries nothing.</summary>
		public WBReviveReq() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WBReviveResp")]
	public partial class WBReviveResp : global::ProtoBuf.IExtensible
	{
		/// <summary>The revive's price, taken from the player.</summary>
		public WBReviveResp() {}

		/// <summary>
		/// protobuf-net leaves cost off the wire when it equals default(ItemCostProto), because
		/// IsRequired is false and DefaultValue matches the initializer. A reader that finds no
		/// field 1 keeps that default.
		/// </summary>
		private ItemCostProto _cost = default(ItemCostProto);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(ItemCostProto))]
		public ItemCostProto cost
		{
			get { return _cost; }
			set { _cost = value; }
		}
		private int _nextCost = default(int);
		/// <summary>
		/// Tag 2 is a plain varint, so a negative value would take ten bytes. A zero is not written
		/// at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nextCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int nextCost
		{
			get { return _nextCost; }
			set { _nextCost = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
