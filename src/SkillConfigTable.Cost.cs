/*
 * Loads per-level skill upgrade costs from the petskillexp XML into a static dictionary keyed by
 * the "lv" attribute. getCostByLv returns that row's SkillUpCost or null when the level is absent.
 * Each row supplies a coin amount, one stone item id and count, four jobCost integer arrays and a
 * costCount. A repeated lv value, or a second call to load, throws from Dictionary.Add.
 */
using System.Collections.Generic;
using System.Xml;

//存加载 技能等级升级所需的 铜钱和 道具数量的表
internal class SkillUpCostTable
{
    private static Dictionary<int, SkillUpCost> skillLevelCostTable = new Dictionary<int, SkillUpCost>();

    public static void load()
    {
        XmlDocument xml = XmlLoad.resourceXmlLoad("config/Common/petskillexp");
        XmlNode xml_root = xml.GetElementsByTagName("root")[0];
        // Only direct children of the first "root" element are read; non-element nodes are
        // skipped.
        foreach (XmlNode node in xml_root.ChildNodes)
        {
            XmlElement element = node as XmlElement;
            if (element == null)
            {
                continue;
            }

            int lv = XmlLoad.convertInt(element.GetAttribute("lv"));
            int coin = XmlLoad.convertInt(element.GetAttribute("v"));
            int stoneId = XmlLoad.convertInt(element.GetAttribute("stoneId"));
            int stoneCount = XmlLoad.convertInt(element.GetAttribute("stoneCount"));
            int[] jobCost0 = XmlLoad.convertIntArray(element.GetAttribute("jobCost0"));
            int[] jobCost1 = XmlLoad.convertIntArray(element.GetAttribute("jobCost1"));
            int[] jobCost2 = XmlLoad.convertIntArray(element.GetAttribute("jobCost2"));
            int[] jobCost3 = XmlLoad.convertIntArray(element.GetAttribute("jobCost3"));
           

            // List position matches the attribute suffix, so jobCosts[2] is always the jobCost2
            // array.
            List<int[]> jobCosts = new List<int[]>();
            jobCosts.Add(jobCost0);
            jobCosts.Add(jobCost1);
            jobCosts.Add(jobCost2);
            jobCosts.Add(jobCost3);


            int skillCostItem2_Num = XmlLoad.convertInt(element.GetAttribute("costCount"));

            Log.trace("SkillUpCostTable", "\n i: " + lv + ", coin: " + coin + ", stoneId: " + stoneId + ", stoneCount: "
                    + stoneCount+ ",skillCostItem2_List:" +jobCosts+ ",skillCostItem2_Num:"
                    + skillCostItem2_Num);

            // Argument mapping: coin becomes skillCostMoney, the stone id and count become item 1,
            // the jobCost list becomes skillCostItem2_Id, and costCount becomes
            // skillCostItem2_Num.
            SkillUpCost cost = new SkillUpCost(coin, stoneId, stoneCount, jobCosts, skillCostItem2_Num);
            skillLevelCostTable.Add(lv, cost);
        }
    }

    public static SkillUpCost getCostByLv(int lv)
    {
        SkillUpCost cost;
        if (skillLevelCostTable.TryGetValue(lv, out cost))
        {
            return cost;
        }
        else
        {
            return null;
        }
    }

}


public class SkillUpCost
{
    public int skillCostMoney;
    public int skillCostItem1_Id;
    public int skillCostItem1_Num;
    public List<int[]> skillCostItem2_Id;
    public int skillCostItem2_Num;

    public SkillUpCost(int _skillCostMoney, int _skillCostItem1_Id, int _skillCostItem1_Num, List<int[]> _skillCostItem2_Ids, int _skillCostItem2_Num)
    {
        skillCostMoney = _skillCostMoney;
        skillCostItem1_Id = _skillCostItem1_Id;
        skillCostItem1_Num = _skillCostItem1_Num;
        skillCostItem2_Id = _skillCostItem2_Ids;
        skillCostItem2_Num = _skillCostItem2_Num;
    }

}
