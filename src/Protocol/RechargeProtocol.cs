/*
 * Declares protobuf-net request messages for recharges, VIP awards, VipCon awards, cards, red
 * envelopes and level awards. Several of them carry no fields, so their encoded body is empty.
 * RechargeReq, SamllRechargeReq and BuyVipConAwardReq share one shape: a required int at tag 1
 * followed by optional platformId, orderId and requestId strings at tags 2 to 4. The remaining
 * requests each hold a single required value. Each class keeps an extension object for tags it
 * does not recognise.
 */
namespace Protocol
{
	using ProtoBuf;
	using System;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name=@"RechargeReq")]
	public class RechargeReq : IExtensible
	{
		/// <summary>
		/// The optional strings start empty, matching DefaultValue, so a request without order data
		/// encodes only rechargeType. For rechargeType 1 that is two bytes: tag byte 0x08 followed
		/// by 0x01.
		/// </summary>
		private string _platformId = string.Empty;
		private string _orderId = string.Empty;
		private string _requestId = string.Empty;
		private int _rechargeType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rechargeType", DataFormat = DataFormat.TwosComplement)]
		public int rechargeType
		{
			get { return _rechargeType; }
			set { _rechargeType = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"platformId", DataFormat = DataFormat.Default), DefaultValue("")]
		public string platformId
		{
			get { return _platformId; }
			set { _platformId = value; }
		}
		[DefaultValue("")]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"orderId", DataFormat = DataFormat.Default)]
		public string orderId
		{
			get { return _orderId; }
			set { _orderId = value; }
		}
		[DefaultValue("")]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"requestId", DataFormat = DataFormat.Default)]
		public string requestId
		{
			get { return _requestId; }
			set { _requestId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"SamllRechargeReq")]
	public class SamllRechargeReq : IExtensible
	{
		/// <summary>
		/// The fields match RechargeReq one for one, tags included, and only the contract name
		/// differs. Equal values in the two classes therefore produce identical bytes.
		/// </summary>
		private string _platformId = string.Empty;
		private string _orderId = string.Empty;
		private string _requestId = string.Empty;
		private int _rechargeType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rechargeType", DataFormat = DataFormat.TwosComplement)]
		public int rechargeType
		{
			get { return _rechargeType; }
			set { _rechargeType = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"platformId", DataFormat = DataFormat.Default), DefaultValue("")]
		public string platformId
		{
			get { return _platformId; }
			set { _platformId = value; }
		}
		[DefaultValue("")]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"orderId", DataFormat = DataFormat.Default)]
		public string orderId
		{
			get { return _orderId; }
			set { _orderId = value; }
		}
		[DefaultValue("")]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"requestId", DataFormat = DataFormat.Default)]
		public string requestId
		{
			get { return _requestId; }
			set { _requestId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"GetRechargeInfoReq")]
	public class GetRechargeInfoReq : IExtensible
	{
		/// <summary>
		/// Has no fields, so an encoded request is zero bytes unless unknown fields were captured
		/// in the extension object.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"GetVipAwardReq")]
	public class GetVipAwardReq : IExtensible
	{
		/// <summary>
		/// level is required, so level 0 is still written, as 0x08 0x00.
		/// </summary>
		private int _level;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"level", DataFormat = DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"BuyVipAwardReq")]
	public class BuyVipAwardReq : IExtensible
	{
		/// <summary>
		/// Same layout as GetVipAwardReq: a single required level at tag 1.
		/// </summary>
		private int _level;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"level", DataFormat = DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"GetCardReq")]
	public class GetCardReq : IExtensible
	{
		/// <summary>
		/// type is required and written as a plain varint, so a negative type takes ten bytes.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"GetRedEnvelopeReq")]
	public class GetRedEnvelopeReq : IExtensible
	{
		/// <summary>
		/// id is a string here, unlike the int id of BuyVipConAwardReq. It is required and null
		/// until assigned.
		/// </summary>
		private string _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"id", DataFormat = DataFormat.Default)]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}
			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"QueryVipConAwardReq")]
		public class QueryVipConAwardReq : IExtensible
	{
		/// <summary>
		/// Has no fields, so the encoded body is empty.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"CountdownVipConAwardReq")]
	public class CountdownVipConAwardReq : IExtensible
	{
		/// <summary>
		/// Has no fields, so the encoded body is empty.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"BuyVipConAwardReq")]
	public class BuyVipConAwardReq : IExtensible
	{
		private string _platformId = string.Empty;
		private string _orderId = string.Empty;
		private string _requestId = string.Empty;
		/// <summary>
		/// id at tag 1 is an int, and tags 2 to 4 match RechargeReq's. A BuyVipConAwardReq and a
		/// RechargeReq with the same number and strings therefore encode to the same bytes.
		/// </summary>
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		[DefaultValue("")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"platformId", DataFormat = DataFormat.Default)]
		public string platformId
		{
			get { return _platformId; }
			set { _platformId = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"orderId", DataFormat = DataFormat.Default), DefaultValue("")]
		public string orderId
		{
			get { return _orderId; }
			set { _orderId = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"requestId", DataFormat = DataFormat.Default), DefaultValue("")]
		public string requestId
		{
			get { return _requestId; }
			set { _requestId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"GetLevelAwardReq")]
	public class GetLevelAwardReq : IExtensible
	{
		/// <summary>
		/// level is required and written even when 0. Because of TwosComplement, a negative level
		/// takes ten bytes.
		/// </summary>
		private int _level;
		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"level", DataFormat = DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
