/*
 * Describes one mob entry as a protobuf message with eighteen tags. Five ints are required: jobId,
 * level, evolve and skillLevel at tags 1 to 4, and boss at tag 16. The rest are optional: two
 * ints, nine floats, a string and an id. Each optional field carries a DefaultValue equal to its
 * initialiser, so a field left at its default is not written and reads back as that default.
 */
using System;
using ProtoBuf;
namespace Protocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LevelMobProto")]
	public partial class LevelMobProto : global::ProtoBuf.IExtensible
	{
		public LevelMobProto() {}
		
		private int _jobId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"jobId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int jobId
		{
			get { return _jobId; }
			set { _jobId = value; }
		}
		private int _level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _evolve;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"evolve", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int evolve
		{
			get { return _evolve; }
			set { _evolve = value; }
		}
		private int _skillLevel;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"skillLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skillLevel
		{
			get { return _skillLevel; }
			set { _skillLevel = value; }
		}
		/// <summary>
		/// hp and rage are optional varints. A zero value is omitted, so a receiver cannot tell a
		/// sent zero from an unsent field.
		/// </summary>
		private int _hp = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int hp
		{
			get { return _hp; }
			set { _hp = value; }
		}
		private int _rage = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int rage
		{
			get { return _rage; }
			set { _rage = value; }
		}
		/// <summary>
		/// The float fields at tags 7 to 15 use FixedSize, which for a float is a 4-byte wire
		/// value. With its one-byte key, each field present costs five bytes, and 0f is not
		/// written.
		/// </summary>
		private float _atkp = default(float);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"atkp", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
		public float atkp
		{
			get { return _atkp; }
			set { _atkp = value; }
		}
		private float _atkm = default(float);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"atkm", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
		public float atkm
		{
			get { return _atkm; }
			set { _atkm = value; }
		}
		/// <summary>
		/// crit follows the same FixedSize rule. Any value, fractions included, passes through
		/// unchanged, since no rounding or range check is applied here.
		/// </summary>
		private float _crit = default(float);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"crit", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
		public float crit
		{
			get { return _crit; }
			set { _crit = value; }
		}
		private float _defp = default(float);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"defp", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
		public float defp
		{
			get { return _defp; }
			set { _defp = value; }
		}
		private float _defm = default(float);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"defm", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
		public float defm
		{
			get { return _defm; }
			set { _defm = value; }
		}
		private float _penp = default(float);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"penp", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
		public float penp
		{
			get { return _penp; }
			set { _penp = value; }
		}
		private float _penm = default(float);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"penm", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
		public float penm
		{
			get { return _penm; }
			set { _penm = value; }
		}
		private float _ignp = default(float);
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"ignp", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
		public float ignp
		{
			get { return _ignp; }
			set { _ignp = value; }
		}
		private float _ignm = default(float);
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"ignm", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
		public float ignm
		{
			get { return _ignm; }
			set { _ignm = value; }
		}
		/// <summary>
		/// boss is required even though it sits after the optional floats, so unlike hp or id it is
		/// written even when zero. Tags 16 and above need a two-byte key.
		/// </summary>
		private int _boss;
		[global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"boss", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int boss
		{
			get { return _boss; }
			set { _boss = value; }
		}
		/// <summary>
		/// Initialised to the same empty string given in DefaultValue. A mob whose skillAI was
		/// never set is skipped on the wire and reads back as that empty string rather than null.
		/// </summary>
		private string _skillAI = "";
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"skillAI", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string skillAI
		{
			get { return _skillAI; }
			set { _skillAI = value; }
		}
		/// <summary>
		/// id is optional and defaults to zero. With no value sent, every such mob reads back with
		/// id zero, so zero does not tell those mobs apart.
		/// </summary>
		private int _id = default(int);
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// Keeps fields at tags not declared above, so they round-trip through this class.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
