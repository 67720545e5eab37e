/*
 * Works out a skill's target list. When the skill config carries a target config, a BaseTarget
 * selects targets at construction. If there is no such config, or the selection yields nothing,
 * the list holds only the initial target.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillTarget
{
    private ITarget initTarget;

    private SkillPerform skillPerform;

    private BaseTarget baseTarget;

    public SkillTarget(SkillPerform perform, ITarget target)
    {
        
        initTarget = target;

        skillPerform = perform;

        // Without a target config, baseTarget stays null, and getTargets treats that as the
        // initial-target-only case.
        if (skillPerform.skillConfig.targetConfig != null)
        {
            baseTarget = new BaseTarget(skillPerform.caster,skillPerform.skillConfig.targetConfig);

            baseTarget.setSkill(skillPerform);

            baseTarget.selectTarget();
        }
    }

    /// <summary>
    /// 需要考虑到BaseTarget获取到0个目标的情况，这时候还需要检查技能的起始target
    /// </summary>
    /// <returns></returns>
    public List<ITarget> getTargets()
    {
        if (baseTarget == null)
        {
            List<ITarget> targets = new List<ITarget>();

            targets.Add(initTarget);

            return targets;
        }

        List<ITarget> baseTargets = baseTarget.getTargets();

        // No result, or no target found, falls back to the initial target.
        if (baseTargets == null || baseTargets.Count == 0)
        {
            List<ITarget> targets = new List<ITarget>();

            targets.Add(initTarget);

            return targets;
        }

        // A non-empty result is returned as it is, without adding the initial target.
        return baseTargets;
    }
}
