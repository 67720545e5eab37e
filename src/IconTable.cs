using System;
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class IconTable {
    
    static Dictionary<int, string> iconTable = new Dictionary<int, string>();
    
    /// <summary>
    /// Shared static scratch fields, so load and getIcon are not reentrant.
    /// </summary>
    static string strTemp;
    static string strTemp1;
    static int m;
    static int n;
    /// <summary>
    /// Empty string both for unknown ids and for ids stored with an empty name.
    /// </summary>
    public static string getIcon(int id) {
        if (iconTable.TryGetValue(id, out strTemp1) && !string.IsNullOrEmpty(strTemp1)) {
            return iconTable[id];
        }
        return string.Empty;
    }
    
    public static void load() {
        XmlDocument xml = XmlLoad.resourceXmlLoad("config/Common/icon");
        XmlNode node = xml.GetElementsByTagName("root")[0];
        
        foreach (XmlNode child in node) {
            XmlElement element = child as XmlElement;
            if (element == null) {
                continue;
            }
            // Each row has its own try, so a bad or duplicate id is logged and the remaining rows
            // still load.
            try {
                string str = element.GetAttribute("id");
                if (!string.IsNullOrEmpty(str)) {
                    strTemp = element.GetAttribute("file");
                    
                    // Keeps only the file name between the last '/' and the last '.', e.g.
                    // "ui/icon/sword.png" becomes "sword"; without both characters the path is
                    // kept unchanged.
                    m = strTemp.LastIndexOf('/');
                    n = strTemp.LastIndexOf('.');
                    if (m != -1 && n != -1) {
                        strTemp = strTemp.Substring(m + 1, n - m - 1);
                    }
                    
                    iconTable.Add(XmlLoad.convertInt(element.GetAttribute("id")), strTemp);
                }
                
            } catch (Exception e) {
                Log.error("xml", "Text load error：" + e);
            }
        }
    }
}
