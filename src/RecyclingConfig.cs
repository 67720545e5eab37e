/*
 * Describes one recycling rule read from a single XML row: which kind of object and rarity it
 * applies to, the diamond cost, and what is returned to the player. readRecycling builds one
 * instance per element and logs all its fields. Clone yields an independent copy, since every
 * field is a value type or enum.
 */
using System;
using System.Xml;

public class RecyclingConfig : ICloneable
{
	public int id;
	public RecyclingType type; // 资源回收类型
	public RecyclingObjType objType; // 资源回收物品类型
	public RecyclingObjRare objRare; // 资源回收稀有度类型
	public int objRareValue; // 资源回收稀有度值， 如装备品质等级
	public int diamondCost; // 消耗钻石
	public float para;      //返还给玩家的倍率
	public int returnItemId; // 返还的物品类型
	public int returnItemNum; //返还物品的数量
    public int returnCurrencyId; // 返还的资源id
    public int returnCurrencyNum; // 返还的资源数量

	public object Clone()
	{
		return this.MemberwiseClone();
	}

	/// <summary>
	/// Returns null for a node that is not an element, such as a comment or text node, which lets
	/// RecyclingTable.load skip it without counting it.
	/// </summary>
	public static RecyclingConfig readRecycling(XmlNode node)
    {
        XmlElement element = node as XmlElement;
		if(null == element)
		{
            return null;
		}
		
		RecyclingConfig recycling = new RecyclingConfig();
		// The id comes from the recoveryid attribute through convertID rather than convertInt; the
		// table keys entries by load position, not by this id.
		recycling.id = XmlLoad.convertID(element.GetAttribute("recoveryid"));
		recycling.type = (RecyclingType)XmlLoad.convertInt(element.GetAttribute("type"));
		recycling.objType = (RecyclingObjType)XmlLoad.convertInt(element.GetAttribute("objType"));
		recycling.objRare = (RecyclingObjRare)XmlLoad.convertInt(element.GetAttribute("rare"));
		recycling.objRareValue = XmlLoad.convertInt(element.GetAttribute("rareValue"));
		recycling.diamondCost = XmlLoad.convertInt(element.GetAttribute("diamond"));
		recycling.para = XmlLoad.convertFloat(element.GetAttribute("Preturn"));
		recycling.returnItemId = XmlLoad.convertInt(element.GetAttribute("propid"));
		recycling.returnItemNum = XmlLoad.convertInt(element.GetAttribute("Pnum"));
        recycling.returnCurrencyId = XmlLoad.convertInt(element.GetAttribute("returnCurrencyId"));
        recycling.returnCurrencyNum = XmlLoad.convertInt(element.GetAttribute("returnCurrencyNum"));
        Log.trace("f", "**readRecycling: id:" + recycling.id 
		  + ",type:" + recycling.type
		  + ",objType:" + recycling.objType
		  + ",objRare:" + recycling.objRare
		  + ",objRareValue:" + recycling.objRareValue
		  + ",diamondCost:" + recycling.diamondCost
		  + ",para:" + recycling.para
		  + ",returnItemId:" + recycling.returnItemId
		  + ",returnItemNum:" + recycling.returnItemNum
		  + ",returnCurrencyId:" + recycling.returnCurrencyId
		  + ",returnCurrencyNum:" + recycling.returnCurrencyNum
		  );
		
		return recycling;
    }
}
