/*
 * Defines two protobuf-net message contracts. The first is a record of four string parameters. The
 * second is a configuration record made of two required integers plus a repeated list of strings.
 * Both keep wire fields they do not recognise in a lazily created extension store, so those fields
 * survive a read-and-rewrite round trip. Strings in the parameter record start empty and are left
 * off the wire while they stay empty.
 */
using Protocol;
using ProtoBuf;
using System.Collections.Generic;

namespace Protocol 
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ABParam")]
	public partial class ABParam : global::ProtoBuf.IExtensible
	{
		public ABParam() {}
	        
		/// <summary>
		/// Starts as an empty string rather than null, matching DefaultValue, so an untouched field
		/// is skipped on serialize and reads back as empty.
		/// </summary>
		private string _intp = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"intp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string intp
		{
		    get { return _intp; }
		    set { _intp = value; }
		}
		private string _floatp = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"floatp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string floatp
		{
		    get { return _floatp; }
		    set { _floatp = value; }
		}
		private string _targetp = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string targetp
		{
		    get { return _targetp; }
		    set { _targetp = value; }
		}
		private string _elemp = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"elemp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string elemp
		{
		    get { return _elemp; }
		    set { _elemp = value; }
		}
		/// <summary>
		/// Holds fields whose tags this contract does not declare; GetExtensionObject creates it on
		/// demand when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActConfigProto")]
	public partial class ActConfigProto : global::ProtoBuf.IExtensible
	{
		public ActConfigProto() {}

		private int _skillConfig;
		/// <summary>
		/// Required, so it is written even when zero; varint encoded, so 5 takes one byte but a
		/// negative value such as -1 takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skillConfig", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skillConfig
		{
		    get { return _skillConfig; }
		    set { _skillConfig = value; }
		}
		private int _actEnum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"actEnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int actEnum
		{
		    get { return _actEnum; }
		    set { _actEnum = value; }
		}

		/// <summary>
		/// Getter-only and created up front, so it is never null; deserialization appends each
		/// repeated entry to this list rather than replacing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _actParam = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(3, Name=@"actParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> actParam
		{
			get { return _actParam; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
