/*
 * Describes one entry of GetDungeonDataResp's dungeons list as a protobuf message: a level type,
 * an open flag, a day of week, an opening hour and a repeated list of days. Nothing is computed
 * here. protobuf-net creates the object through the parameterless constructor and fills each
 * property by its tag number.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace Protocol
{
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DungeonDataProto")]
	public partial class DungeonDataProto : global::ProtoBuf.IExtensible
	{
		public DungeonDataProto() {}
		
		private int _levelType;
		/// <summary>
		/// Tags 1 to 4 are required, so they are written even when they hold zero or false.
		/// TwosComplement writes a plain varint, in which a negative value costs ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"levelType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int levelType
		{
			get { return _levelType; }
			set { _levelType = value; }
		}
		private bool _isOpen;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"isOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isOpen
		{
			get { return _isOpen; }
			set { _isOpen = value; }
		}
		private int _dayOfWeek;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"dayOfWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int dayOfWeek
		{
			get { return _dayOfWeek; }
			set { _dayOfWeek = value; }
		}
		private int _openHour;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"openHour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int openHour
		{
			get { return _openHour; }
			set { _openHour = value; }
		}
		/// <summary>
		/// Readonly and get-only: the deserializer appends each decoded day into this existing
		/// list. An empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _openDayOfWeek = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(5, Name=@"openDayOfWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> openDayOfWeek
		{
			get { return _openDayOfWeek; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
