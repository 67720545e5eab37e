using System.Text;
using UnityEngine;

/// <summary>
/// Helpers shared by the screens and the tables that feed them.
/// </summary>
public static class UIFunc
{
    // NGUI colour tags of the rarities, White to Orange.
    private static readonly string[] rareColors = { "[FFFFFF]", "[3CDC3C]", "[3C9BFF]", "[C35AFF]", "[FF9B1E]" };

    /// <summary>
    /// Config text marks line breaks with a literal \r\n or \n; this turns them into real ones
    /// (\r\n first, so no stray \r is left).
    /// </summary>
    public static string LoadConfigNewline(string text)
    {
        if (text == null)
            return null;
        return text.Replace("\\r\\n", "\r\n").Replace("\\n", "\n");
    }

    /// <summary>A reward written "type,itemId,count".</summary>
    public static TaskAward getTaskAward(string text)
    {
        int[] parts = XmlLoad.convertIntArray(text);
        TaskAward award = new TaskAward();
        award.type = parts[0];
        award.itemId = parts[1];
        award.count = parts[2];
        return award;
    }

    /// <summary>The frame sprite of an item icon by rarity.</summary>
    public static string getRareFrameName(int rare)
    {
        return "Common_Frame" + (EquipmentRare)rare;
    }

    /// <summary>The frame sprite of a small card by rarity.</summary>
    public static string getRareSmallCardFrameName(int rare)
    {
        return "Common_CardFrame" + (EquipmentRare)rare;
    }

    /// <summary>The background sprite of a hero portrait by rarity.</summary>
    public static string getQualityBGIconName(EquipmentRare rare)
    {
        return "Common_QualityBG" + rare;
    }

    /// <summary>The colour tag that goes before a name of that rarity.</summary>
    public static string getItemRareColor(EquipmentRare rare)
    {
        return rareColors[(int)rare];
    }

    /// <summary>
    /// The reward's icon on the sprite and its rarity border on the sprite's "background" child.
    /// </summary>
    public static void setItemIconAndBackground(UISprite icon, TaskAward award)
    {
        icon.spriteName = TaskAward.getAwardSpriteName(award);
        Transform background = icon.transform.Find("background");
        if (background != null)
            background.GetComponent<UISprite>().spriteName = TaskAward.getAwardBorderName(award);
    }

    public static void setItemIconAndBackground(UISprite icon, ItemConfig item)
    {
        TaskAward award = new TaskAward();
        award.type = (int)RewardTypes.ItemId;
        award.itemId = item.Id;
        setItemIconAndBackground(icon, award);
    }

    /// <summary>A hero's name takes the colour of its evolve step, as a rarity (White to Orange).</summary>
    public static Color getHeroNameColor(MobConfig mob)
    {
        string tag = rareColors[Mathf.Clamp(mob.evolve, 0, rareColors.Length - 1)];
        int rgb = System.Convert.ToInt32(tag.Substring(1, 6), 16);
        return new Color32((byte)(rgb >> 16), (byte)(rgb >> 8), (byte)rgb, 255);
    }

    /// <summary>A grey (unusable) or normal look of a sprite.</summary>
    public static void SetGrayIconSprite(UISprite sprite, bool gray)
    {
        sprite.color = gray ? Color.gray : Color.white;
    }

    /// <summary>A number on a label going from one value to another; shown here at its end value.</summary>
    public static void numChangeSimple(UILabel label, int from, int to, bool playSound)
    {
        label.text = to.ToString();
    }

    /// <summary>The item's rarity frame on the sprite.</summary>
    public static void setItemBorderSpriteName(UISprite border, ItemConfig item)
    {
        border.spriteName = getRareFrameName((int)item.itemRare);
    }

    /// <summary>One star (the common StarPrefab) per star of the hero, laid out on the grid.</summary>
    public static void heroStarShow(Transform grid, int star)
    {
        GameObject starPrefab = LoadMgr.getUiResourceByUiEnemAndUiName(ASSETBUNDLE_UI.Common, "StarPrefab");
        for (int i = 0; i < star; i++)
        {
            GameObject starObj = Object.Instantiate(starPrefab);
            starObj.transform.parent = grid;
            starObj.transform.localScale = Vector3.one;
        }
        grid.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>The colour of the way between map stages: bright once passed, grey before.</summary>
    public static Color getLevelWayColor(bool passed)
    {
        return passed ? Color.white : Color.gray;
    }

    public static string getItemIconName(ItemConfig item)
    {
        return IconTable.getIcon(item.iconID);
    }

    /// <summary>The description of a job, or "" when the description table has none.</summary>
    public static string getHeroDescription(int jobId)
    {
        JobDescriptionConfig desc = JobDescriptionTable.getDescriptionById(jobId);
        return desc != null ? desc.description : "";
    }

    /// <summary>The name of an attribute, from the strings.</summary>
    public static string getEquipPropertyString(AttributeEnum attribute)
    {
        return Text.getText(attribute.ToString());
    }

    /// <summary>
    /// An item's bonuses, one line each: "name +20", or "name +5%" for the percentage ones.
    /// </summary>
    public static string getItemEffectStr(ItemConfig item)
    {
        StringBuilder text = new StringBuilder();
        foreach (ItemAddFuncAttrib attrib in item.itemAttributes)
        {
            if (text.Length > 0)
                text.Append('\n');
            text.Append(getEquipPropertyString(attrib.atrribution)).Append(" +");
            if (attrib.func == SkillFunc.attribution)
                text.Append(attrib.value);
            else
                text.Append(attrib.value * 100).Append('%');
        }
        return text.ToString();
    }

    /// <summary>
    /// The icon of a buff on a unit's bar: the attribute's up or down arrow by the sign of the
    /// value; none (empty) for a buff that changes nothing.
    /// </summary>
    public static string getBuffSprite(int attribute, float value)
    {
        if (value == 0)
            return string.Empty;
        return "buff_" + attribute + (value > 0 ? "_up" : "_down");
    }
}
