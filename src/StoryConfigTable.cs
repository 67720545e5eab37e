/*
 * Loads the story XML into a static dictionary and serves lookups through getStoryByLevelId, which
 * returns null when no story exists for a level. readStory builds one StoryConfig per element
 * under the first "root". It passes each child to both readPlot and readPopTxt, which filter by
 * element name, and plot children in turn become dialogs through readDialog.
 */
using System;
using System.Xml;
using System.Collections.Generic;

/// <summary>
/// 故事剧本表
/// </summary>
public class StoryConfigTable
{
    private static Dictionary<int, StoryConfig> storys = new Dictionary<int, StoryConfig>();

    public static void load() { 
        var xml = XmlLoad.resourceXmlLoad("config/Common/story");
        XmlNode xmlRoot = xml.GetElementsByTagName("root")[0];
        foreach (XmlNode node in xmlRoot)
        {
            var story = readStory(node);
            if (story != null)
            {
                // Stories are keyed by their level attribute, not their id. Two stories for the
                // same level make Dictionary.Add throw and stop the load.
                storys.Add(story.levelId, story);
            }
        }
    }

    public static StoryConfig getStoryByLevelId(int levelId)
    {
        StoryConfig story;
        if (storys.TryGetValue(levelId, out story))
        {
            return story;
        }
        return null;
    }

    private static StoryConfig readStory(XmlNode node)
    {
        var elem = node as XmlElement;
        if (elem == null)
        {
            return null;
        }
        StoryConfig story = new StoryConfig();
        story.id = XmlLoad.convertInt(elem.GetAttribute("id"));
        story.levelId = XmlLoad.convertInt(elem.GetAttribute("level"));

        // Each child goes to both readers. Because one accepts only "plot" and the other only
        // "pop", a child lands in at most one list, and other names are dropped.
        foreach (XmlNode child in elem)
        {
            var plot = readPlot(child);
            if (plot != null) 
            {
                story.plots.Add(plot);
            }

            var pop = readPopTxt(child);
            if (pop != null)
            {
                story.popTxts.Add(pop);
            }
        }

        return story;
    }

    private static PlotConfig readPlot(XmlNode node)
    {
        var elem = node as XmlElement;
        if (elem == null)
        {
            return null;
        }

        if (elem.LocalName != "plot")
        {
            return null;
        }

        PlotConfig plot = new PlotConfig();
        plot.trig = (PlotTrigEnum)XmlLoad.convertInt(elem.GetAttribute("type"));
        plot.tag = elem.GetAttribute("tag");

        foreach(XmlNode child in elem)
        {
            // readDialog does not check the tag name, so every element child of a plot becomes a
            // dialog in document order.
            var dialog = readDialog(child);
            if (dialog != null)
            {
                plot.dialogs.Add(dialog);
            }
        }

        return plot;
    }

    private static PopTextConfig readPopTxt(XmlNode node)
    {
        var elem = node as XmlElement;
        if (elem == null)
        {
            return null;
        }

        if (elem.LocalName != "pop")
        {
            return null;
        }

        PopTextConfig pop = new PopTextConfig();
        pop.trig = (PlotTrigEnum)XmlLoad.convertInt(elem.GetAttribute("type"));
        pop.tag = elem.GetAttribute("tag");

        foreach (XmlNode child in elem)
        {
            var textElem = child as XmlElement;
            if (textElem == null)
            {
                continue;
            }
            // Children with an empty or missing "info" add nothing, so txtList can be shorter than
            // the child count.
            var txt = textElem.GetAttribute("info");
            if (!String.IsNullOrEmpty(txt))
            {
                pop.txtList.Add(txt);
            }
        }

        return pop;
    }

    /// <summary>
    /// Non-element nodes give null so callers can skip them. The job, pop and info attributes are
    /// read without validation.
    /// </summary>
    public static DialogConfig readDialog(XmlNode node)
    {
        var elem = node as XmlElement;
        if (elem == null)
        {
            return null;
        }

        DialogConfig dialog = new DialogConfig();
        dialog.jobId = XmlLoad.convertInt(elem.GetAttribute("job"));
        // C# allows any integer to be cast to an enum, so a pop number outside PopAvatar's members
        // still produces a value here.
        dialog.pop = (PopAvatar)XmlLoad.convertInt(elem.GetAttribute("pop"));
        dialog.info = elem.GetAttribute("info");

        return dialog;
    }
}
