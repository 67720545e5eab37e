/*
 * Holds one level's experience cost for each of three rarity tiers, as read from one cost table
 * row.
 */
using UnityEngine;

//威力卡升级成本
public class AdvancedEquipCost
{
    public int level;
    public int costExp_blue;
    public int costExp_purple;
    public int costExp_orange;

    public AdvancedEquipCost(int m_level, int m_costExp_blue, int m_costExp_purple, int m_costExp_orange)
    {
        level = m_level;
        costExp_blue = m_costExp_blue;
        costExp_purple = m_costExp_purple;
        costExp_orange = m_costExp_orange;
    }
}
