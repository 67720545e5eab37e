/*
 * Loads the refine-cost XML into a static map keyed by a 1-based row counter, then finds rows by
 * equipment id and refine level. Because the key is only a row number, both lookups walk every
 * entry rather than indexing.
 */
using System.Xml;
using System.Collections.Generic;
using UnityEngine;

class AdvancedEquipRefineCostTable {

    public AdvancedEquipRefineCostTable() {
    }

    private static Dictionary<int, AdvancedEquipRefineCost> advancedEquipRefineCostTable = new Dictionary<int, AdvancedEquipRefineCost>();

    public static void load()
    {
        XmlDocument doc = XmlLoad.resourceXmlLoad("config/Common/refineconsume");
        XmlNode root = doc.GetElementsByTagName("root")[0];

        // Starts at 1 and rises once per element row, so keys follow file order; non-element nodes
        // do not use up a number.
        int count = 1;
        foreach (XmlNode node in root.ChildNodes)
        {
            XmlElement ele = node as XmlElement;
            if (ele == null)
                continue;

            int advancedEquipId = XmlLoad.convertInt(ele.GetAttribute("id"));
            int refineLv = XmlLoad.convertInt(ele.GetAttribute("level"));
            int teanmLvLimit = XmlLoad.convertInt(ele.GetAttribute("Lvlimit"));
            int cost = XmlLoad.convertInt(ele.GetAttribute("cost"));
            int costItem1Id = XmlLoad.convertInt(ele.GetAttribute("prop0"));
            int costItem1Num = XmlLoad.convertInt(ele.GetAttribute("num0"));
            int costItem2Id = XmlLoad.convertInt(ele.GetAttribute("prop1"));
            int costItem2Num = XmlLoad.convertInt(ele.GetAttribute("num1"));

            Log.trace("AdvancedEquipCostTable", "\n advancedEquipId: " + advancedEquipId + ", refineLv: " + refineLv + ", cost: " + cost + ", costItem1Id: " + costItem1Id
                + ", costItem1Num: " + costItem1Num + ", costItem2Id: " + costItem2Id + ", costItem2Num: " + costItem2Num );

            AdvancedEquipRefineCost item = new AdvancedEquipRefineCost();
            item.id = count;
            item.advancedEquipId = advancedEquipId;
            item.refineLv = refineLv;
            item.teanmLvLimit = teanmLvLimit;
            item.cost = cost;
            item.costItem1Id = costItem1Id;
            item.costItem1Num = costItem1Num;
            item.costItem2Id = costItem2Id;
            item.costItem2Num = costItem2Num;

            // The counter restarts at 1 on each call, so a second load hits an existing key and
            // Dictionary.Add throws.
            advancedEquipRefineCostTable.Add(count, item);
            count++;
        }//end foreach
    }

    /// <summary>
    /// Returns the first row, in insertion order, matching both id and level, or null when none
    /// matches; later rows with the same pair are never reached.
    /// </summary>
    public static AdvancedEquipRefineCost getEquipRefine(int advancedEquipId, int refineLv)
    {
        AdvancedEquipRefineCost equipCost;
        foreach (KeyValuePair<int, AdvancedEquipRefineCost> pair in advancedEquipRefineCostTable)
        {
            equipCost = pair.Value;
            if (equipCost.advancedEquipId == advancedEquipId && equipCost.refineLv == refineLv) { return equipCost; }
        }
        return null;
    }

    /// <summary>
    /// Highest refine level listed for the equipment; 0 when it has no rows, so 0 also stands for
    /// an unknown id.
    /// </summary>
    public static int getEquipRefineLvMax(int advancedEquipId)
    {
        int max = 0;
        foreach (KeyValuePair<int, AdvancedEquipRefineCost> pair in advancedEquipRefineCostTable)
        {
            if (pair.Value.advancedEquipId == advancedEquipId)
            {
                max = Mathf.Max(max, pair.Value.refineLv);
            }
        }
        return max;
    }
}//end class
