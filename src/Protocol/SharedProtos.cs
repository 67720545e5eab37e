/*
 * Declares the protobuf-net message types that many server replies share: heroes, bag items,
 * drops, costs, bag changes, level-ups, and the loot bundle that groups drops, bag changes and an
 * optional level-up. Each class maps its properties to wire tags through ProtoMember. Required
 * members are written on every send, and optional members that carry a DefaultValue are left out
 * while they hold that value. Repeated members are getter-only lists that protobuf-net fills in
 * place. The types only hold data; nesting, as in BattleLootProto holding ItemDropProto holding
 * HeroDataProto, is what ties them together.
 */
using System;
using ProtoBuf;
namespace Protocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroDataProto")]
	public partial class HeroDataProto : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A hero as the server sends it: UID names the player's own copy, jobId the hero kind.
		/// </summary>
		public HeroDataProto() {}
		
		/// <summary>
		/// UID starts out equal to its DefaultValue, so a hero whose UID was never set is not
		/// written, and a reader gets that same value back. The four members after it are required
		/// and are always written, even when they are 0.
		/// </summary>
		private string _UID = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"UID", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string UID
		{
			get { return _UID; }
			set { _UID = value; }
		}
		private int _jobId;
		/// <summary>
		/// jobId, level, exp and evolve use tags 2 to 5 with TwosComplement, which is a plain
		/// varint. A value of 100 takes one byte, 300 takes two, and any negative value takes ten.
		/// The peer matches fields by tag number, not by property order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"jobId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int jobId
		{
			get { return _jobId; }
			set { _jobId = value; }
		}
		private int _level;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _exp;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
		private int _evolve;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"evolve", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int evolve
		{
			get { return _evolve; }
			set { _evolve = value; }
		}
		/// <summary>
		/// This is a lazily created store for fields whose tags this class does not declare.
		/// Extensible.GetExtensionObject creates it only when createIfMissing is true. protobuf-net
		/// writes its contents back out, so unknown fields survive a read followed by a write.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemDataProto")]
	public partial class ItemDataProto : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One stack of items in the bag, identified by its UID.
		/// </summary>
		public ItemDataProto() {}
		
		/// <summary>
		/// Like HeroDataProto.UID, this is optional with a DefaultValue, so it is only sent once it
		/// has been set. itemId and count are required and are always sent.
		/// </summary>
		private string _UID = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"UID", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string UID
		{
			get { return _UID; }
			set { _UID = value; }
		}
		private int _itemId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}
		/// <summary>
		/// count is the size of this one stack. It is a required varint and is written even when it
		/// is 0.
		/// </summary>
		private int _count;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemDropProto")]
	public partial class ItemDropProto : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One reward: dropType is a DropType code, subType the item or hero id; dropHero is set when a whole hero drops.
		/// </summary>
		public ItemDropProto() {}
		
		private int _dropType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"dropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int dropType
		{
			get { return _dropType; }
			set { _dropType = value; }
		}
		/// <summary>
		/// dropType, subType and count are all required, so every ItemDropProto writes at least
		/// three tagged varints, even for a count of 0.
		/// </summary>
		private int _subType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"subType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int subType
		{
			get { return _subType; }
			set { _subType = value; }
		}
		private int _count;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		/// <summary>
		/// dropHero is optional with a null default, so it is absent for item drops and the getter
		/// returns null. Code that reads a hero drop must check it before use. Setting it back to
		/// null drops it from the next send.
		/// </summary>
		private HeroDataProto _dropHero = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dropHero", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public HeroDataProto dropHero
		{
			get { return _dropHero; }
			set { _dropHero = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemCostProto")]
	public partial class ItemCostProto : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One cost the server took: costType is a DropType code.
		/// </summary>
		public ItemCostProto() {}
		
		private int _costType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"costType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int costType
		{
			get { return _costType; }
			set { _costType = value; }
		}
		private int _count;
		/// <summary>
		/// costType is on tag 1 and count is on tag 3, with no tag 2 between them in this class.
		/// Because peers match by tag, moving count to tag 2 would make a peer that still uses tag
		/// 3 miss it, and a reader here would keep the value only in extensionObject.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BagOperateProto")]
	public partial class BagOperateProto : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One change to the bag: operate is a BagOperateEnum value applied to itemData.
		/// </summary>
		public BagOperateProto() {}
		
		/// <summary>
		/// operate is declared as a raw int, not as the enum type. Decoding therefore accepts any
		/// int, including values that have no BagOperateEnum member.
		/// </summary>
		private int _operate;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"operate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int operate
		{
			get { return _operate; }
			set { _operate = value; }
		}
		/// <summary>
		/// itemData is optional with a null default and is absent from the stream while it is null.
		/// A reader gets null back for such an operation and has to test for it before using the
		/// item.
		/// </summary>
		private ItemDataProto _itemData = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemData", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public ItemDataProto itemData
		{
			get { return _itemData; }
			set { _itemData = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerLevelUpProto")]
	public partial class PlayerLevelUpProto : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The player's level and VIP level after a reward raised them.
		/// </summary>
		public PlayerLevelUpProto() {}
		
		/// <summary>
		/// All three values are required varints, so a level-up that leaves vipLevel at 0 still
		/// writes it. The fields hold the values after the change, not the amounts gained.
		/// </summary>
		private int _level;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _exp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
		private int _vipLevel;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int vipLevel
		{
			get { return _vipLevel; }
			set { _vipLevel = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleLootProto")]
	public partial class BattleLootProto : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Everything a reward brings: the drops, the bag changes and the level change (null when none).
		/// </summary>
		public BattleLootProto() {}
		
		/// <summary>
		/// lootItems and bagOperate are repeated tags 1 and 2, backed by lists that are created
		/// with the object and have no setter. protobuf-net adds each decoded element to the
		/// existing list, so the order follows the stream. A loot with no drops gives an empty list
		/// rather than null. Deserializing into an instance that is already filled appends to the
		/// lists instead of replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ItemDropProto> _lootItems = new global::System.Collections.Generic.List<ItemDropProto>();
		[global::ProtoBuf.ProtoMember(1, Name=@"lootItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ItemDropProto> lootItems
		{
			get { return _lootItems; }
		}
		private readonly global::System.Collections.Generic.List<BagOperateProto> _bagOperate = new global::System.Collections.Generic.List<BagOperateProto>();
		[global::ProtoBuf.ProtoMember(2, Name=@"bagOperate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<BagOperateProto> bagOperate
		{
			get { return _bagOperate; }
		}
		/// <summary>
		/// playerLevelUp stays null and off the wire unless it is set. A non-null value is how this
		/// message shows that a level change came with the reward.
		/// </summary>
		private PlayerLevelUpProto _playerLevelUp = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"playerLevelUp", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public PlayerLevelUpProto playerLevelUp
		{
			get { return _playerLevelUp; }
			set { _playerLevelUp = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TeamHeroInfoProto")]
	public partial class TeamHeroInfoProto : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One hero placed in a team.
		/// </summary>
		public TeamHeroInfoProto() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroDetailDataProto")]
	public partial class HeroDetailDataProto : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A hero with its full data, as an opponent's team carries it.
		/// </summary>
		public HeroDetailDataProto() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroDescProto")]
	public partial class HeroDescProto : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A hero as a ranking entry shows it.
		/// </summary>
		public HeroDescProto() {}
		
		/// <summary>
		/// HeroDescProto numbers jobId, level and evolve as tags 1, 2 and 3, while HeroDataProto
		/// uses 2, 3 and 5 for the same names. Bytes of one type cannot be read as the other, and
		/// this type carries no UID or exp.
		/// </summary>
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
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroStateProto")]
	public partial class HeroStateProto : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A hero's health carried between fights.
		/// </summary>
		public HeroStateProto() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroTrialProto")]
	public partial class HeroTrialProto : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One hero-trial level and its state.
		/// </summary>
		public HeroTrialProto() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MallItemResp")]
	public partial class MallItemResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One listing in a mall.
		/// </summary>
		public MallItemResp() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NoticeInfoProto")]
	public partial class NoticeInfoProto : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One notice.
		/// </summary>
		public NoticeInfoProto() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OneBLInfo")]
	public partial class OneBLInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The battle-entry data of one level.
		/// </summary>
		public OneBLInfo() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SimpleOneBLInfo")]
	public partial class SimpleOneBLInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The short form of OneBLInfo in the list of all levels.
		/// </summary>
		public SimpleOneBLInfo() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BossPartInfo")]
	public partial class BossPartInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One part of the world boss (a WorldBossPart number): its health now and its attributes by
		/// AttributeEnum index.
		/// </summary>
		public BossPartInfo() {}

		/// <summary>
		/// part and health are required varints, so a part at 0 health still carries the health
		/// field instead of leaving it out.
		/// </summary>
		private int _part;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"part", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int part
		{
			get { return _part; }
			set { _part = value; }
		}
		private int _health;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"health", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int health
		{
			get { return _health; }
			set { _health = value; }
		}
		/// <summary>
		/// attribs is a repeated float list with FixedSize, so each value costs 4 bytes. Without
		/// IsPacked, every element also gets its own one-byte tag, so 10 attributes take 10 × 5 =
		/// 50 bytes. The list position is the AttributeEnum index, so entries must stay in that
		/// order with none skipped.
		/// </summary>
		private readonly global::System.Collections.Generic.List<float> _attribs = new global::System.Collections.Generic.List<float>();
		[global::ProtoBuf.ProtoMember(3, Name=@"attribs", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public global::System.Collections.Generic.List<float> attribs
		{
			get { return _attribs; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DamageRankInfo")]
	public partial class DamageRankInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One line of the world-boss damage ranking.
		/// </summary>
		public DamageRankInfo() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Arbit")]
	public partial class Arbit : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One arbitration result with its parameters, as the chain entries carry them.
		/// </summary>
		public Arbit() {}
		
		/// <summary>
		/// result is a required varint and is written even when it is 0.
		/// </summary>
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// abParams is repeated tag 2 and is filled in place by protobuf-net. Its entries arrive in
		/// the order sent, and an Arbit with no parameters decodes to an empty list, not null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ABParam> _abParams = new global::System.Collections.Generic.List<ABParam>();
		[global::ProtoBuf.ProtoMember(2, Name=@"abParams", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ABParam> abParams
		{
			get { return _abParams; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
