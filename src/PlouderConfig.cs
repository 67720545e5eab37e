/*
 * Loads the rows of config/Common/plunder into a static list of AdvancedEquip entries and answers
 * lookups over it, either by an entry's id or by one of the piece ids it lists. load must run
 * before either lookup. It appends without clearing, so a second call adds a second copy of each
 * row, and both lookups return the first match in file order.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Xml;



public class PlouderConfig
{

    public static List<AdvancedEquip> AdEquipList = new List<AdvancedEquip>();

    public static void load()
    {
        XmlDocument xmlDoc = XmlLoad.resourceXmlLoad("config/Common/plunder");

        XmlNodeList xmlList = xmlDoc.GetElementsByTagName("row");
        foreach (XmlNode xe in xmlList)
        {
            XmlElement element = xe as XmlElement;
            if (element == null)
            {
                continue;
            }
            AdvancedEquip adEquip = new AdvancedEquip();
            adEquip.id = XmlLoad.convertInt(element.GetAttribute("id"));
            adEquip.rare = XmlLoad.convertInt(element.GetAttribute("rare"));


            // pieceid is a comma-separated list, e.g. "301,302" gives shards [301, 302]; an empty
            // or missing attribute leaves AdEquipmentShard unassigned here.
            string pieceidStr = element.GetAttribute("pieceid");
            if (!string.IsNullOrEmpty(pieceidStr))
            {
                string[] pieceIds = pieceidStr.Split(',');
                adEquip.AdEquipmentShard = new List<int>();
                for (int j = 0; j < pieceIds.Length; j++)
                {
                    adEquip.AdEquipmentShard.Add(XmlLoad.convertInt(pieceIds[j]));
                }
            }


            AdEquipList.Add(adEquip);
        }
    }

    /// <summary>
    /// Scans every entry and every piece id in turn and returns the first entry whose list holds
    /// Id, or null if none does.
    /// </summary>
    public static AdvancedEquip getAdEquipByShard(int Id)
    {
        foreach (AdvancedEquip ae in AdEquipList)
        {
            foreach (int shardId in ae.AdEquipmentShard)
            {
                if (Id == shardId)
                { 
                    return ae;
                }
            }
        }
        return null;
    }

    public static AdvancedEquip getAdEquipById(int Id)
    {
        foreach (AdvancedEquip ae in AdEquipList)
        {
            if (Id == ae.id)
            {
                return ae;
            }
        }
        return null;
    }
}
