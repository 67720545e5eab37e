using System.Collections.Generic;
using System.Xml;

/// <summary>
/// One unit placed by a level file. Any element reads as one, whatever its tag:
/// id tag job level ev sl boss (1 little boss, 2 big boss, else a plain mob) scale ai.
/// </summary>
public class LevelMob
{
    public int id;
    public string tag;
    public int jobId;
    public int level;
    public int evolve;
    public int skillLevel;
    public BattleHeroEnum bossFlag = BattleHeroEnum.MOB;
    public float bossScale = 1f;
    /// <summary>Null when the mob has no "ai" rules.</summary>
    public List<MobSkillTrigger> skillTriggers;

    /// <summary>Null for a node that is not an element.</summary>
    public static LevelMob readXml(XmlNode node)
    {
        XmlElement ele = node as XmlElement;
        if (ele == null)
            return null;
        LevelMob mob = new LevelMob();
        mob.id = XmlLoad.convertInt(ele.GetAttribute("id"));
        mob.tag = ele.GetAttribute("tag");
        mob.jobId = XmlLoad.convertInt(ele.GetAttribute("job"));
        mob.level = XmlLoad.convertInt(ele.GetAttribute("level"));
        mob.evolve = XmlLoad.convertInt(ele.GetAttribute("ev"));
        mob.skillLevel = XmlLoad.convertInt(ele.GetAttribute("sl"));
        switch (XmlLoad.convertInt(ele.GetAttribute("boss")))
        {
            case 1:
                mob.bossFlag = BattleHeroEnum.LittleBoss;
                break;
            case 2:
                mob.bossFlag = BattleHeroEnum.BigBoss;
                break;
        }
        if (ele.HasAttribute("scale"))
            mob.bossScale = XmlLoad.convertFloat(ele.GetAttribute("scale"));
        mob.skillTriggers = MobSkillTrigger.readTriggers(ele.GetAttribute("ai"));
        return mob;
    }
}

/// <summary>
/// A mob AI rule: cast the skill of a column once the mob's health falls to a percent.
/// Written "hp,column;hp,column", e.g. "50,2" casts column 2 at half health.
/// </summary>
public class MobSkillTrigger
{
    public float hpPercent;
    public int skillColumn;

    public static List<MobSkillTrigger> readTriggers(string text)
    {
        if (string.IsNullOrEmpty(text))
            return null;
        List<MobSkillTrigger> triggers = new List<MobSkillTrigger>();
        foreach (string rule in text.Split(';'))
        {
            string[] parts = XmlLoad.convertStringArray(rule);
            MobSkillTrigger trigger = new MobSkillTrigger();
            trigger.hpPercent = XmlLoad.convertFloat(parts.Length > 0 ? parts[0] : null);
            trigger.skillColumn = XmlLoad.convertInt(parts.Length > 1 ? parts[1] : null);
            triggers.Add(trigger);
        }
        return triggers;
    }
}
