/*
 * Scans the summon item XML for rows whose id is 1001 and stores their "x" attribute in
 * firstSummonItem. The value stays 1 when the file is missing or no such row exists, and the last
 * matching row wins.
 */
using System.Xml;
using UnityEngine;

public class SummonGroupTable
{
    //首次召唤物品ID
    public static int firstSummonItem = 1;
    public static void load()
    {
        XmlDocument xml = XmlLoad.resourceXmlLoad("config/Common/summonitem");
        if (xml == null)
        {
            return;
        }
        XmlNode xml_root = xml.DocumentElement;
        foreach (XmlNode node in xml_root)
        {
            XmlElement element = node as XmlElement;
            if (element == null)
            {
                continue;
            }

            int id = XmlLoad.convertInt(element.GetAttribute("id"));
            //召唤Id == 1001
            if (id == 1001)
            {
                firstSummonItem = XmlLoad.convertInt(element.GetAttribute("x"));
            }

        }
    }
}
