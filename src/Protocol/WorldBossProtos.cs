/*
 * Defines the protobuf-net messages of the world-boss fight: requests and responses for the boss's
 * info, for starting a fight and for sending damage, plus a pushed end message naming the killer.
 * The requests other than the damage one carry no fields. The info response and the damage
 * response both return the boss's parts as a repeated BossPartInfo list. Every class keeps the
 * fields it does not declare in an extension object, so they survive a decode and re-encode.
 */
using System;
using ProtoBuf;
namespace Protocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WBGetInfoReq")]
	public partial class WBGetInfoReq : global::ProtoBuf.IExtensible
	{
		/// <summary>Asks for today's world boss; it carries nothing.</summary>
		public WBGetInfoReq() {}

		/// <summary>
		/// Extensible.GetExtensionObject creates this store only when createIfMissing is true, so a
		/// message with no unknown fields leaves it null.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WBGetInfoResp")]
	public partial class WBGetInfoResp : global::ProtoBuf.IExtensible
	{
		/// <summary>Today's world boss: the level it is fought in, its level, its parts, the player's next revive price.</summary>
		public WBGetInfoResp() {}

		private int _levelId;
		/// <summary>
		/// IsRequired true makes protobuf-net write levelId, bossLevel and reviveCost even when
		/// they are 0, so all three always reach the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"levelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int levelId
		{
			get { return _levelId; }
			set { _levelId = value; }
		}
		private int _bossLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bossLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int bossLevel
		{
			get { return _bossLevel; }
			set { _bossLevel = value; }
		}
		/// <summary>
		/// The list is readonly and has no setter: protobuf-net appends each decoded element to
		/// this same instance, and callers fill it with Add. An empty list writes nothing for tag
		/// 3.
		/// </summary>
		private readonly global::System.Collections.Generic.List<BossPartInfo> _parts = new global::System.Collections.Generic.List<BossPartInfo>();
		[global::ProtoBuf.ProtoMember(3, Name=@"parts", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<BossPartInfo> parts
		{
			get { return _parts; }
		}
		private int _reviveCost;
		/// <summary>
		/// reviveCost is a plain int here, while WBReviveResp reports the price paid as an
		/// ItemCostProto in cost and only the next price as an int.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"reviveCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int reviveCost
		{
			get { return _reviveCost; }
			set { _reviveCost = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WBStartReq")]
	public partial class WBStartReq : global::ProtoBuf.IExtensible
	{
		/// <summary>The player's fight against today's world boss begins; it carries nothing.</summary>
		public WBStartReq() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WBStartResp")]
	public partial class WBStartResp : global::ProtoBuf.IExtensible
	{
		/// <summary>The fight may begin (refused by error code once the boss is dead); it carries nothing.</summary>
		public WBStartResp() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WBSendDamageReq")]
	public partial class WBSendDamageReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Carries the player's damage entries as repeated field 1. With no entries, the message
		/// encodes to zero bytes.
		/// </summary>
		public WBSendDamageReq() {}

		private readonly global::System.Collections.Generic.List<DamageInfo> _damages = new global::System.Collections.Generic.List<DamageInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"damages", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DamageInfo> damages
		{
			get { return _damages; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WBSendDamageResp")]
	public partial class WBSendDamageResp : global::ProtoBuf.IExtensible
	{
		/// <summary>The boss's parts as the server has them, after every player's damage.</summary>
		public WBSendDamageResp() {}

		/// <summary>
		/// Holds the same BossPartInfo elements as WBGetInfoResp.parts, but under tag 1 instead of
		/// 3.
		/// </summary>
		private readonly global::System.Collections.Generic.List<BossPartInfo> _parts = new global::System.Collections.Generic.List<BossPartInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"parts", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<BossPartInfo> parts
		{
			get { return _parts; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WBPostEndResp")]
	public partial class WBPostEndResp : global::ProtoBuf.IExtensible
	{
		/// <summary>Pushed to every player when the boss dies: who dealt the last blow.</summary>
		public WBPostEndResp() {}

		private string _killerName = "";
		/// <summary>
		/// protobuf-net omits killerName when it still has its initial value, because DefaultValue
		/// matches the initializer. A decoded message without field 1 keeps that initial value
		/// rather than null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"killerName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string killerName
		{
			get { return _killerName; }
			set { _killerName = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
