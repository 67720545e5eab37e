/*
 * Defines protobuf-net message contracts for server replies about shops and level battles. Each
 * class only holds data: scalar properties wrap private fields, and repeated fields are get-only
 * lists created with the object, so deserialization adds elements to the existing list instead of
 * assigning a new one. Each class implements IExtensible and keeps fields it does not declare in a
 * lazily created extension object, so they are not lost on a round trip. GetAllMallItemResp nests
 * a list of GetMallItemResp, one entry for each shop.
 */
namespace Protocol
{
    /// <summary>
    /// Reply for one shop. Tags 1 to 5 are required ints, so protobuf-net writes them even when
    /// they are zero, and tag 6 carries the repeated item list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMallItemResp")]  // 获取商城的商品
	public class GetMallItemResp : global::ProtoBuf.IExtensible
	{
		private int _mallType;         // 商城类型
		private int _flushCount;         // 免费刷新次数
		private int _flushCountMax;         // 最大刷新次数
		private int _flushPrice;         // 刷新价格
		private int _remainTime;         // 剩余刷新时间
		/// <summary>
		/// There is no setter, so protobuf-net appends decoded items to this instance. A message
		/// with no tag 6 entries leaves it empty, never null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MallItemResp> _mallItem = new global::System.Collections.Generic.List<MallItemResp>();
        
        /// <summary>
        /// Holds wire fields that this contract does not declare. It stays null until
        /// GetExtensionObject is called with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through the IExtensible interface. The
        /// field is passed by ref so that Extensible.GetExtensionObject can store a newly created
        /// extension in it.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }


        /// <summary>
        /// TwosComplement writes the int as a plain varint: 5 takes one byte, while any negative
        /// value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mallType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int mallType
		{
			get { return _mallType; }
			set { _mallType = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"flushCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int flushCount
		{
			get { return _flushCount; }
			set { _flushCount = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"flushCountMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int flushCountMax
		{
			get { return _flushCountMax; }
			set { _flushCountMax = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"flushPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int flushPrice
		{
			get { return _flushPrice; }
			set { _flushPrice = value; }
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int remainTime
		{
			get { return _remainTime; }
			set { _remainTime = value; }
		}
		/// <summary>
		/// Default format for a message element type writes each item as its own length-delimited
		/// nested message under tag 6.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, Name=@"mallItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MallItemResp> mallItem
		{
			get { return _mallItem; }
		}
	}


    /// <summary>
    /// Bundles the state of several shops in one reply. Each list element is a complete
    /// GetMallItemResp with its own tags 1 to 6.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAllMallItemResp")]  // 获取所有商城的商品
	public class GetAllMallItemResp : global::ProtoBuf.IExtensible
	{
		private readonly global::System.Collections.Generic.List<GetMallItemResp> _mallDatas = new global::System.Collections.Generic.List<GetMallItemResp>();
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
		[global::ProtoBuf.ProtoMember(1, Name=@"mallDatas", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GetMallItemResp> mallDatas
		{
			get { return _mallDatas; }
		}
	}

    /// <summary>
    /// The backing field name and the wire name blInfoList differ. Only tag 1 is encoded, so
    /// renaming either does not change the bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAllLevelBattleDataResp")]
	public class GetAllLevelBattleDataResp : global::ProtoBuf.IExtensible
	{
		private readonly global::System.Collections.Generic.List<SimpleOneBLInfo> _SimpleOneBLInfo = new global::System.Collections.Generic.List<SimpleOneBLInfo>();
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoMember(1, Name=@"blInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SimpleOneBLInfo> blInfoList
		{
			get { return _SimpleOneBLInfo; }
		}
	}


    /// <summary>
    /// Reply to a purchase: the shop type, a list of costs and the single item received.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyMallItemResp")]  // 购买商品回复
	public class BuyMallItemResp : global::ProtoBuf.IExtensible
	{
		private int _mallType;         // 商城类型
		/// <summary>
		/// The repeated costs under tag 2. Zero entries decode to an empty list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ItemCostProto> _itemCost = new global::System.Collections.Generic.List<ItemCostProto>();
		/// <summary>
		/// This is the only member of this class that is a nested message and not a list. It starts
		/// null until it is set or decoded.
		/// </summary>
		private BattleLootProto _itemBuy;
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }


        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mallType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int mallType
		{
			get { return _mallType; }
			set { _mallType = value; }
		}
		[global::ProtoBuf.ProtoMember(2, Name=@"itemCost", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ItemCostProto> itemCost
		{
			get { return _itemCost; }
		}

		/// <summary>
		/// Required tag 3, written as a length-delimited nested message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"itemBuy", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public BattleLootProto itemBuy
		{
			get { return _itemBuy; }
			set { _itemBuy = value; }
		}
	}


    /// <summary>
    /// Carries nearly the same data as GetMallItemResp but has no flushCountMax and uses different
    /// tags: flushPrice is 3, not 4, and mallItem is 5, not 6. Bytes of one type therefore cannot
    /// be read as the other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FlushMallItemResp")]  // 刷新商城
	public class FlushMallItemResp : global::ProtoBuf.IExtensible
	{
		private int _mallType;         // 商城类型
		/// <summary>
		/// Unlike the field with the same name in GetMallItemResp, the comment here describes this
		/// as the remaining manual refresh count.
		/// </summary>
		private int _flushCount;         // 剩余手动刷新次数
		private readonly global::System.Collections.Generic.List<MallItemResp> _mallItem = new global::System.Collections.Generic.List<MallItemResp>();
		private int _flushPrice;
        private int _remainTime;
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }


        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mallType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int mallType
		{
			get { return _mallType; }
			set { _mallType = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"flushCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int flushCount
		{
			get { return _flushCount; }
			set { _flushCount = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"flushPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int flushPrice
		{
			get { return _flushPrice; }
			set { _flushPrice = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int remainTime
		{
			get { return _remainTime; }
			set { _remainTime = value; }
		}

		/// <summary>
		/// The tag differs from the mallItem tag in GetMallItemResp, so handlers must parse with
		/// the matching type.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name=@"mallItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MallItemResp> mallItem
		{
			get { return _mallItem; }
		}
	}


    /// <summary>
	/// 返回单个关卡战局词条数据
	/// </summary>    
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetLevelBattleDataResp")]
	public class GetLevelBattleDataResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Encoded under tag 1 as a varint of 0 or 1.
		/// </summary>
		private bool _isholded;
		private OneBLInfo _oneBLInfo;
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }


        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"isholded", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public bool isholded
		{
			get { return _isholded; }
			set { _isholded = value; }
		}

		/// <summary>
		/// Together with IsRequired set to false, a null value is left out of the output. When tag
		/// 2 is absent, the property stays null after reading, so readers must check it before use.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(null)]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"oneBLInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public OneBLInfo oneBLInfo
		{
			get { return _oneBLInfo; }
			set { _oneBLInfo = value; }
		}
	}


    /// <summary>
    /// Reply to a trial fight in a level battle. Tags are not in declaration order: versusTeamHeros
    /// is tag 7 although it is declared second, and the tag, not the position in the class,
    /// identifies each field on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LevelBattleTryFightResp")]
	public class LevelBattleTryFightResp : global::ProtoBuf.IExtensible
	{
        private bool _hold;
        /// <summary>
        /// Both lists are readonly and created here, so they are never null, even when the reply
        /// carries no entries for them.
        /// </summary>
        private readonly System.Collections.Generic.List<HeroDetailDataProto> _versusTeamHeros = new System.Collections.Generic.List<HeroDetailDataProto>();
        private int _stamina;
        private int _leftTime;
        /// <summary>
        /// These three strings use Default format, which writes them as length-delimited UTF-8
        /// under tags 4, 5 and 6.
        /// </summary>
        private string _roomId;
        private string _holderId;
        private string _holderNick;
        private readonly System.Collections.Generic.List<int> _combineHeros = new System.Collections.Generic.List<int>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }


        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public bool hold
        {
            get { return _hold; }
            set { _hold = value; }
        }
        /// <summary>
        /// Each hero is written as a nested message under tag 7 and appended to the existing list
        /// on reading.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"versusTeamHeros", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<HeroDetailDataProto> versusTeamHeros
        {
            get { return _versusTeamHeros; }
        }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stamina
        {
            get { return _stamina; }
            set { _stamina = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"leftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int leftTime
        {
            get { return _leftTime; }
            set { _leftTime = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"roomId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string roomId
        {
            get { return _roomId; }
            set { _roomId = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"holderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string holderId
        {
            get { return _holderId; }
            set { _holderId = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"holderNick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string holderNick
        {
            get { return _holderNick; }
            set { _holderNick = value; }
        }

        /// <summary>
        /// IsPacked is not set, so each int is written with its own tag 8 key instead of as a
        /// single packed block. Three ids produce three separate fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"combineHeros", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> combineHeros
        {
            get { return _combineHeros; }
        }
	}
}
