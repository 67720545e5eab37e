/*
 * Loads card consume rows into a static map from card id to all its rows, then picks one row by id
 * and level. Each row is parsed by CardConsumeConfig.readXML, which also splits up to four
 * comma-separated item costs per row.
 */
using System;
using System.Collections.Generic;
using System.Xml;

public class CardConsumeTable
{
    public CardConsumeTable()
    {}

    /// <summary>
    /// Each id maps to every row sharing that id, kept in file order.
    /// </summary>
    private static Dictionary<int, List<CardConsumeConfig>> cardConsumeTable = new Dictionary<int, List<CardConsumeConfig>>();

    /// <summary>
    /// Creates the list on the first row for an id and appends to it afterwards; two rows with the
    /// same id and level are both kept.
    /// </summary>
    public static void addItem(CardConsumeConfig item)
    {
        if( ! cardConsumeTable.ContainsKey(item.Id))
        {
            List<CardConsumeConfig> cardList = new List<CardConsumeConfig>();
            cardList.Add(item);
            cardConsumeTable.Add(item.Id, cardList);
        }else {
            List<CardConsumeConfig> cardList;
            cardConsumeTable.TryGetValue(item.Id, out cardList);
            cardList.Add(item);
        }
    }

    public static void load()
    {
        XmlDocument doc = XmlLoad.resourceXmlLoad("config/Common/cardConsume");
        XmlNode root = doc.GetElementsByTagName("root")[0];

        foreach(XmlNode node in root)
        {
            CardConsumeConfig item = CardConsumeConfig.readXML(node);
            if(item != null)
            {
                addItem(item);
			}
		}
	}

    /// <summary>
    /// Returns the first row in file order with this level, or null when the id is unknown or has
    /// no such level.
    /// </summary>
    public static CardConsumeConfig getItemByIdAndLevel(int id, int level)
    {
        List<CardConsumeConfig> itemList;
        if(cardConsumeTable.TryGetValue(id, out itemList))
        {
            foreach (CardConsumeConfig item in itemList)
            {
                if (item.Level == level)
                {
                    return item;
                }
            }
            return null;
        }
        return null;
    }
    
    public static List<CardConsumeConfig> getCostPropsLists(int id)
    {
        return null;
    }

}

public class CardConsumeConfig
{
    public int Id { get; set; }
    public int Level { get; set; }
    public int Lvlimit { get; set; }
    public int cost { get; set; }
    public int recycle { get; set; }

    public const int costItemListCount = 4;

    public List<TaskAward> costItemList = new List<TaskAward>();

    public CardConsumeConfig()
    {}

    public static CardConsumeConfig readXML(XmlNode node)
    {
        XmlElement ele = node as XmlElement;
        if (ele == null)
        {
            return null;
        }

        CardConsumeConfig item = new CardConsumeConfig();
        // All five scalar fields go through convertID, unlike the cost item parts, which use
        // convertInt.
        item.Id = XmlLoad.convertID(ele.GetAttribute("id"));
        item.Level = XmlLoad.convertID(ele.GetAttribute("level"));
        item.Lvlimit = XmlLoad.convertID(ele.GetAttribute("Lvlimit"));
        item.cost = XmlLoad.convertID(ele.GetAttribute("cost"));
        item.recycle = XmlLoad.convertID(ele.GetAttribute("recycle"));
        string attributeTypeName;
        string costItemStr;
        for(int i = 0; i < costItemListCount; i++)
        {
            attributeTypeName = "costItem" + i;
            costItemStr = ele.GetAttribute(attributeTypeName);
            // Empty or missing attributes are skipped, so costItem2 can be set while costItem1 is
            // blank; the list holds only present entries, in attribute order.
            if( ! string.IsNullOrEmpty(costItemStr))
            {
                // Expects "type,itemId,count", e.g. "1,2003,5" gives type 1, itemId 2003, count 5;
                // fewer than three parts throws IndexOutOfRangeException and extra parts are
                // ignored.
                string[] costItemArr = costItemStr.Split(',');
                TaskAward taskAward = new TaskAward();
                taskAward.type = XmlLoad.convertInt(costItemArr[0]);
                taskAward.itemId = XmlLoad.convertInt(costItemArr[1]);
                taskAward.count = XmlLoad.convertInt(costItemArr[2]);
                item.costItemList.Add(taskAward);
            }
        }
        return item;
    }
}//end class
