/*
 * Defines the version-check exchange as protobuf-net contracts. CheckVersionReq carries the
 * client's OS, resource version, game version and two platform identifiers. CheckVersionResp
 * answers with a result flag, the current version, a base URL, a forced-update switch and URI, and
 * a list of BundleProto entries. Each BundleProto describes one changed item by change type, name,
 * length and an optional download URL. The list is exposed through a get-only property, so the
 * serializer appends entries into the list the response already owns.
 */
namespace Protocol
{
	using ProtoBuf;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name=@"CheckVersionResp")]
	public class CheckVersionResp : IExtensible
	{
		/// <summary>
		/// Created once and readonly. Deserialization appends each changes entry here, so decoding
		/// into a reused response adds to the entries already present instead of replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<BundleProto> _changes = new global::System.Collections.Generic.List<BundleProto>();
		private string _currentVersion = string.Empty;
		private bool _result;
		private string _baseUrl = string.Empty;
		private string _forceURI = string.Empty;
		private bool _forceUpdate = default(bool);
		/// <summary>
		/// result is the only required member of the response. The other members fall back to empty
		/// strings or false when the sender omits them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.Default)]
		public bool result
		{
			get { return _result; }
			set { _result = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"currentVersion", DataFormat = DataFormat.Default), DefaultValue("")]
		public string currentVersion
		{
			get { return _currentVersion; }
			set { _currentVersion = value; }
		}
		[System.ComponentModel.DefaultValue("")]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"baseUrl", DataFormat = DataFormat.Default)]
		public string baseUrl
		{
			get { return _baseUrl; }
			set { _baseUrl = value; }
		}
		/// <summary>
		/// changes has neither IsRequired nor DefaultValue. An empty list writes nothing and
		/// decodes as an empty list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name=@"changes", DataFormat = DataFormat.Default)]
		public List<BundleProto> changes
		{
			get { return _changes; }
		}
		[DefaultValue(default(bool))]
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"forceUpdate", DataFormat = DataFormat.Default)]
		public bool forceUpdate
		{
			get { return _forceUpdate; }
			set { _forceUpdate = value; }
		}
		[DefaultValue("")]
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"forceURI", DataFormat = DataFormat.Default)]
		public string forceURI
		{
			get { return _forceURI; }
			set { _forceURI = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"BundleProto")]
	public class BundleProto : IExtensible
	{
		private string _dlUrl = string.Empty;
		/// <summary>
		/// The meaning of changeType values is not defined in this contract. Being required, it is
		/// written even when 0.
		/// </summary>
		private int _changeType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"changeType", DataFormat = DataFormat.TwosComplement)]
		public int changeType
		{
			get { return _changeType; }
			set { _changeType = value; }
		}
		private string _name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// fileLength is a 32-bit signed int, so a length above int.MaxValue (2147483647) cannot be
		/// carried.
		/// </summary>
		private int _fileLength;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"fileLength", DataFormat = DataFormat.TwosComplement)]
		public int fileLength
		{
			get { return _fileLength; }
			set { _fileLength = value; }
		}
		/// <summary>
		/// Optional with an empty default, so an entry without its own download URL reads back with
		/// dlUrl equal to "".
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dlUrl", DataFormat = DataFormat.Default), DefaultValue("")]
		public string dlUrl
		{
			get { return _dlUrl; }
			set { _dlUrl = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"CheckVersionReq")]
	public class CheckVersionReq : IExtensible
	{
		private string _OS;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"OS", DataFormat = DataFormat.Default)]
		public string OS
		{
			get { return _OS; }
			set { _OS = value; }
		}
		private string _resourceVersion;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"resourceVersion", DataFormat = DataFormat.Default)]
		public string resourceVersion
		{
			get { return _resourceVersion; }
			set { _resourceVersion = value; }
		}
		private string _gameVersion;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gameVersion", DataFormat = DataFormat.Default)]
		public string gameVersion
		{
			get { return _gameVersion; }
			set { _gameVersion = value; }
		}
		private string _platformId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"platformId", DataFormat = DataFormat.Default)]
		public string platformId
		{
			get { return _platformId; }
			set { _platformId = value; }
		}
		/// <summary>
		/// All five request fields, including fakePlatformId, are required and start as null until
		/// the caller assigns them.
		/// </summary>
		private string _fakePlatformId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"fakePlatformId", DataFormat = DataFormat.Default)]
		public string fakePlatformId
		{
			get { return _fakePlatformId; }
			set { _fakePlatformId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
