/*
 * One refine step's price: a team level limit, a cost value and two item id and count pairs.
 */
using UnityEngine;

//物品洗练消耗结构
public class AdvancedEquipRefineCost
{
    public int id;
    public int advancedEquipId;
    public int refineLv;
    public int teanmLvLimit;
    public int cost;
    public int costItem1Id;
    public int costItem1Num;
    public int costItem2Id;
    public int costItem2Num;
}
