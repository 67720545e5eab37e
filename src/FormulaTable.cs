using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;

/// <summary>
/// The game's global formula constants, from config/Common/formula: each child of root is named
/// after a field below and holds its value in "value" (arrays as comma lists). Absent names keep
/// their defaults.
/// </summary>
public static class FormulaTable
{
    // Friends: stamina slots bought at once, the most that can be bought, stamina per gift.
    public static int g_nFriendBuyAdd;
    public static int g_nFriendBuyMax;
    public static int g_nFriendSendFlag;

    // PvE: maps in the campaign, and debug overrides of the progress (0 means off).
    public static int g_nPveMaxMap;
    public static int g_nPveFinalNormalMap;
    public static int g_nPveFinalNormalLevel;
    public static int g_nPveFinalEliteMap;
    public static int g_nPveFinalEliteLevel;

    /// <summary>The last cleared normal level needed for auto skill.</summary>
    public static int g_bAutioSkill;
    public static int g_nAdvancedEquip_refine_attrib_num;
    public static int g_WorldBossHealthTier;

    public static float g_f_attrib_crit_rate;
    public static float g_BattleParameter1;
    public static float g_BattleParameter2;
    public static float g_BattleParameter3;
    public static float g_BattleSkillParameter1;
    public static float g_BattleSkillParameter2;
    public static float g_BattleSkillParameter3;
    public static float g_BattleElementNone;
    public static float g_BattleElementRestrain;

    /// <summary>Initial skill level added per skill column (indexed by column - 1).</summary>
    public static int[] g_nPetSkillInitLv = new int[0];
    /// <summary>Rage gained, indexed by SkillGenRageType.</summary>
    public static float[] g_fPetSkillGenRage = new float[0];

    public static void load()
    {
        XmlDocument doc = XmlLoad.resourceXmlLoad("config/Common/formula");
        XmlNode root = doc.GetElementsByTagName("root")[0];
        foreach (XmlNode node in root)
        {
            XmlElement ele = node as XmlElement;
            if (ele == null)
                continue;
            FieldInfo field = typeof(FormulaTable).GetField(ele.Name, BindingFlags.Public | BindingFlags.Static);
            if (field == null)
            {
                Log.error("FormulaTable", "unknown value " + ele.Name);
                continue;
            }
            string value = ele.GetAttribute("value");
            if (field.FieldType == typeof(int))
                field.SetValue(null, XmlLoad.convertInt(value));
            else if (field.FieldType == typeof(float))
                field.SetValue(null, XmlLoad.convertFloat(value));
            else if (field.FieldType == typeof(int[]))
                field.SetValue(null, XmlLoad.convertIntArray(value));
            else
                field.SetValue(null, Array.ConvertAll(XmlLoad.convertStringArray(value), XmlLoad.convertFloat));
        }
    }

    /// <summary>
    /// Parses a comma list into the existing array, which keeps its length: extra values are
    /// dropped and slots without a value keep theirs.
    /// </summary>
    public static void scanArrayIntValue(string value, int[] array)
    {
        int[] values = XmlLoad.convertIntArray(value);
        for (int i = 0; i < values.Length && i < array.Length; i++)
            array[i] = values[i];
    }

    /// <summary>
    /// Appends the ints of a comma list; a null or empty value adds nothing.
    /// </summary>
    public static void scanListIntValue(string value, List<int> list)
    {
        list.AddRange(XmlLoad.convertIntArray(value));
    }
}
