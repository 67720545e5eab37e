/*
 * Message classes for the expedition exchange, serialized by protobuf-net from the field numbers
 * in their ProtoMember attributes. The request has no fields. The response holds a repeated list
 * of per-map entries, each with a map id, a state number and the UID of the hero sent there.
 */
using System;
using ProtoBuf;
namespace Protocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetExploreReq")]
	public partial class GetExploreReq : global::ProtoBuf.IExtensible
	{
		/// <summary>Asks for the player's expeditions; it carries nothing.</summary>
		public GetExploreReq() {}

		/// <summary>
		/// Holds any fields read from the wire that this class does not declare; protobuf-net
		/// writes them back if the same object is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExploreMapProto")]
	public partial class ExploreMapProto : global::ProtoBuf.IExtensible
	{
		/// <summary>One map's expedition: its state (an ExploreState number) and the hero sent.</summary>
		public ExploreMapProto() {}

		private int _mapId;
		/// <summary>
		/// mapId and state are required, so protobuf-net writes them even when they are 0;
		/// TwosComplement encodes them as plain varints, where a negative value costs ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mapId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int mapId
		{
			get { return _mapId; }
			set { _mapId = value; }
		}
		private int _state;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
		private string _heroUid = "";
		/// <summary>
		/// heroUid is optional with an empty-string default: protobuf-net leaves field 3 out while
		/// it equals that default, and a reader that finds no field 3 keeps the empty string, not
		/// null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"heroUid", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string heroUid
		{
			get { return _heroUid; }
			set { _heroUid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetExploreResp")]
	public partial class GetExploreResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The response's only field is the repeated entry list; an empty list means no expedition
		/// entries.
		/// </summary>
		public GetExploreResp() {}

		/// <summary>
		/// The list has no setter: protobuf-net adds each decoded entry to this instance in wire
		/// order, so reading into a reused response would append to what it already holds.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ExploreMapProto> _explores = new global::System.Collections.Generic.List<ExploreMapProto>();
		[global::ProtoBuf.ProtoMember(1, Name=@"explores", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ExploreMapProto> explores
		{
			get { return _explores; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
