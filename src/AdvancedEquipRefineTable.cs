/*
 * Builds the public static refine-property table by handing each child node of the root to
 * AdvancedEquipRefineConfig.readEquipRefine and storing the results under 0-based sequence keys.
 * Lookups scan all entries for a matching equipment id and refine level.
 */
using System.Xml;
using System.Collections.Generic;
using UnityEngine;

public class AdvancedEquipRefineTable
{

    public AdvancedEquipRefineTable()
    {
    }

    public static Dictionary<int, AdvancedEquipRefineConfig> equipRefineTable = new Dictionary<int, AdvancedEquipRefineConfig>();

    public static void load()
    {
        XmlDocument doc = XmlLoad.resourceXmlLoad("config/Common/refineproperty");

        XmlNode root = doc.GetElementsByTagName("root")[0];

        // Counts only nodes that parsed, so keys stay contiguous from 0 even when comments or text
        // nodes sit between rows.
        int count = 0;
        foreach(XmlNode node in root)
        {
            AdvancedEquipRefineConfig equipRefine = AdvancedEquipRefineConfig.readEquipRefine(node);
            if(equipRefine != null)
            {
                addEquipRefine(count, equipRefine);
                count++;
			}
		}
	}

    public static void addEquipRefine(int index, AdvancedEquipRefineConfig equipRefine)
    {
        Log.trace("f", "** addEquipRefine() equipRefine.id: " + equipRefine.id);
        if(equipRefine == null) { Log.error("AdvancedEquipRefineTable, addEquipRefine(), equipRefine==null"); }

        // A row repeating an existing id and level pair is logged as an error but still added
        // under its own index, so lookups keep returning the earlier one.
        foreach(KeyValuePair<int, AdvancedEquipRefineConfig> pair in AdvancedEquipRefineTable.equipRefineTable)
        {
            if(pair.Value.advancedEquipId == equipRefine.advancedEquipId && pair.Value.refineLv == equipRefine.refineLv) { Log.error("AdvancedEquipRefineTable, addEquipRefine(), combine.id is exist!" + equipRefine.id); }
		}
        AdvancedEquipRefineTable.equipRefineTable.Add(index, equipRefine);
	}

    /// <summary>
    /// Returns null when no entry has this id and level.
    /// </summary>
    public static AdvancedEquipRefineConfig getAdvancedEquipRefineConfig(int advancedEquipId, int refineLv)
    {
        AdvancedEquipRefineConfig equipRefine;
        foreach(KeyValuePair<int, AdvancedEquipRefineConfig> pair in equipRefineTable)
        {
            equipRefine = pair.Value;
            if(equipRefine.advancedEquipId == advancedEquipId && equipRefine.refineLv == refineLv) {
                return equipRefine;
            }
        }
        return null;
    }
}//end class
