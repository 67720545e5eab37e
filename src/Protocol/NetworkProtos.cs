/*
 * Message classes for login, friends, quests, daily sign-in and missed daily resources, all
 * serialized by protobuf-net from the field numbers in their ProtoMember attributes. Requests
 * carry the ids, names or counts the client sends. Most responses open with a required int result
 * as field 1 and then the changed data, while the pushes carry no result. Repeated fields are
 * get-only lists that a read appends into, single nested messages are null when absent, and every
 * class keeps an extension object so undeclared fields survive a read followed by a write.
 */
using System;
using ProtoBuf;
namespace Protocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginReq")]
	public partial class LoginReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Login (command 1): platformId names the player's account.
		/// </summary>
		public LoginReq() {}
		
		/// <summary>
		/// platformId is optional with an empty-string default, so while it is empty protobuf-net
		/// writes no field 1 at all and the login request serializes to an empty payload.
		/// </summary>
		private string _platformId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"platformId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string platformId
		{
			get { return _platformId; }
			set { _platformId = value; }
		}
		/// <summary>
		/// Holds fields read from the wire that this class does not declare; protobuf-net fills it
		/// on read and writes its contents back on the next write of this object.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginResp")]
	public partial class LoginResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The player's base data and heroes the login answers with.
		/// </summary>
		public LoginResp() {}
		
		/// <summary>
		/// userId is required, so it is written even when 0; like every int field here it uses
		/// TwosComplement, a plain varint in which a negative number takes ten bytes.
		/// </summary>
		private int _userId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int userId
		{
			get { return _userId; }
			set { _userId = value; }
		}
		/// <summary>
		/// name is optional with an empty-string default, so a response without field 2 reads as
		/// the empty string, never null.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// lv is required and always written; a level of 0 still appears on the wire as its own
		/// field 3.
		/// </summary>
		private int _lv;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int lv
		{
			get { return _lv; }
			set { _lv = value; }
		}
		/// <summary>
		/// diamond, gold, staminaPoint and friendPoint (fields 4 to 7) are each required, so a
		/// balance of 0 is still sent as its own field rather than left out.
		/// </summary>
		private int _diamond;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int diamond
		{
			get { return _diamond; }
			set { _diamond = value; }
		}
		private int _gold;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int gold
		{
			get { return _gold; }
			set { _gold = value; }
		}
		private int _staminaPoint;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"staminaPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int staminaPoint
		{
			get { return _staminaPoint; }
			set { _staminaPoint = value; }
		}
		private int _friendPoint;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"friendPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int friendPoint
		{
			get { return _friendPoint; }
			set { _friendPoint = value; }
		}
		/// <summary>
		/// guildId and vipLevel (fields 8 and 9) are required ints written the same way as the
		/// balances above.
		/// </summary>
		private int _guildId;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"guildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int guildId
		{
			get { return _guildId; }
			set { _guildId = value; }
		}
		private int _vipLevel;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int vipLevel
		{
			get { return _vipLevel; }
			set { _vipLevel = value; }
		}
		/// <summary>
		/// heroes is repeated and get-only: protobuf-net appends each HeroDataProto in wire order,
		/// and a login with no heroes leaves the list empty rather than null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<HeroDataProto> _heroes = new global::System.Collections.Generic.List<HeroDataProto>();
		[global::ProtoBuf.ProtoMember(10, Name=@"heroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<HeroDataProto> heroes
		{
			get { return _heroes; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendDataProto")]
	public partial class FriendDataProto : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One player as the friend screens show it. status is a FriendStatusEnum value; send/sendAck: this player gave me stamina / I collected it; receive/receiveAck: I gave it / they collected it.
		/// </summary>
		public FriendDataProto() {}
		
		/// <summary>
		/// id is required and written even when 0; the other friend messages pass players around as
		/// int ids too.
		/// </summary>
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// name is optional and reads as the empty string when absent.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// headIcon and fightPower are required ints, written even when 0.
		/// </summary>
		private int _headIcon;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"headIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int headIcon
		{
			get { return _headIcon; }
			set { _headIcon = value; }
		}
		private int _fightPower;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"fightPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fightPower
		{
			get { return _fightPower; }
			set { _fightPower = value; }
		}
		/// <summary>
		/// lastOnlineTime is a long, so TwosComplement writes it as a 64-bit varint; values that do
		/// not fit in an int survive the round trip.
		/// </summary>
		private long _lastOnlineTime;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"lastOnlineTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long lastOnlineTime
		{
			get { return _lastOnlineTime; }
			set { _lastOnlineTime = value; }
		}
		/// <summary>
		/// The four bools (fields 6 to 9) are each required, so false is sent as well; protobuf-net
		/// encodes each as a one-byte varint of 0 or 1.
		/// </summary>
		private bool _send;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"send", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool send
		{
			get { return _send; }
			set { _send = value; }
		}
		private bool _sendAck;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"sendAck", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool sendAck
		{
			get { return _sendAck; }
			set { _sendAck = value; }
		}
		private bool _receive;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"receive", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool receive
		{
			get { return _receive; }
			set { _receive = value; }
		}
		private bool _receiveAck;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"receiveAck", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool receiveAck
		{
			get { return _receiveAck; }
			set { _receiveAck = value; }
		}
		/// <summary>
		/// pvpRank is a required int, written even when 0.
		/// </summary>
		private int _pvpRank;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"pvpRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int pvpRank
		{
			get { return _pvpRank; }
			set { _pvpRank = value; }
		}
		/// <summary>
		/// status travels as a plain int; turning it into a FriendStatusEnum is left to the reader,
		/// so a number with no enum member still decodes without error.
		/// </summary>
		private int _status;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		/// <summary>
		/// level is a required int and is written for every entry.
		/// </summary>
		private int _level;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		/// <summary>
		/// guildName is optional with an empty default, so an entry without field 13 reads as the
		/// empty string.
		/// </summary>
		private string _guildName = "";
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string guildName
		{
			get { return _guildName; }
			set { _guildName = value; }
		}
		/// <summary>
		/// vipLevel, field 14, is required like the other ints of this entry.
		/// </summary>
		private int _vipLevel;
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int vipLevel
		{
			get { return _vipLevel; }
			set { _vipLevel = value; }
		}
		/// <summary>
		/// Unknown fields of a friend entry are kept here, so a newer server's extra fields are not
		/// lost if the entry is written again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFriendDateReq")]
	public partial class GetFriendDateReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Asks for the friend list; it has no fields, so it serializes to an empty payload unless
		/// its extension object holds data.
		/// </summary>
		public GetFriendDateReq() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFriendDateResp")]
	public partial class GetFriendDateResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The friend list reply: result, then the entries, the friend cap and the gift-receive
		/// counter with its maximum.
		/// </summary>
		public GetFriendDateResp() {}
		
		/// <summary>
		/// result is required and is field 1 here as in the other friend responses, so it is
		/// decoded together with the data that follows it.
		/// </summary>
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// friendData is get-only and repeated; each element is a full FriendDataProto decoded in
		/// wire order, and no friends leaves it empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<FriendDataProto> _friendData = new global::System.Collections.Generic.List<FriendDataProto>();
		[global::ProtoBuf.ProtoMember(2, Name=@"friendData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<FriendDataProto> friendData
		{
			get { return _friendData; }
		}
		/// <summary>
		/// friendNumMax is a required int sent with the list; AddFriendCountResp also returns a
		/// field of the same name.
		/// </summary>
		private int _friendNumMax;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"friendNumMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int friendNumMax
		{
			get { return _friendNumMax; }
			set { _friendNumMax = value; }
		}
		/// <summary>
		/// receiveGiftTimes and receiveGiftTimesMax come as a pair; ReceiveFriendPhysicalResp and
		/// ReceiveAllFriendPhysicalResp carry the same pair.
		/// </summary>
		private int _receiveGiftTimes;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"receiveGiftTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int receiveGiftTimes
		{
			get { return _receiveGiftTimes; }
			set { _receiveGiftTimes = value; }
		}
		private int _receiveGiftTimesMax;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"receiveGiftTimesMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int receiveGiftTimesMax
		{
			get { return _receiveGiftTimesMax; }
			set { _receiveGiftTimesMax = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FlushRecommendFriendReq")]
	public partial class FlushRecommendFriendReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Asks for a new set of recommended players; it has no fields and serializes to an empty
		/// payload.
		/// </summary>
		public FlushRecommendFriendReq() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FlushRecommendFriendResp")]
	public partial class FlushRecommendFriendResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The reply to a recommendation refresh: result and the recommended players.
		/// </summary>
		public FlushRecommendFriendResp() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// recFriendData reuses the FriendDataProto entry layout of the friend list; an empty list
		/// means no players were recommended.
		/// </summary>
		private readonly global::System.Collections.Generic.List<FriendDataProto> _recFriendData = new global::System.Collections.Generic.List<FriendDataProto>();
		[global::ProtoBuf.ProtoMember(2, Name=@"recFriendData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<FriendDataProto> recFriendData
		{
			get { return _recFriendData; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SeachPlayerReq")]
	public partial class SeachPlayerReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Looks a player up by name; the reply is SeachPlayerResp.
		/// </summary>
		public SeachPlayerReq() {}
		
		/// <summary>
		/// name is optional: an empty name is not written, so the server receives a message with no
		/// field 1.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SeachPlayerResp")]
	public partial class SeachPlayerResp : global::ProtoBuf.IExtensible
	{
		public SeachPlayerResp() {}
		
		/// <summary>
		/// result is required and written even when 0.
		/// </summary>
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// friendData is an optional nested message that defaults to null; a response without field
		/// 2 leaves it null, so check it before reading its fields.
		/// </summary>
		private FriendDataProto _friendData = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendData", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public FriendDataProto friendData
		{
			get { return _friendData; }
			set { _friendData = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryFriendDataReq")]
	public partial class QueryFriendDataReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// type 1 looks the player up by id, otherwise by name.
		/// </summary>
		public QueryFriendDataReq() {}
		
		/// <summary>
		/// type, id and name are all part of the request; type and id are required and written even
		/// when 0, while name is left out when empty.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryFriendDataResp")]
	public partial class QueryFriendDataResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Answers with a profile spread over its own fields rather than a FriendDataProto, plus
		/// the player's heroes.
		/// </summary>
		public QueryFriendDataResp() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// id and name identify the player found; id is required, and name reads as the empty
		/// string when absent.
		/// </summary>
		private int _id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// headIcon, fightPower and level (fields 4 to 6) are required ints, written even when 0.
		/// </summary>
		private int _headIcon;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"headIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int headIcon
		{
			get { return _headIcon; }
			set { _headIcon = value; }
		}
		private int _fightPower;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"fightPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fightPower
		{
			get { return _fightPower; }
			set { _fightPower = value; }
		}
		private int _level;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		/// <summary>
		/// heroCount is a required int decoded separately from the heroData list; nothing in the
		/// message ties the two together, so the count and the list's length are not checked
		/// against each other.
		/// </summary>
		private int _heroCount;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"heroCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int heroCount
		{
			get { return _heroCount; }
			set { _heroCount = value; }
		}
		/// <summary>
		/// heroData is get-only and repeated; each HeroDataProto is appended in wire order, and a
		/// player without heroes gives an empty list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<HeroDataProto> _heroData = new global::System.Collections.Generic.List<HeroDataProto>();
		[global::ProtoBuf.ProtoMember(8, Name=@"heroData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<HeroDataProto> heroData
		{
			get { return _heroData; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DonateFriendPhysicalReq")]
	public partial class DonateFriendPhysicalReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Gives stamina to one player, named by id.
		/// </summary>
		public DonateFriendPhysicalReq() {}
		
		/// <summary>
		/// id is required, so 0 is sent if it is never set.
		/// </summary>
		private int _id;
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

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DonateFriendPhysicalResp")]
	public partial class DonateFriendPhysicalResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The reply to a single donation: result and a player id.
		/// </summary>
		public DonateFriendPhysicalResp() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// id is a required int carried beside result.
		/// </summary>
		private int _id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DonateAllFriendPhysicalReq")]
	public partial class DonateAllFriendPhysicalReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Donates to all friends at once; it has no fields and serializes to an empty payload.
		/// </summary>
		public DonateAllFriendPhysicalReq() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DonateAllFriendPhysicalResp")]
	public partial class DonateAllFriendPhysicalResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Carries only result; it names no players.
		/// </summary>
		public DonateAllFriendPhysicalResp() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReceiveFriendPhysicalReq")]
	public partial class ReceiveFriendPhysicalReq : global::ProtoBuf.IExtensible
	{
		public ReceiveFriendPhysicalReq() {}
		
		/// <summary>
		/// id is required, so 0 is sent if it is never set.
		/// </summary>
		private int _id;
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

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReceiveFriendPhysicalResp")]
	public partial class ReceiveFriendPhysicalResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The reply to collecting one player's gift: result, the player id and the updated gift
		/// counter with its maximum.
		/// </summary>
		public ReceiveFriendPhysicalResp() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// receiveGiftTimes and receiveGiftTimesMax are required and written even when 0, like the
		/// same pair in GetFriendDateResp.
		/// </summary>
		private int _receiveGiftTimes;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"receiveGiftTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int receiveGiftTimes
		{
			get { return _receiveGiftTimes; }
			set { _receiveGiftTimes = value; }
		}
		private int _receiveGiftTimesMax;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"receiveGiftTimesMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int receiveGiftTimesMax
		{
			get { return _receiveGiftTimesMax; }
			set { _receiveGiftTimesMax = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReceiveAllFriendPhysicalReq")]
	public partial class ReceiveAllFriendPhysicalReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Collects every pending gift at once; it has no fields and serializes to an empty
		/// payload.
		/// </summary>
		public ReceiveAllFriendPhysicalReq() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReceiveAllFriendPhysicalResp")]
	public partial class ReceiveAllFriendPhysicalResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The reply to collecting all gifts: result, the ids collected from, the gift counter and
		/// its maximum, and a robFlag count.
		/// </summary>
		public ReceiveAllFriendPhysicalResp() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// receivedList is a repeated int without IsPacked, so protobuf-net writes each id as its
		/// own field-2 varint; no gifts collected leaves the list empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _receivedList = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(2, Name=@"receivedList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> receivedList
		{
			get { return _receivedList; }
		}
		private int _receiveGiftTimes;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"receiveGiftTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int receiveGiftTimes
		{
			get { return _receiveGiftTimes; }
			set { _receiveGiftTimes = value; }
		}
		private int _receiveGiftTimesMax;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"receiveGiftTimesMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int receiveGiftTimesMax
		{
			get { return _receiveGiftTimesMax; }
			set { _receiveGiftTimesMax = value; }
		}
		/// <summary>
		/// robFlag is a required int returned alongside the gift counts and written even when 0.
		/// </summary>
		private int _robFlag;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"robFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int robFlag
		{
			get { return _robFlag; }
			set { _robFlag = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MultiInviteFriendReq")]
	public partial class MultiInviteFriendReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Sends friend requests to several players in one message.
		/// </summary>
		public MultiInviteFriendReq() {}
		
		/// <summary>
		/// idList is get-only; an empty list sends no field 1 at all, and each id is written as a
		/// separate unpacked varint.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _idList = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"idList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> idList
		{
			get { return _idList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MultiInviteFriendResp")]
	public partial class MultiInviteFriendResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The reply to a multi-invite: result and a list of player ids.
		/// </summary>
		public MultiInviteFriendResp() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// idList is decoded into a fresh get-only list, one int per field-2 entry.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _idList = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(2, Name=@"idList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> idList
		{
			get { return _idList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendAcceptInviteProto")]
	public partial class FriendAcceptInviteProto : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One answer to a friend request: accept is a FriendAcceptEnum value (0 yes, 1 no).
		/// </summary>
		public FriendAcceptInviteProto() {}
		
		/// <summary>
		/// id is required; it names the player whose request this answer is for.
		/// </summary>
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// accept is a plain int, so a number outside FriendAcceptEnum still decodes; the meaning
		/// of each value is given above.
		/// </summary>
		private int _accept;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"accept", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int accept
		{
			get { return _accept; }
			set { _accept = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AcceptInviteFriendReq")]
	public partial class AcceptInviteFriendReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Answers several friend requests in one message.
		/// </summary>
		public AcceptInviteFriendReq() {}
		
		/// <summary>
		/// inviteList holds one FriendAcceptInviteProto per request, so several requests can be
		/// accepted or refused together; an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<FriendAcceptInviteProto> _inviteList = new global::System.Collections.Generic.List<FriendAcceptInviteProto>();
		[global::ProtoBuf.ProtoMember(1, Name=@"inviteList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<FriendAcceptInviteProto> inviteList
		{
			get { return _inviteList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AcceptInviteFriendResp")]
	public partial class AcceptInviteFriendResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The reply to a batch of answers: result and a list of answer entries.
		/// </summary>
		public AcceptInviteFriendResp() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// inviteList uses the same entry message as the request, each element appended in wire
		/// order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<FriendAcceptInviteProto> _inviteList = new global::System.Collections.Generic.List<FriendAcceptInviteProto>();
		[global::ProtoBuf.ProtoMember(2, Name=@"inviteList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<FriendAcceptInviteProto> inviteList
		{
			get { return _inviteList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MultiRemoveFriendReq")]
	public partial class MultiRemoveFriendReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Removes several friends in one message.
		/// </summary>
		public MultiRemoveFriendReq() {}
		
		/// <summary>
		/// idList is get-only; each id is written as its own field-1 varint, and an empty list
		/// writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _idList = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"idList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> idList
		{
			get { return _idList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MultiRemoveFriendResp")]
	public partial class MultiRemoveFriendResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The reply to a multi-remove: result and a list of player ids.
		/// </summary>
		public MultiRemoveFriendResp() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// idList is a repeated int field, appended into this get-only list on read.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _idList = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(2, Name=@"idList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> idList
		{
			get { return _idList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BanFriendReq")]
	public partial class BanFriendReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// type is a FriendBanTypeEnum value (0 ban, 1 lift the ban).
		/// </summary>
		public BanFriendReq() {}
		
		/// <summary>
		/// type and id are both required and written even when 0, so leaving type unset sends 0.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BanFriendResp")]
	public partial class BanFriendResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The reply to a ban change: result, the player id and the type.
		/// </summary>
		public BanFriendResp() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// id and type are required ints returned beside result.
		/// </summary>
		private int _id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// type uses the same FriendBanTypeEnum numbers as BanFriendReq.type.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SeachAndBanFriendReq")]
	public partial class SeachAndBanFriendReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Looks a player up by name for banning; the reply is SeachAndBanFriendResp.
		/// </summary>
		public SeachAndBanFriendReq() {}
		
		/// <summary>
		/// name is optional and left out of the bytes when it is the empty string.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SeachAndBanFriendResp")]
	public partial class SeachAndBanFriendResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// result plus an optional friend entry, laid out like SeachPlayerResp.
		/// </summary>
		public SeachAndBanFriendResp() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// friendData defaults to null and stays null when field 2 is absent, so check it before
		/// use.
		/// </summary>
		private FriendDataProto _friendData = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendData", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public FriendDataProto friendData
		{
			get { return _friendData; }
			set { _friendData = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddFriendCountReq")]
	public partial class AddFriendCountReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Asks to raise the friend cap.
		/// </summary>
		public AddFriendCountReq() {}
		
		/// <summary>
		/// count is required, so it is written even when 0.
		/// </summary>
		private int _count;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddFriendCountResp")]
	public partial class AddFriendCountResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The reply to raising the friend cap: result, the new cap and the diamonds left.
		/// </summary>
		public AddFriendCountResp() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// friendNumMax is the cap after the change, a field of the same name as in
		/// GetFriendDateResp.
		/// </summary>
		private int _friendNumMax;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"friendNumMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int friendNumMax
		{
			get { return _friendNumMax; }
			set { _friendNumMax = value; }
		}
		/// <summary>
		/// leftDiamond is a required int returned with the new cap.
		/// </summary>
		private int _leftDiamond;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"leftDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int leftDiamond
		{
			get { return _leftDiamond; }
			set { _leftDiamond = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BecomeFriendResp")]
	public partial class BecomeFriendResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Push 623: a player became my friend.
		/// </summary>
		public BecomeFriendResp() {}
		
		/// <summary>
		/// friendData is optional and defaults to null, so a push without field 1 carries no entry
		/// to read.
		/// </summary>
		private FriendDataProto _friendData = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friendData", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public FriendDataProto friendData
		{
			get { return _friendData; }
			set { _friendData = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DefriendResp")]
	public partial class DefriendResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Push 624: a friend removed me.
		/// </summary>
		public DefriendResp() {}
		
		/// <summary>
		/// friendId is the only field and is required; it is named friendId here where the other
		/// friend messages use id.
		/// </summary>
		private int _friendId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"friendId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int friendId
		{
			get { return _friendId; }
			set { _friendId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendInviteResp")]
	public partial class FriendInviteResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Push 626: a player asked to be my friend.
		/// </summary>
		public FriendInviteResp() {}
		
		/// <summary>
		/// The push declares no fields, so the message itself is all its data; any fields it does
		/// carry are kept in this extension object.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TaskDataProto")]
	public partial class TaskDataProto : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One quest's progress: status is a TaskState value; typeId 1 achievement, 2 daily.
		/// </summary>
		public TaskDataProto() {}
		
		/// <summary>
		/// id, groupId, status, step and typeId (fields 1 to 5) are all required ints, written even
		/// when 0.
		/// </summary>
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _groupId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int groupId
		{
			get { return _groupId; }
			set { _groupId = value; }
		}
		private int _status;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		/// <summary>
		/// step is a required int kept with each entry.
		/// </summary>
		private int _step;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int step
		{
			get { return _step; }
			set { _step = value; }
		}
		private int _typeId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"typeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int typeId
		{
			get { return _typeId; }
			set { _typeId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTaskDataResp")]
	public partial class GetTaskDataResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The quest list reply: result, then daily and achievement entries in two separate lists.
		/// </summary>
		public GetTaskDataResp() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// dailyTaskData and achievementTaskData are decoded independently of each entry's typeId;
		/// each list is get-only and appended in wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TaskDataProto> _dailyTaskData = new global::System.Collections.Generic.List<TaskDataProto>();
		[global::ProtoBuf.ProtoMember(2, Name=@"dailyTaskData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TaskDataProto> dailyTaskData
		{
			get { return _dailyTaskData; }
		}
		private readonly global::System.Collections.Generic.List<TaskDataProto> _achievementTaskData = new global::System.Collections.Generic.List<TaskDataProto>();
		[global::ProtoBuf.ProtoMember(3, Name=@"achievementTaskData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TaskDataProto> achievementTaskData
		{
			get { return _achievementTaskData; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TaskDataUpdateInform")]
	public partial class TaskDataUpdateInform : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Push 504: quests whose progress changed.
		/// </summary>
		public TaskDataUpdateInform() {}
		
		/// <summary>
		/// taskDatas is get-only and repeated with the same TaskDataProto layout as
		/// GetTaskDataResp; a push with no entries leaves it empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TaskDataProto> _taskDatas = new global::System.Collections.Generic.List<TaskDataProto>();
		[global::ProtoBuf.ProtoMember(1, Name=@"taskDatas", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TaskDataProto> taskDatas
		{
			get { return _taskDatas; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTaskAwardResp")]
	public partial class GetTaskAwardResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The reply to claiming a quest award: result, the loot and the entries that changed.
		/// </summary>
		public GetTaskAwardResp() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// rewardLoot is an optional nested message defaulting to null, so a reply without field 2
		/// has no loot object to read.
		/// </summary>
		private BattleLootProto _rewardLoot = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rewardLoot", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public BattleLootProto rewardLoot
		{
			get { return _rewardLoot; }
			set { _rewardLoot = value; }
		}
		/// <summary>
		/// taskDatas is a get-only list of changed entries, appended in wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TaskDataProto> _taskDatas = new global::System.Collections.Generic.List<TaskDataProto>();
		[global::ProtoBuf.ProtoMember(3, Name=@"taskDatas", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TaskDataProto> taskDatas
		{
			get { return _taskDatas; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTaskPointsRewardResp")]
	public partial class GetTaskPointsRewardResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The reply to claiming a points chest: result and the loot.
		/// </summary>
		public GetTaskPointsRewardResp() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// rewardLoot is optional and null when field 2 is absent.
		/// </summary>
		private BattleLootProto _rewardLoot = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rewardLoot", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public BattleLootProto rewardLoot
		{
			get { return _rewardLoot; }
			set { _rewardLoot = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTaskPointsRewardFlagReq")]
	public partial class GetTaskPointsRewardFlagReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Asks for the points total and chest states; it has no fields.
		/// </summary>
		public GetTaskPointsRewardFlagReq() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTaskPointsRewardFlagResp")]
	public partial class GetTaskPointsRewardFlagResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// flags: one per activity chest, 0 not claimed, 1 claimed, 2 not reachable.
		/// </summary>
		public GetTaskPointsRewardFlagResp() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// taskPoints is a required int sent beside the chest flags.
		/// </summary>
		private int _taskPoints;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"taskPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int taskPoints
		{
			get { return _taskPoints; }
			set { _taskPoints = value; }
		}
		/// <summary>
		/// flags is a repeated int without IsPacked, so each flag is its own field-3 varint; the
		/// list keeps the wire order, which is the only link from a flag to its chest.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _flags = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(3, Name=@"flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> flags
		{
			get { return _flags; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetDailyInfoReq")]
	public partial class GetDailyInfoReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Asks for the sign-in state; it has no fields and serializes to an empty payload.
		/// </summary>
		public GetDailyInfoReq() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SignAward")]
	public partial class SignAward : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One day's sign-in award; vipLevel doubles it from that VIP level on.
		/// </summary>
		public SignAward() {}
		
		/// <summary>
		/// type, id and num are required ints, written even when 0.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _num;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		/// <summary>
		/// vipLevel is required, so 0 is written when it is never set.
		/// </summary>
		private int _vipLevel;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int vipLevel
		{
			get { return _vipLevel; }
			set { _vipLevel = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetDailyInfoResp")]
	public partial class GetDailyInfoResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Unlike most replies here it has no result field; count is field 1.
		/// </summary>
		public GetDailyInfoResp() {}
		
		private int _count;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		/// <summary>
		/// canSign is a required bool, so false is written too.
		/// </summary>
		private bool _canSign;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"canSign", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool canSign
		{
			get { return _canSign; }
			set { _canSign = value; }
		}
		/// <summary>
		/// awards is a get-only list of SignAward entries appended in wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SignAward> _awards = new global::System.Collections.Generic.List<SignAward>();
		[global::ProtoBuf.ProtoMember(3, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SignAward> awards
		{
			get { return _awards; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DailySignReq")]
	public partial class DailySignReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Signs in for the day; it has no fields.
		/// </summary>
		public DailySignReq() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DailySignResp")]
	public partial class DailySignResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The sign-in reply: result, the new count and canSign, and the loot.
		/// </summary>
		public DailySignResp() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// count and canSign are required, so both are always written.
		/// </summary>
		private int _count;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		private bool _canSign;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"canSign", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool canSign
		{
			get { return _canSign; }
			set { _canSign = value; }
		}
		/// <summary>
		/// awards here is a single optional BattleLootProto, not a list of SignAward as in
		/// GetDailyInfoResp; it is null when field 4 is absent.
		/// </summary>
		private BattleLootProto _awards = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public BattleLootProto awards
		{
			get { return _awards; }
			set { _awards = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAccumulatedResInfoReq")]
	public partial class GetAccumulatedResInfoReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Asks for the missed daily resources; it has no fields.
		/// </summary>
		public GetAccumulatedResInfoReq() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AccumulatedResProto")]
	public partial class AccumulatedResProto : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One kind of daily resource the player missed: exp is set for type 1 only.
		/// </summary>
		public AccumulatedResProto() {}
		
		/// <summary>
		/// type is a required int naming the kind of resource.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// exp is required, so it is written for every type, as 0 wherever it has no value.
		/// </summary>
		private int _exp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
		/// <summary>
		/// times is a required int written even when 0.
		/// </summary>
		private int _times;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int times
		{
			get { return _times; }
			set { _times = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAccumulatedResInfoResp")]
	public partial class GetAccumulatedResInfoResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Has no result field; the reply is only the list of entries.
		/// </summary>
		public GetAccumulatedResInfoResp() {}
		
		/// <summary>
		/// resInfo is get-only and repeated, one AccumulatedResProto per kind, appended in wire
		/// order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<AccumulatedResProto> _resInfo = new global::System.Collections.Generic.List<AccumulatedResProto>();
		[global::ProtoBuf.ProtoMember(1, Name=@"resInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<AccumulatedResProto> resInfo
		{
			get { return _resInfo; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAccumulatedResAwardReq")]
	public partial class GetAccumulatedResAwardReq : global::ProtoBuf.IExtensible
	{
		public GetAccumulatedResAwardReq() {}
		
		/// <summary>
		/// type and times mirror the fields of the same names in AccumulatedResProto; both are
		/// required and written even when 0.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _times;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int times
		{
			get { return _times; }
			set { _times = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAccumulatedResAwardResp")]
	public partial class GetAccumulatedResAwardResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The claim reply: the remaining entries, the items spent and the loot.
		/// </summary>
		public GetAccumulatedResAwardResp() {}
		
		/// <summary>
		/// resInfo is get-only and repeated with the same entry layout as
		/// GetAccumulatedResInfoResp.
		/// </summary>
		private readonly global::System.Collections.Generic.List<AccumulatedResProto> _resInfo = new global::System.Collections.Generic.List<AccumulatedResProto>();
		[global::ProtoBuf.ProtoMember(1, Name=@"resInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<AccumulatedResProto> resInfo
		{
			get { return _resInfo; }
		}
		/// <summary>
		/// costItems is a get-only list of ItemCostProto entries; an empty list means no items were
		/// spent.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ItemCostProto> _costItems = new global::System.Collections.Generic.List<ItemCostProto>();
		[global::ProtoBuf.ProtoMember(2, Name=@"costItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ItemCostProto> costItems
		{
			get { return _costItems; }
		}
		/// <summary>
		/// battleLoot is an optional nested message that stays null when field 3 is absent.
		/// </summary>
		private BattleLootProto _battleLoot = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"battleLoot", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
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
