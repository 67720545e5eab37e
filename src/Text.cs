using System.Collections.Generic;
using System.Xml;

/// <summary>
/// The game's strings by key, from config/localization/text: &lt;t key value&gt; rows for shown
/// text and &lt;audio key value&gt; rows for the sound a UI action plays. An unknown key gives the
/// key itself, so a missing string shows up on screen rather than as a blank.
/// </summary>
public static class Text
{
    static Dictionary<string, string> texts = new Dictionary<string, string>();
    static Dictionary<string, string> audios = new Dictionary<string, string>();

    public static void load()
    {
        XmlDocument doc = XmlLoad.resourceXmlLoad("config/localization/text");
        readPairs(doc, "t", texts);
        readPairs(doc, "audio", audios);
    }

    static void readPairs(XmlDocument doc, string tag, Dictionary<string, string> pairs)
    {
        foreach (XmlNode node in doc.GetElementsByTagName(tag))
        {
            XmlElement ele = (XmlElement)node;
            // Literal \n markers in the text become line breaks; a repeated key keeps the last row.
            pairs[ele.GetAttribute("key")] = ele.GetAttribute("value").Replace("\\n", "\n");
        }
    }

    public static string getText(string key)
    {
        return lookup(texts, key);
    }

    public static string getAudioName(string key)
    {
        return lookup(audios, key);
    }

    static string lookup(Dictionary<string, string> pairs, string key)
    {
        string value;
        if (key != null && pairs.TryGetValue(key, out value))
            return value;
        return key;
    }
}

/// <summary>
/// Names and descriptions of game objects by id, from config/localization/description
/// (&lt;skill id name&gt; rows).
/// </summary>
public static class Description
{
    static Dictionary<int, string> skillNames = new Dictionary<int, string>();
    static Dictionary<int, string> skillDescs = new Dictionary<int, string>();

    public static void load()
    {
        XmlDocument doc = XmlLoad.resourceXmlLoad("config/localization/description");
        foreach (XmlNode node in doc.GetElementsByTagName("skill"))
        {
            XmlElement ele = (XmlElement)node;
            skillNames[XmlLoad.convertID(ele.GetAttribute("id"))] = ele.GetAttribute("name");
            skillDescs[XmlLoad.convertID(ele.GetAttribute("id"))] = ele.GetAttribute("desc");
        }
    }

    /// <summary>
    /// Empty for an unknown skill.
    /// </summary>
    public static string getSkillName(int skillId)
    {
        string name;
        return skillNames.TryGetValue(skillId, out name) ? name : string.Empty;
    }

    /// <summary>What the skill does, as the skill text shows it; empty for an unknown skill.</summary>
    public static string getSkillDescript(int skillId)
    {
        string desc;
        return skillDescs.TryGetValue(skillId, out desc) ? desc : string.Empty;
    }
}
