/*
 * Describes one entry of GetPVEHelperResp's helpers list as a protobuf message with eight required
 * fields. These are a player level and name, four hero values (job id, evolve, star, level), a
 * gold cost and a friendship reward. Each is written on every send, zero values included, and read
 * back through its setter.
 */
using System;
using ProtoBuf;
namespace Protocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HelperInfoProto")]
	public partial class HelperInfoProto : global::ProtoBuf.IExtensible
	{
		public HelperInfoProto() {}
		
		private int _playerLevel;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int playerLevel
		{
			get { return _playerLevel; }
			set { _playerLevel = value; }
		}
		/// <summary>
		/// playerName is a length-delimited UTF-8 string at tag 2, the only field here that is not
		/// an int.
		/// </summary>
		private string _playerName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"playerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string playerName
		{
			get { return _playerName; }
			set { _playerName = value; }
		}
		private int _heroJobId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"heroJobId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int heroJobId
		{
			get { return _heroJobId; }
			set { _heroJobId = value; }
		}
		private int _heroEvolve;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"heroEvolve", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int heroEvolve
		{
			get { return _heroEvolve; }
			set { _heroEvolve = value; }
		}
		private int _heroStar;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"heroStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int heroStar
		{
			get { return _heroStar; }
			set { _heroStar = value; }
		}
		private int _heroLevel;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"heroLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int heroLevel
		{
			get { return _heroLevel; }
			set { _heroLevel = value; }
		}
		/// <summary>
		/// costGold and rewardFriendship are plain varints. A negative value would be written in
		/// ten bytes, while small non-negative amounts take one or two.
		/// </summary>
		private int _costGold;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"costGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int costGold
		{
			get { return _costGold; }
			set { _costGold = value; }
		}
		private int _rewardFriendship;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"rewardFriendship", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int rewardFriendship
		{
			get { return _rewardFriendship; }
			set { _rewardFriendship = value; }
		}
		/// <summary>
		/// Stores fields with undeclared tags. It is created lazily the first time
		/// GetExtensionObject is called with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
