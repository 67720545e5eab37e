using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Protocol;
using UnityEngine;

/// <summary>
/// The skill actor of a unit created as ActorType.ActorGen: it casts and settles as the local
/// actor does and sends each call, as its SyncPrim* message, through the network session to the
/// other players, whose copy of the unit (SyncSkillActor) makes the same call. A unit goes by its
/// hero's uid, a cast by its index (SkillPerform.skillIndex).
/// </summary>
public class GenSkillActor : LocalSkillActor
{
	private string heroUID;

	public GenSkillActor(IAttacker caster) : base(caster)
	{
		heroUID = uid(caster.getBattleData());
		BuffDriver.Instance.OverTimeFeedbackListener += feedOverTime;
	}

	public static string uid(HeroBattleData battleData)
	{
		return battleData.heroData.getUID();
	}

	public override SkillPerform SpawnSkillPerform(SkillConfig skill, SkillColumn skillColumn, SkillInput skillInput, int skillIndex)
	{
		skillInput.target = skillInput.inputTarget == null ? "" : uid(skillInput.inputTarget.getBattleData());
		NetworkMsg.sync(new SyncPrimCasterSkill { heroUID = heroUID, skillId = skillIndex.ToString(), skillConfig = skill.Id, skillColumn = (int)skillColumn, skillInput = skillInput });
		return base.SpawnSkillPerform(skill, skillColumn, skillInput, skillIndex);
	}

	public override void feedActTargets(SkillPerform skillPerform, string actId, List<ITarget> targets)
	{
		SyncPrimFeedTargets message = new SyncPrimFeedTargets { heroUID = heroUID, skillId = skillPerform.skillIndex.ToString(), actId = actId };
		if (targets != null)
			message.targets.AddRange(targets.Select(target => uid(target.getBattleData())));
		NetworkMsg.sync(message);
		base.feedActTargets(skillPerform, actId, targets);
	}

	public override void feedActPosition(SkillPerform skillPerform, string actId, Vector3 position)
	{
		SVector3 at = new SVector3 { x = position.x, y = position.y, z = position.z };
		NetworkMsg.sync(new SyncPrimFeedPosition { heroUID = heroUID, skillId = skillPerform.skillIndex.ToString(), actId = actId, position = at });
		base.feedActPosition(skillPerform, actId, position);
	}

	public override void feedActTargetStep(SkillPerform skillPerform, string actId, ITarget target)
	{
		NetworkMsg.sync(new SyncPrimFeedTargetStep { heroUID = heroUID, skillId = skillPerform.skillIndex.ToString(), actId = actId, target = uid(target.getBattleData()) });
		base.feedActTargetStep(skillPerform, actId, target);
	}

	public override void feedFinish(SkillPerform skillPerform, string actId)
	{
		NetworkMsg.sync(new SyncPrimFeedFinish { heroUID = heroUID, skillId = skillPerform.skillIndex.ToString(), actId = actId });
		base.feedFinish(skillPerform, actId);
	}

	public override void feedArbitration(SkillPerform skillPerform, string actId, ArbitrationChain arbitration)
	{
		SyncPrimFeedArbits message = new SyncPrimFeedArbits { heroUID = heroUID, skillId = skillPerform.skillIndex.ToString(), actId = actId };
		message.arbits.AddRange(arbitration.Select(arbit));
		NetworkMsg.sync(message);
		base.feedArbitration(skillPerform, actId, arbitration);
	}

	/// <summary>A dot's or hot's tick names its dealer first (DotDamage, HotHeal); this unit's ticks go out.</summary>
	private void feedOverTime(ArbitrationChain arbitration, int otid)
	{
		Arbitration first = arbitration.FirstOrDefault();
		if (first == null || first.args[0] != (object)caster)
			return;
		SyncPrimFeedOTArbits message = new SyncPrimFeedOTArbits { otID = otid };
		message.arbits.AddRange(arbitration.Select(arbit));
		NetworkMsg.sync(message);
	}

	/// <summary>Each argument in the ABParam field of its kind: int, float, element, or unit by uid.</summary>
	private static Arbit arbit(Arbitration arbitration)
	{
		Arbit message = new Arbit { result = (int)arbitration.result };
		foreach (object arg in arbitration.args)
		{
			ABParam param = new ABParam();
			if (arg is int)
				param.intp = arg.ToString();
			else if (arg is float)
				param.floatp = ((float)arg).ToString("R", CultureInfo.InvariantCulture);
			else if (arg is ElementType)
				param.elemp = ((int)(ElementType)arg).ToString();
			else if (arg is BaseObject)
				param.targetp = uid(((BaseObject)arg).getBattleData());
			message.abParams.Add(param);
		}
		return message;
	}
}
