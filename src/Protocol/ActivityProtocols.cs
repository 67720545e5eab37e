/*
 * Declares protobuf-net message contracts for notices, recharge checks, recharge orders, recharge
 * signing and server info, paired by name as PostData and Result messages. The classes hold data
 * only and contain no logic. The ProtoContract name fixes a message's name, and each ProtoMember
 * number fixes a field's tag on the wire. Renaming a property therefore leaves the encoding
 * unchanged, while changing a tag number breaks compatibility with the other side. Optional
 * members declare a DefaultValue equal to their field initializer, so a value left untouched is
 * skipped when writing. Every class keeps an extension object where protobuf-net stores fields it
 * does not recognise, so they survive a read-then-write round trip.
 */
namespace Protocol
{
	using ProtoBuf;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name=@"NoticePostData")]
	public class NoticePostData : IExtensible
	{
		/// <summary>
		/// Initialised to the same empty string that DefaultValue declares, so an untouched field
		/// counts as default and is left out of the encoded message. A reader that finds no tag
		/// keeps its own initializer, so the two must stay equal for an omitted value to read back
		/// unchanged.
		/// </summary>
		private string _platformId = string.Empty;
		private string _serverUId = string.Empty;
		/// <summary>
		/// (int)0 matches DefaultValue((int)0) on serverId, so a zero id is omitted on the wire and
		/// reads back as zero.
		/// </summary>
		private int _serverId = (int)0;
		/// <summary>
		/// TwosComplement writes the int as a plain varint. Small non-negative ids take one or two
		/// bytes, but a negative id is sign-extended to 64 bits and takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"serverId", DataFormat = DataFormat.TwosComplement), DefaultValue((int)0)]
		public int serverId
		{
			get { return _serverId; }
			set { _serverId = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"platformId", DataFormat = DataFormat.Default), DefaultValue("")]
		public string platformId
		{
			get { return _platformId; }
			set { _platformId = value; }
		}
		[DefaultValue("")]
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"serverUId", DataFormat = DataFormat.Default)]
		public string serverUId
		{
			get { return _serverUId; }
			set { _serverUId = value; }
		}
		/// <summary>
		/// Holds fields that arrive with tags this contract does not declare.
		/// Extensible.GetExtensionObject creates it lazily only when createIfMissing is true, so a
		/// message with no unknown fields leaves it null.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"NoticeResult")]
	public class NoticeResult : IExtensible
	{
		/// <summary>
		/// Readonly and created up front, so info is never null. With only a getter, protobuf-net
		/// fills this same list while deserializing and appends each repeated entry in wire order.
		/// Decoding into a reused instance therefore adds to the entries it already holds, and an
		/// empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<NoticeInfoProto> _info = new global::System.Collections.Generic.List<NoticeInfoProto>();
		[global::ProtoBuf.ProtoMember(1, Name=@"info", DataFormat = DataFormat.Default)]
		public List<NoticeInfoProto> info
		{
			get { return _info; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"RechargeCheckPostData")]
	public class RechargeCheckPostData : IExtensible
	{
		private string _serverId = string.Empty;
		private string _userId = string.Empty;
		/// <summary>
		/// orderId, requestId and platformId have no initializer and start as null until assigned.
		/// Being required, an assigned empty string is still written, unlike serverId and userId,
		/// which are skipped when empty.
		/// </summary>
		private string _orderId;
		private string _requestId;
		private string _platformId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"orderId", DataFormat = DataFormat.Default)]
		public string orderId
		{
			get { return _orderId; }
			set { _orderId = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"requestId", DataFormat = DataFormat.Default)]
		public string requestId
		{
			get { return _requestId; }
			set { _requestId = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"platformId", DataFormat = DataFormat.Default)]
		public string platformId
		{
			get { return _platformId; }
			set { _platformId = value; }
		}
		[DefaultValue("")]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"serverId", DataFormat = DataFormat.Default)]
		public string serverId
		{
			get { return _serverId; }
			set { _serverId = value; }
		}
		[DefaultValue("")]
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"userId", DataFormat = DataFormat.Default)]
		public string userId
		{
			get { return _userId; }
			set { _userId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"RechargeCheckResult")]
	public class RechargeCheckResult : IExtensible
	{
		/// <summary>
		/// Both ints are required, so a zero result or a zero rechargeType is still written rather
		/// than omitted.
		/// </summary>
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _rechargeType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rechargeType", DataFormat = DataFormat.TwosComplement)]
		public int rechargeType
		{
			get { return _rechargeType; }
			set { _rechargeType = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"RechargeOrderPostData")]
	public class RechargeOrderPostData : IExtensible
	{
		private string _platformId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"platformId", DataFormat = DataFormat.Default)]
		public string platformId
		{
			get { return _platformId; }
			set { _platformId = value; }
		}
		/// <summary>
		/// type is required, so type 0 still goes out as tag byte 0x10 followed by 0x00 (tag 2,
		/// varint wire type: 2 &lt;&lt; 3 = 16).
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"RechargeOrderResult")]
	public class RechargeOrderResult : IExtensible
	{
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// Optional with default 0. A result that has no platform error code omits this field
		/// entirely, and the reader then sees 0.
		/// </summary>
		private int _platformErrorCode = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"platformErrorCode", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int platformErrorCode
		{
			get { return _platformErrorCode; }
			set { _platformErrorCode = value; }
		}
		/// <summary>
		/// Required but not initialised, so jsonPar is null until the sender assigns it.
		/// </summary>
		private string _jsonPar;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"jsonPar", DataFormat = DataFormat.Default)]
		public string jsonPar
		{
			get { return _jsonPar; }
			set { _jsonPar = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"RechargeSignPostData")]
	public class RechargeSignPostData : IExtensible
	{
		private string _platformId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"platformId", DataFormat = DataFormat.Default)]
		public string platformId
		{
			get { return _platformId; }
			set { _platformId = value; }
		}
		/// <summary>
		/// jsonPar is carried as an opaque string, and nothing in this contract parses or checks
		/// its content.
		/// </summary>
		private string _jsonPar;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"jsonPar", DataFormat = DataFormat.Default)]
		public string jsonPar
		{
			get { return _jsonPar; }
			set { _jsonPar = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"RechargeSignResult")]
	public class RechargeSignResult : IExtensible
	{
		private string _requestId = string.Empty;
		/// <summary>
		/// signature is declared second among the fields but carries tag 1. Wire layout follows tag
		/// numbers, not declaration order.
		/// </summary>
		private string _signature;
		/// <summary>
		/// Optional with an empty default, so privateKey only appears in the encoded message when
		/// the sender fills it in.
		/// </summary>
		private string _privateKey = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"signature", DataFormat = DataFormat.Default)]
		public string signature
		{
			get { return _signature; }
			set { _signature = value; }
		}
		[DefaultValue("")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"requestId", DataFormat = DataFormat.Default)]
		public string requestId
		{
			get { return _requestId; }
			set { _requestId = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"privateKey", DataFormat = DataFormat.Default), DefaultValue("")]
		public string privateKey
	{
			get { return _privateKey; }
			set { _privateKey = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"ServerInfoPostData")]
	public class ServerInfoPostData : IExtensible
	{
		/// <summary>
		/// The contract has no fields of its own, so an encoded instance is zero bytes unless
		/// unknown fields were captured here.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"ServerInfoResult")]
	public class ServerInfoResult : IExtensible
	{
		/// <summary>
		/// The optional URLs start as empty strings matching their DefaultValue, while the required
		/// URLs declared below start as null until assigned.
		/// </summary>
		private string _rechargeCheckUrl = string.Empty;
		private string _rechargeUrl = string.Empty;
		private string _queryBalanceUrl = string.Empty;
		private string _sendTo3PartyUrl = string.Empty;
		private string _loginUrl;
		private string _loginPlatformUrl;
		private string _createUrl;
		private string _rechargeSignUrl;
		private string _rechargeOrderUrl;
		private string _announcementUrl;
		private string _checkVersionUrl;
		/// <summary>
		/// Optional and false by default, so mustCheckVersion is only written when it is true.
		/// </summary>
		private bool _mustCheckVersion = default(bool);
		/// <summary>
		/// Tags 1 to 7 are required and tags 8 to 11 are optional. A new field needs a fresh tag
		/// above 11 so that readers built from this contract keep it in the extension object
		/// instead of misreading it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"loginUrl", DataFormat = DataFormat.Default)]
		public string loginUrl
		{
			get { return _loginUrl; }
			set { _loginUrl = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"loginPlatformUrl", DataFormat = DataFormat.Default)]
		public string loginPlatformUrl
		{
			get { return _loginPlatformUrl; }
			set { _loginPlatformUrl = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"createUrl", DataFormat = DataFormat.Default)]
		public string createUrl
		{
			get { return _createUrl; }
			set { _createUrl = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"rechargeSignUrl", DataFormat = DataFormat.Default)]
		public string rechargeSignUrl
		{
			get { return _rechargeSignUrl; }
			set { _rechargeSignUrl = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"rechargeOrderUrl", DataFormat = DataFormat.Default)]
		public string rechargeOrderUrl
		{
			get { return _rechargeOrderUrl; }
			set { _rechargeOrderUrl = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"announcementUrl", DataFormat = DataFormat.Default)]
		public string announcementUrl
		{
			get { return _announcementUrl; }
			set { _announcementUrl = value; }
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"checkVersionUrl", DataFormat = DataFormat.Default)]
		public string checkVersionUrl
		{
			get { return _checkVersionUrl; }
			set { _checkVersionUrl = value; }
		}
		[DefaultValue(default(bool))]
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mustCheckVersion", DataFormat = DataFormat.Default)]
		public bool mustCheckVersion
		{
			get { return _mustCheckVersion; }
			set { _mustCheckVersion = value; }
		}
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"rechargeUrl", DataFormat = DataFormat.Default), DefaultValue("")]
		public string rechargeUrl
		{
			get { return _rechargeUrl; }
			set { _rechargeUrl = value; }
		}
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"queryBalanceUrl", DataFormat = DataFormat.Default), DefaultValue("")]
		public string queryBalanceUrl
		{
			get { return _queryBalanceUrl; }
			set { _queryBalanceUrl = value; }
		}
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"sendTo3PartyUrl", DataFormat = DataFormat.Default), DefaultValue("")]
		public string sendTo3PartyUrl
		{
			get { return _sendTo3PartyUrl; }
			set { _sendTo3PartyUrl = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
