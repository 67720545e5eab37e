/*
 * Static registry of SkillConfig by Id, filled by addSkill and read by getSkill, which returns
 * null for unknown ids; adding an Id twice throws from Dictionary.Add.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillTable
{
    private static Dictionary<int, SkillConfig> skillInfo = new Dictionary<int, SkillConfig>();
    public static SkillConfig getSkill(int skillId)
    {
        SkillConfig skillConfig = null;
        if (skillInfo.TryGetValue(skillId, out skillConfig))
        {
            return skillConfig;
        }
        else
        {
            return null;
        }
    }

    public static void addSkill(SkillConfig skill)
    {
        skillInfo.Add(skill.Id, skill);
    }
}
