/*
 * Data shapes for level stories: a StoryConfig holds its ids, plot groups and pop-text groups;
 * each plot carries a trigger, tag and ordered dialogs, while pop-text groups hold plain strings.
 */
using System.Collections.Generic;

public class StoryConfig
{
    public int id;
    public int levelId;
    /// <summary>
    /// 剧情组
    /// </summary>
    public List<PlotConfig> plots = new List<PlotConfig>();

    public List<PopTextConfig> popTxts = new List<PopTextConfig>();
}

public class PlotConfig
{
    public PlotTrigEnum trig;
    public string tag;
    public List<DialogConfig> dialogs = new List<DialogConfig>();
}

public class DialogConfig
{
    public int jobId;
    public PopAvatar pop;
    public string info;
    /// <summary>
    /// Builds a dialog in one call from the same three fields readDialog fills from XML.
    /// </summary>
    public static DialogConfig of (int jobId, PopAvatar pop, string info)
    {
        DialogConfig dialog = new DialogConfig();
        dialog.jobId = jobId;
        dialog.pop = pop;
        dialog.info = info;

        return dialog;
    }
}

public class PopTextConfig
{
    public PlotTrigEnum trig;
    public string tag;
    public List<string> txtList = new List<string>();
}
