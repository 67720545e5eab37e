/*
 * Loads a list of words from the filterchat config, then masks or detects them in text.
 * FilterChatTabel.load passes each child of the first root element through
 * FilterChatConfig.readXML into the static contentList, which both query methods then scan.
 */
using System;
using System.Collections.Generic;
using System.Xml;

public class FilterChatConfig
{
    public string content;
    public FilterChatConfig()
    {
    }
    /// <summary>
    /// Returns null for non-element children such as comments or text, which load then skips; an
    /// element without the s attribute yields an empty content string.
    /// </summary>
    public static FilterChatConfig readXML(XmlNode node)
    {
        XmlElement element = node as XmlElement;
        if (element == null)
        {
            return null;
        }
        FilterChatConfig data = new FilterChatConfig();
        data.content = element.GetAttribute("s");
        return data;
    }
}
public class FilterChatTabel
{
    public FilterChatTabel()
    {
    }
    public static List<string> contentList = new List<string>();
    public static void load()
    {
        XmlDocument xml = XmlLoad.resourceXmlLoad("config/Common/filterchat");
        XmlNode element = xml.GetElementsByTagName("root")[0];
        foreach (XmlNode node in element)
        {
            FilterChatConfig data = FilterChatConfig.readXML(node);
            if (data != null)
            {
                contentList.Add(data.content);
            }
        }
    }
    /// <summary>
    /// Words are applied in list order, and every occurrence becomes as many asterisks as the word
    /// has characters, so "ab" turns "xaby" into "x**y". Later words see the already masked text.
    /// content must not be null.
    /// </summary>
    public static string BlockingSensitiveWords(string content)
    {
        foreach (string word in contentList)
        {
            if (!string.IsNullOrEmpty(word) && content.Contains(word))
            {
                content = content.Replace(word, new string('*', word.Length));
            }
        }
        return content;
    }
    public static bool IsContainsSensitiveWords(string content)
    {
        foreach (string word in contentList)
        {
            if (content.Contains(word))
            {
                return true;
            }
        }
        return false;
    }
}
