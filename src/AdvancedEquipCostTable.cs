/*
 * Loads the strengthen-cost XML into a static map keyed by level, then answers per-level and
 * cumulative experience costs for a given rarity tier. The cumulative query calls the per-level
 * query for every level from 0 up, so both depend on load having run first.
 */
using System.Xml;
using System.Collections.Generic;

class AdvancedEquipCostTable {

    public AdvancedEquipCostTable() {
    }

    /// <summary>
    /// Keyed by the row's level attribute; Dictionary.Add throws on a repeated level, so levels
    /// must be unique in the file and load may run only once.
    /// </summary>
    private static Dictionary<int, AdvancedEquipCost> advancedEquipCostTable = new Dictionary<int, AdvancedEquipCost>();

    public static void load()
    {
        XmlDocument doc = XmlLoad.resourceXmlLoad("config/Common/strengthenconnsume");
        XmlNode root = doc.GetElementsByTagName("root")[0];

        foreach (XmlNode node in root.ChildNodes)
        {
            XmlElement ele = node as XmlElement;
            if (ele == null)
                continue;

            int level = XmlLoad.convertInt(ele.GetAttribute("level"));
            int costExp_blue = XmlLoad.convertInt(ele.GetAttribute("exp_blue"));
            int costExp_purple = XmlLoad.convertInt(ele.GetAttribute("exp_purple"));
            int costExp_orange = XmlLoad.convertInt(ele.GetAttribute("exp_orange"));

            Log.trace("AdvancedEquipCostTable", "\n level: " + level + ", costExp_blue: " + costExp_blue + ", costExp_purple: " + costExp_purple
                + ", costExp_orange: " + costExp_orange );

            AdvancedEquipCost item = new AdvancedEquipCost(level, costExp_blue, costExp_purple, costExp_orange);
            advancedEquipCostTable.Add(level, item);
        }//end foreach
    }

    /// <summary>
    /// Returns 0 for rarities ordered below Blue, for a level with no row, and for any rarity other
    /// than the three tiers.
    /// </summary>
    public static int getExpCostOfAdvancedEquipLevelUp(int level, EquipmentRare equipEvolve)
    {
        if (equipEvolve < EquipmentRare.Blue)    //没有出现进化
            return 0;

        AdvancedEquipCost advancedEquipCost = null;
        if ( ! advancedEquipCostTable.TryGetValue(level, out advancedEquipCost))
            return 0;
        
        switch (equipEvolve)
        {
            case EquipmentRare.Blue:
                return advancedEquipCost.costExp_blue;
            case EquipmentRare.Purple:
                return advancedEquipCost.costExp_purple;
            case EquipmentRare.Orange:
                return advancedEquipCost.costExp_orange;
            default:
                return 0;
        }
    }

    //从以上等级，升到当前等级所需的累积经验
    public static int getTotalExpCostOfAdvancedEquipLevelUp(int level, EquipmentRare equipEvolve)
    {
        if (equipEvolve < EquipmentRare.Blue)    //没有出现进化
            return 0;

        int total = 0;
        // Inclusive of level itself: for level 2 and Blue the total is the blue cost of rows 0, 1
        // and 2, and any missing row adds 0.
        for (int i = 0; i <= level; ++i)
        {
            total += getExpCostOfAdvancedEquipLevelUp(i, equipEvolve);
        }
        return total;
    }

    public static int getAdvancedEquipLevelUpMax()
    {
        // Counts the loaded rows; it does not read the level values themselves.
        return advancedEquipCostTable.Count;
    }


}//end class
