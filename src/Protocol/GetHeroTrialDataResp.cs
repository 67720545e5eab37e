/*
 * Answers a hero-trial data request as a protobuf message. It has six required ints: result, fight
 * and max counts, refresh currency, refresh cost and stamina cost. It also has two repeated lists,
 * ItemCostProto entries in thisCost and HeroTrialProto entries in levelData. The scalars are
 * written on every send, even at zero, while each list writes one element per entry and nothing
 * when empty.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace Protocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetHeroTrialDataResp")]
	public partial class GetHeroTrialDataResp : global::ProtoBuf.IExtensible
	{
		public GetHeroTrialDataResp() {}
		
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
		/// <summary>
		/// refreshCurrency and refreshCost are separate required ints at tags 4 and 5. Nothing here
		/// ties one to the other, so any relation between them lies with the code that reads them.
		/// </summary>
		private int _refreshCurrency;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"refreshCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int refreshCurrency
		{
			get { return _refreshCurrency; }
			set { _refreshCurrency = value; }
		}
		private int _refreshCost;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"refreshCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int refreshCost
		{
			get { return _refreshCost; }
			set { _refreshCost = value; }
		}
		private int _costStamina;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"costStamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int costStamina
		{
			get { return _costStamina; }
			set { _costStamina = value; }
		}
		/// <summary>
		/// Get-only and initialised, so the list is never null; the deserializer adds decoded
		/// ItemCostProto items to it in wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Protocol.ItemCostProto> _thisCost = new global::System.Collections.Generic.List<Protocol.ItemCostProto>();
		[global::ProtoBuf.ProtoMember(7, Name=@"thisCost", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Protocol.ItemCostProto> thisCost
		{
			get { return _thisCost; }
		}
		
		/// <summary>
		/// Same pattern as thisCost, at tag 8. The two lists are independent, and their lengths
		/// need not match.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Protocol.HeroTrialProto> _levelData = new global::System.Collections.Generic.List<Protocol.HeroTrialProto>();
		[global::ProtoBuf.ProtoMember(8, Name=@"levelData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Protocol.HeroTrialProto> levelData
		{
			get { return _levelData; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
