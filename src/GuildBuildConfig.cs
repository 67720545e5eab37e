/*
 * One guild building level: type, level, experience needed, member and inventory sizes, attribute
 * bonuses.
 */
using System.Collections.Generic;

/// <summary>One guild building level (GuildBuildTable).</summary>
public class GuildBuildConfig
{
    public int buildType;
    public int buildLv;
    public int needExp;
    public int memberCount;
    public int inventory;
    public List<ItemAddFuncAttrib> itemAttributes = new List<ItemAddFuncAttrib>();
}
