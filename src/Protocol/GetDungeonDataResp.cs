/*
 * Answers a dungeon data request as a protobuf message: six required scalars and a repeated list
 * of DungeonDataProto entries. The scalars are the result code, fight and max counts, stamina
 * cost, unlock flag and unlock level. The list is filled in place during deserialisation, one
 * element per encoded entry, in wire order.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace Protocol
{
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetDungeonDataResp")]
	public partial class GetDungeonDataResp : global::ProtoBuf.IExtensible
	{
		public GetDungeonDataResp() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _fightTimes;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"fightTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fightTimes
		{
			get { return _fightTimes; }
			set { _fightTimes = value; }
		}
		private int _maxTimes;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"maxTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int maxTimes
		{
			get { return _maxTimes; }
			set { _maxTimes = value; }
		}
		private int _costStamina;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"costStamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int costStamina
		{
			get { return _costStamina; }
			set { _costStamina = value; }
		}
		/// <summary>
		/// A required bool with DataFormat.Default is encoded as a varint 0 or 1 and is written
		/// even when false.
		/// </summary>
		private bool _unlock;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"unlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool unlock
		{
			get { return _unlock; }
			set { _unlock = value; }
		}
		private int _unlockLevel;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"unlockLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int unlockLevel
		{
			get { return _unlockLevel; }
			set { _unlockLevel = value; }
		}
		/// <summary>
		/// Each element is encoded as its own length-delimited DungeonDataProto. Because the list
		/// is readonly and initialised here, it is never null, and an empty list means no dungeons
		/// were sent.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Protocol.DungeonDataProto> _dungeons = new global::System.Collections.Generic.List<Protocol.DungeonDataProto>();
		[global::ProtoBuf.ProtoMember(7, Name=@"dungeons", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Protocol.DungeonDataProto> dungeons
		{
			get { return _dungeons; }
		}
		/// <summary>
		/// Keeps fields with unknown tags so they are written back on reserialisation rather than
		/// dropped.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
