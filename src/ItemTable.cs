/*
 * Reads the item config into a lookup by id and a list in file order, parsing each row with
 * ItemConfig.readItem. getItemById and getItemConfigOfType only read these collections, so they
 * give null or empty results until load has run.
 */
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Every item the game knows, from config/Common/item: rows
/// id name desc icon type rare rarevalue slot level, bonuses f0..f5/x0..x5/y0..y5 (f = attr, attp
/// or attrp, x an AttributeEnum, y the value) and the strengthen attribute sx/sy.
/// </summary>
public static class ItemTable
{
    /// <summary>
    /// Neither collection is cleared, so a second load call throws on the first id already present.
    /// </summary>
    static Dictionary<int, ItemConfig> itemTable = new Dictionary<int, ItemConfig>();
    static List<ItemConfig> itemList = new List<ItemConfig>();

    public static void load()
    {
        XmlDocument doc = XmlLoad.resourceXmlLoad("config/Common/item");
        foreach (XmlNode node in doc.GetElementsByTagName("root")[0])
        {
            // Only element children are rows; text and comment nodes fail the cast and are
            // skipped.
            XmlElement ele = node as XmlElement;
            if (ele == null)
                continue;
            ItemConfig item = ItemConfig.readItem(ele);
            // Dictionary.Add throws on a repeated id, which ends loading before that row reaches
            // itemList.
            itemTable.Add(item.Id, item);
            itemList.Add(item);
        }
    }

    /// <summary>Null for an unknown id.</summary>
    public static ItemConfig getItemById(int id)
    {
        ItemConfig item;
        itemTable.TryGetValue(id, out item);
        return item;
    }

    /// <summary>The items of one type, in file order.</summary>
    public static List<ItemConfig> getItemConfigOfType(ItemType type)
    {
        // Walks the whole list and returns a new list each call, empty when no item matches.
        return itemList.FindAll(item => item.itemType == type);
    }
}

public class ItemConfig
{
    public int Id;
    public string name;
    public string discription;
    public int iconID;
    public ItemType itemType;
    public EquipmentRare itemRare;
    public int rareValue;
    public int slot;
    public int itemLevel;
    public List<ItemAddFuncAttrib> itemAttributes = new List<ItemAddFuncAttrib>();
    public ItemAddFuncAttrib strengthenAttribute = new ItemAddFuncAttrib();

    /// <summary>
    /// Both plain and advanced equipment count.
    /// </summary>
    public bool isEquipType()
    {
        return itemType == ItemType.Equipment || itemType == ItemType.AdvancedEquipment;
    }

    public static ItemConfig readItem(XmlElement ele)
    {
        ItemConfig item = new ItemConfig();
        item.Id = XmlLoad.convertID(ele.GetAttribute("id"));
        item.name = ele.GetAttribute("name");
        item.discription = ele.GetAttribute("desc");
        item.iconID = XmlLoad.convertInt(ele.GetAttribute("icon"));
        item.itemType = (ItemType)XmlLoad.convertInt(ele.GetAttribute("type"));
        item.itemRare = (EquipmentRare)XmlLoad.convertInt(ele.GetAttribute("rare"));
        item.rareValue = XmlLoad.convertInt(ele.GetAttribute("rarevalue"));
        item.slot = XmlLoad.convertInt(ele.GetAttribute("slot"));
        item.itemLevel = XmlLoad.convertInt(ele.GetAttribute("level"));
        // Six bonus slots, 0 to 5; a slot is kept only when its f attribute is one of the three
        // words, so f0 "attr", f1 empty and f2 "attp" give two entries, in slot order.
        for (int i = 0; i < 6; i++)
        {
            ItemAddFuncAttrib attrib = new ItemAddFuncAttrib();
            switch (ele.GetAttribute("f" + i))
            {
                case "attr":
                    attrib.func = SkillFunc.attribution;
                    break;
                case "attp":
                    attrib.func = SkillFunc.attrPercent;
                    break;
                case "attrp":
                    attrib.func = SkillFunc.attributionPercent;
                    break;
                default:
                    // Inside the switch, continue moves on to the next slot without adding a
                    // bonus.
                    continue;
            }
            attrib.atrribution = (AttributeEnum)XmlLoad.convertInt(ele.GetAttribute("x" + i));
            attrib.value = XmlLoad.convertFloat(ele.GetAttribute("y" + i));
            item.itemAttributes.Add(attrib);
        }
        // The strengthen attribute is always filled from sx/sy, whether or not the row has them.
        item.strengthenAttribute.atrribution = (AttributeEnum)XmlLoad.convertInt(ele.GetAttribute("sx"));
        item.strengthenAttribute.value = XmlLoad.convertFloat(ele.GetAttribute("sy"));
        return item;
    }
}
