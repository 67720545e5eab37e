/*
 * Holds every recycling rule in a static dictionary and finds the rule matching a type, object
 * type, rarity kind and rarity value. load reads the root element's children in order and keys
 * each parsed rule by its position among the accepted ones, so keys run 0, 1, 2 and skipped
 * non-element nodes leave no gaps. Because indices restart at 0 and Dictionary.Add throws on an
 * existing key, load can run only once per table.
 */
using System.Collections.Generic;
using System.Xml;


public class RecyclingTable
{
	public static Dictionary<int, RecyclingConfig> recyclingTable = new Dictionary<int, RecyclingConfig>();

	public static void load()
	{
		XmlDocument xmlDoc = XmlLoad.resourceXmlLoad("config/Common/recovery");
		XmlNode root = xmlDoc.GetElementsByTagName("root")[0];
		int index = 0;
		foreach(XmlNode node in root)
		{
			RecyclingConfig recycling = RecyclingConfig.readRecycling(node);
			if(null != recycling)
			{
				addRecycling(index, recycling);
				++index;
			}
		}
	}
	
	public static void addRecycling(int index, RecyclingConfig recycling)
	{
        Log.trace("f", "** addRecycling() recycling.id: " + recycling.id);
        if( null == recycling ) Log.error("f, addRecycling(), recycling==null");
		
		// A rule with the same four matching fields as an existing one only logs an error and is
		// still added; getRecyclingConfig then returns just one of them.
		foreach( var one in recyclingTable )
		{
			if(    one.Value.type == recycling.type 
				&& one.Value.objType == recycling.objType 
				&& one.Value.objRare == recycling.objRare 
				&& one.Value.objRareValue == recycling.objRareValue )
			{
				Log.error("AdvancedEquipRefineTable, addEquipRefine(), is exist!  type="+recycling.type+" objType="+recycling.objType+" objRare="+recycling.objRare+" objRareValue="+recycling.objRareValue);
			}
		}
		
		recyclingTable.Add(index, recycling);
	}
	
	 /// <summary>
    /// 得到RecyclingConfig 数据
    /// </summary>
    /// <returns>返回RecyclingConfig</returns>
    public static RecyclingConfig getRecyclingConfig(RecyclingType type, RecyclingObjType objType, RecyclingObjRare objRare, int objRareValue)
    {
		foreach( var pair in recyclingTable )
		{
			RecyclingConfig recycling = pair.Value;
			if( recycling.type == type && recycling.objType == objType && recycling.objRare == objRare && recycling.objRareValue == objRareValue)
			{
				return recycling;
			}
		}
        return null;
    }
	
}
