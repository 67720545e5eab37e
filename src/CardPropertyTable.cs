/*
 * Loads card property rows into a static map from card id to its rows, each row giving one
 * attribute bonus, and returns the row for a given id and level. Rows are parsed by
 * CardPropertyConfig.readXML, which reads only the first function slot.
 */
using System.Collections.Generic;
using System.Xml;

public class CardPropertyTable
{
    public CardPropertyTable()
    {}

    /// <summary>
    /// Each id maps to all of its rows in file order; levels are not checked for uniqueness.
    /// </summary>
    private static Dictionary<int, List<CardPropertyConfig>> cardInfoTable = new Dictionary<int, List<CardPropertyConfig>>();

    public static void addItem(CardPropertyConfig item)
    {
        if( ! cardInfoTable.ContainsKey(item.Id))
        {
            List<CardPropertyConfig> cardInfoList = new List<CardPropertyConfig>();
            cardInfoList.Add(item);
            cardInfoTable.Add(item.Id, cardInfoList);
        }else {
            List<CardPropertyConfig> cardInfoList;
            cardInfoTable.TryGetValue(item.Id, out cardInfoList);
            cardInfoList.Add(item);
        }
    }

    public static void load()
    {
        XmlDocument doc = XmlLoad.resourceXmlLoad("config/Common/cardProperty");
        XmlNode root = doc.GetElementsByTagName("root")[0];

        foreach(XmlNode node in root)
        {
            CardPropertyConfig item = CardPropertyConfig.readXML(node);
            if(item != null)
            {
                addItem(item);
			}
		}
	}

    /// <summary>
    /// Linear scan of that id's list; the first row with a matching level wins, and an unknown id
    /// or level gives null.
    /// </summary>
    public static CardPropertyConfig getItemByIdAndLevel(int itemId, int level)
    {
        List<CardPropertyConfig> itemList;
        if(cardInfoTable.TryGetValue(itemId, out itemList))
        {
            foreach (CardPropertyConfig item in itemList)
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
}

public class CardPropertyConfig
{
    public int Id { get; set; }
    public int Level { get; set; }

    /// <summary>
    /// func, atrribution and value come from attributes f0, x0 and y0 of the row.
    /// </summary>
    public SkillFunc func;
    public AttributeEnum atrribution;
    public float value;

    public CardPropertyConfig()
    {}

    public static CardPropertyConfig readXML(XmlNode node)
    {
        XmlElement ele = node as XmlElement;
        if (ele == null)
        {
            return null;
        }

        CardPropertyConfig item = new CardPropertyConfig();
        item.Id = XmlLoad.convertID(ele.GetAttribute("id"));
        item.Level = XmlLoad.convertID(ele.GetAttribute("level"));

        // Only "attr" and "attp" are read; any other f0, or none, still returns the row with func,
        // atrribution and value at their default values.
        string func = ele.GetAttribute("f0");
        if(func == "attr")
        {
            item.func = SkillFunc.attribution;
            item.atrribution = (AttributeEnum)XmlLoad.convertInt(ele.GetAttribute("x0"));
            item.value = XmlLoad.convertFloat(ele.GetAttribute("y0"));
        }
        else if(func == "attp")
        {
            item.func = SkillFunc.attrPercent;
            item.atrribution = (AttributeEnum)XmlLoad.convertInt(ele.GetAttribute("x0"));
            item.value = XmlLoad.convertFloat(ele.GetAttribute("y0"));
        }

        return item;
    }
}//end class
