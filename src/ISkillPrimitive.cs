/*
 * Creates a SkillPerform from a skill config, column, input and index, then routes targets,
 * positions, target steps, arbitration and finish to one act, looked up by actId within that
 * performance.
 */
using Eternity.FlatBuffer;
using System.Collections.Generic;
using UnityEngine;

public interface ISkillPrimitive
{
	SkillPerform SpawnSkillPerform(SkillConfig skill, SkillColumn skillColumn, SkillInput skillInput, int skillIndex);

	void feedActTargets(SkillPerform skillPerform, string actId, List<ITarget> targets);

	void feedActPosition(SkillPerform skillPerform, string actId, Vector3 position);

	void feedActTargetStep(SkillPerform skillPerform, string actId, ITarget target);

	void feedFinish(SkillPerform skillPerform, string actId);

	void feedArbitration(SkillPerform skillPerform, string actId, ArbitrationChain arbitration);
}
