/*
 * Builds a static table of bag tabs keyed by tab id from config/Common/packagetabs. After the file
 * is read, it adds a built "all" tab covering every ItemType value from Start to End, unless the
 * file already defined id allTabId. readPackagetab parses one element, addPackagetab registers it,
 * and the lookups scan the table to find a tab or test whether an item type belongs to it. load
 * must run once before any lookup. A repeated load or a duplicate tab id logs an error and then
 * makes Dictionary.Add throw.
 */
using System;
using System.Collections.Generic;
using System.Xml;
public class PackagetabsTable
{
    /// <summary>
    /// Public and static, so changing it before load changes which id the built "all" tab takes.
    /// </summary>
    public static int allTabId = 1;//保存“全部”标签的id，表示“所有”道具格子

    public static Dictionary<int, PackagetabsConfig> packagetabsTable = new Dictionary<int, PackagetabsConfig>();
    public static void load()
    {
        XmlDocument XmlDoc = XmlLoad.resourceXmlLoad("config/Common/packagetabs");
        // Only the direct children of the first root element are read.
        XmlNode XmlRoot = XmlDoc.GetElementsByTagName("root")[0];
        foreach (XmlNode node in XmlRoot)
        {

            PackagetabsConfig item = PackagetabsConfig.readPackagetab(node);
            if (item != null)
                addPackagetab(item.tabsid, item);
        }
        // Runs after the file is read, so a tab the file defines with id allTabId is kept and the
        // built one is skipped.
        addAllTab();
    }
    /// <summary>
    /// 手动添加“全部”子标签
    /// </summary>
    private static void addAllTab()
    {
        // For example, if the file defines tabsid 1, this check is false and the file's own type
        // list stays in place.
        if (!packagetabsTable.ContainsKey(allTabId))
        {
            PackagetabsConfig tab = new PackagetabsConfig();
            tab.tabsid = allTabId;
            tab.tabsname = Text.getText("bagAll");
            // Every integer from Start to End inclusive is cast and added, including
            // any value in that range that no enum member names.
            for (int i = (int)ItemType.Start; i <= (int)ItemType.End; i++)
            {
                tab.tabstype.Add((ItemType)i);  
            }
            addPackagetab(tab.tabsid, tab);
        }

    }

    public static void addPackagetab(int id, PackagetabsConfig packagetab)
    {
        Log.trace("f", "** addPackagetab() packagetab.id: " + id);
        if (packagetab == null)
            Log.error("f, addPackagetab(), packagetab==null");

        // The scan compares each stored tab's tabsid, not the dictionary key. A match only logs an
        // error; the Add below then throws ArgumentException for an existing key.
        foreach (KeyValuePair<int, PackagetabsConfig> kvp in packagetabsTable)
        {
            if (kvp.Value.tabsid == id)
                Log.error("PackagetabsTable, addPackagetab(), is exist!  tabsid=" + id);
        }
        packagetabsTable.Add(id, packagetab);
    }

    public static List<PackagetabsConfig> getPackagetabList()
    {
        List<PackagetabsConfig> list = new List<PackagetabsConfig>();
        // Returns a new list, so callers can change it without touching the table; the order is
        // the dictionary's enumeration order.
        list.AddRange(packagetabsTable.Values);

        return list;
    }

    public static PackagetabsConfig getPackagetabsConfig(int id)
    {
        // A linear scan over the stored values that returns the first tab whose tabsid equals id,
        // or null.
        foreach (KeyValuePair<int, PackagetabsConfig> kvp in packagetabsTable)
        {
            PackagetabsConfig t = kvp.Value;
            if (t.tabsid == id)
                return t;
        }
        return null;
    }

    /// <summary>
    /// Returns false both for an unknown tab id and for a type the tab does not list.
    /// </summary>
    public static bool isItemTypeInTab(int tabId, ItemType itemType)
    {
        PackagetabsConfig pConfig = getPackagetabsConfig(tabId);
        if (pConfig != null)
        {
            for (int i = 0; i < pConfig.tabstype.Count; i++)
            {
                if (pConfig.tabstype[i] == itemType)
                    return true;
            }
        }

        return false;
    }

}

public class PackagetabsConfig : ICloneable
{
    public int tabsid;
    public string tabsname;
    public List<ItemType> tabstype = new List<ItemType>();
    #region ICloneable 成员

    /// <summary>
    /// MemberwiseClone is shallow, so the clone shares the same tabstype list object with the
    /// original.
    /// </summary>
    public object Clone()
    {
        return this.MemberwiseClone();
    }

    #endregion

    public static PackagetabsConfig readPackagetab(XmlNode node)
    {
        XmlElement XmlElem = node as XmlElement;
        if (XmlElem == null)
            return null;

        PackagetabsConfig item = new PackagetabsConfig();
        item.tabsid = XmlLoad.convertID(XmlElem.GetAttribute("tabsid"));
        item.tabsname = XmlElem.GetAttribute("tabsname");
        List<int> list = new List<int>();
        // Each parsed int is cast to ItemType as it is, with no check that it names a member.
        FormulaTable.scanListIntValue(XmlElem.GetAttribute("tabstype"), list);
        for (int i = 0; i < list.Count; i++)
        {
            item.tabstype.Add((ItemType)list[i]);
        }
        // This string is built only for the trace log and does not affect the returned tab.
        string str = "**readPackagetab: tabsid:" + item.tabsid + ",tabsname:" + item.tabsname;
        for (int i = 0; i < item.tabstype.Count; i++)
            str += ",type:" + item.tabstype[i];
        Log.trace("bag", str);
        return item;
    }
}
