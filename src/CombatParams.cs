/*
 * Loading fills two static combat tables: combat attribute rows keyed by mob type and attribute
 * type, and fight parameter rows keyed by id. Each getter range-checks its arguments first and
 * returns null for out-of-range or unloaded keys. The row classes wrap fixed-size float arrays
 * filled from numbered XML attributes and expose them through read-only indexers.
 */
using System.Collections.Generic;
using System.Xml;


class CombatParams
{
    public CombatParams()
    {}

    /// <summary>
    /// KeyValuePair is a struct, so two keys built from the same mob type and attribute type are
    /// equal and find the same entry.
    /// </summary>
    private static Dictionary<KeyValuePair<int, int>, CombatAttribs> combatParamsTable = new Dictionary<KeyValuePair<int, int>, CombatAttribs>();
    private static Dictionary<int, FightParamas> fightParamsTable = new Dictionary<int, FightParamas>();

    public static void load()
    {
        loadCombatAttribs();
        loadFightParams();
	}
	
	public static void loadFightParams()
    {
        XmlDocument doc = XmlLoad.resourceXmlLoad("config/Common/fightparm");
        XmlNode root = doc.GetElementsByTagName("root")[0];
        
        foreach(XmlNode node in root)
        {
            FightParamas fightParam = readFightParams(node);
            if (fightParam != null)
            {
                // Add throws on a repeated id, so ids must be unique and loading must happen only
                // once; the same holds for the combat attribute keys.
                fightParamsTable.Add(fightParam.Id, fightParam);
            }
        }//end foreach
    }

    public static FightParamas getFightParamByFightFlag (FIGHTPARDATA_FLAG flag)
    {
        // Accepts flags 1 through FIGHTPARDATA_FLAG_COUNT - 1; 0 and anything at or beyond the
        // count give null.
        if((int)flag < 1 || (int)flag >= (int)FIGHTPARDATA_FLAG.FIGHTPARDATA_FLAG_COUNT)
            {
                return null;
            }

        FightParamas fightParam;
        fightParamsTable.TryGetValue((int)flag, out fightParam);
        return fightParam;
	}
	
    public static CombatAttribs getCombatAttribParam(int mobType, int attribType)
    {
        // mobType must be 0, 1 or 2, and attribType a valid AttributeEnum index below
        // ATTRIB_COUNT.
        if (mobType < 0 || mobType > 2 || attribType < 0 || attribType >= (int)AttributeEnum.ATTRIB_COUNT)
        {
            return null;
        }
        KeyValuePair<int, int> key = new KeyValuePair<int, int>(mobType, attribType);
        CombatAttribs combatAttr;
        combatParamsTable.TryGetValue(key, out combatAttr);
        return combatAttr;
    }

    public static FightParamas readFightParams(XmlNode node)
    {
        XmlElement ele = node as XmlElement;
        if(ele == null)
        {
            return null;
        }

        FightParamas fightParam = new FightParamas();

        fightParam.Id = XmlLoad.convertID(ele.GetAttribute("id"));
        fightParam.max = XmlLoad.convertFloat(ele.GetAttribute("finaloutcome_max"));
        fightParam.min = XmlLoad.convertFloat(ele.GetAttribute("finaloutcome_min"));

        string attributeTypeName = string.Empty;

        // Slot 0 comes from "base" through convertInt and is stored as a float; slots 1 to 6 come
        // from C1 to C6.
        fightParam.fightParam[0] = XmlLoad.convertInt(ele.GetAttribute("base"));

        for (int i = 1; i < fightParam.fightParam.Length; i++)
        {
            attributeTypeName = "C" + i;
            fightParam.fightParam[i] = XmlLoad.convertFloat(ele.GetAttribute(attributeTypeName));
        }

        return fightParam;
    }

    public static void loadCombatAttribs()
    {
        XmlDocument doc = XmlLoad.resourceXmlLoad("config/Common/combatattr");
        XmlNode root = doc.GetElementsByTagName("root")[0];

        foreach(XmlNode node in root)
        {
            CombatAttribs attrib = readCombatAttribs(node);
            if (attrib != null)
            {
                KeyValuePair<int, int> key =  new KeyValuePair<int, int>(attrib.mobType, attrib.attribType);
                combatParamsTable.Add(key, attrib);
            }
        }//end foreach
    }

    public static CombatAttribs readCombatAttribs(XmlNode node)
    {
        XmlElement ele = node as XmlElement;
        if(ele == null)
        {
            return null;
        }

        CombatAttribs attrib = new CombatAttribs();

        attrib.mobType = XmlLoad.convertInt(ele.GetAttribute("type"));
        attrib.attribType = XmlLoad.convertInt(ele.GetAttribute("type_id"));

        string attributeTypeName = string.Empty;

        // Fills all 24 slots from a0 to a23; a missing attribute reaches convertFloat as an empty
        // string.
        for (int i = 0; i < attrib.combatAttrbsNormal.Length; i++)
        {
            attributeTypeName = "a" + i;
            attrib.combatAttrbsNormal[i] = XmlLoad.convertFloat(ele.GetAttribute(attributeTypeName));
        }

        return attrib;
    }
}

public class FightParamas
{
    public float[] fightParam = new float[7];
    public int Id { get; set; }
    public float min{ get; set; }
    public float max{ get; set; }

    /// <summary>
    /// Indexes straight into the array, so indexes outside 0 to 6 throw.
    /// </summary>
    public float this[int index] { get {return fightParam[index];} }

}

public class CombatAttribs
{
    public float[] combatAttrbsNormal = new float[24];
    public int mobType { get; set; }
    public int attribType { get; set; }

    /// <summary>
    /// Valid indexes are 0 to 23; others throw IndexOutOfRangeException.
    /// </summary>
    public float this[int index] { get { return combatAttrbsNormal[index]; } }
}
