/*
 * Reads every "kv" element in the system XML into a static string dictionary. value returns the
 * stored string or null, and each named property is a fixed-key shortcut over it. load must run
 * first, or every lookup returns null.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// 系统配置表
/// </summary>
public class SysConfig
{
    /// <summary>
    /// 加载
    /// </summary>
    public static void load() {
        XmlDocument xml = XmlLoad.resourceXmlLoad("config/Common/system");
        // GetElementsByTagName matches "kv" elements at any depth, not only direct children of the
        // root.
        XmlNodeList xml_root = xml.GetElementsByTagName("kv");
        foreach (XmlNode node in xml_root)
        {
            XmlElement element = node as XmlElement;
            if (element == null)
            {
                continue;
            }
            string key = element.GetAttribute("key");
            string value = element.GetAttribute("value");
            if(key != null && value != null){
                // A repeated key makes Dictionary.Add throw, which ends the load part-way with the
                // earlier pairs already stored.
                kvPairs.Add(key, value);
            }
        }

    }

    /// <summary>
    /// 键值对
    /// </summary>
    private static Dictionary<string, string> kvPairs = new Dictionary<string, string>();

    //get
    public static string value(string key)
    {
        string value = null;
        if (kvPairs.TryGetValue(key, out value))
        {
            return value;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// These properties return the stored text as is. No parsing or default is applied, so an
    /// absent key gives null to the caller.
    /// </summary>
    public static string Version {
        get {
            return value("version");
        }
    }
    public static string NewbieGuide {
        get {
            return value("newbie");
        }
    }
    public static string NewbieGuideUI {
        get {
            return value("newbieUI");
        }
    }
    public static string LoginWithSDK {
        get {
            return value("LoginWithSDK");
        }
    }
    public static string Recharge {
        get {
            return value("recharge");
        }
    }
    public static string FrameLimit {
        get {
            return value("framelimit");
        }
    }
    public static string currentSdkPlatform {
        get {
            return value("currentSdkPlatform");
        }
    }

    public static string isUseTalkingData {
        get {
            return value("isUseTalkingData");
        }
    }

    public static string isUseJPUSH {
        get {
            return value("isUseJPUSH");
        }
    }
}
