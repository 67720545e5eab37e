/*
 * Maps icon ids to bare file names read from the "config/Common/icon" XML resource, cutting any
 * folder path and extension off each "file" attribute. getIcon then looks names up by id.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class IconTable {
    
    static Dictionary<int, string> iconTable = new Dictionary<int, string>();
    
    /// <summary>
    /// Shared scratch values reused by every call, with iconName serving as getIcon's out target.
    /// </summary>
    static string fileName;
    static string iconName;
    static int slash;
    static int dot;
    public static string getIcon(int id) {
        // Returns the stored name, or string.Empty when the id is unknown or its name is empty.
        if (iconTable.TryGetValue(id, out iconName) && !string.IsNullOrEmpty(iconName)) {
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
            // Any exception in a row, such as a duplicate id rejected by Dictionary.Add, is logged
            // and that row skipped, so the first entry for an id is kept.
            try {
                string str = element.GetAttribute("id");
                if (!string.IsNullOrEmpty(str)) {
                    fileName = element.GetAttribute("file");
                    
                    // The part between the last '/' and the last '.' is kept, so
                    // "ui/icon/sword.png" becomes "sword". A file lacking either character is
                    // stored whole.
                    slash = fileName.LastIndexOf('/');
                    dot = fileName.LastIndexOf('.');
                    if (slash != -1 && dot != -1) {
                        fileName = fileName.Substring(slash + 1, dot - slash - 1);
                    }
                    
                    iconTable.Add(XmlLoad.convertInt(element.GetAttribute("id")), fileName);
                }
                
            } catch (Exception e) {
                Log.error("xml", "Text load error：" + e);
            }
        }
    }
}
