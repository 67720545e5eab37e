using System;
using System.Collections.Generic;
using System.Globalization;
using Protocol;
using UnityEngine;
using xclient;

/// <summary>
/// The skill actor of a unit created as ActorType.ActorSync: the copy of a unit another player's
/// GenSkillActor drives. It decides nothing: what its casts ask of it and of its arbiter goes
/// unanswered, and each call is made from the message that comes in for the unit (named by its
/// hero's uid) and its cast (named by the sender's cast index). An arbitration comes settled:
/// what the sender's arbiter changed (health, rage, shield) is set from it before it is fed.
/// </summary>
public class SyncSkillActor : LocalSkillActor, IArbiterPrimitive
{
	private static Dictionary<string, SyncSkillActor> actors = new Dictionary<string, SyncSkillActor>();
	private static NetworkSession listening;

	private LogicCharacter character;
	private Dictionary<string, SkillPerform> casts = new Dictionary<string, SkillPerform>();
	private string castId;

	public SyncSkillActor(LogicCharacter character) : base(character)
	{
		this.character = character;
		arbiter = this;
		actors[GenSkillActor.uid(character.getBattleData())] = this;
		if (listening != NetworkSession.instance)
			listen();
	}

	private static void listen()
	{
		listening = NetworkSession.instance;
		on<SyncPrimCasterSkill>(m => cast(m));
		on<SyncPrimFeedTargets>(m => feedFrom(m.heroUID, m.skillId, PrimitiveType.FeedActTargets, m.actId, m.targets.ConvertAll(unit)));
		on<SyncPrimFeedPosition>(m => feedFrom(m.heroUID, m.skillId, PrimitiveType.FeedActPosition, m.actId, new Vector3(m.position.x, m.position.y, m.position.z)));
		on<SyncPrimFeedTargetStep>(m => feedFrom(m.heroUID, m.skillId, PrimitiveType.FeedActTargetStep, m.actId, unit(m.target)));
		on<SyncPrimFeedFinish>(m => feedFrom(m.heroUID, m.skillId, PrimitiveType.FeedFinish, m.actId, null));
		on<SyncPrimFeedArbits>(m => feedFrom(m.heroUID, m.skillId, PrimitiveType.FeedArbitration, m.actId, settled(m.arbits)));
		on<SyncPrimFeedOTArbits>(m => BuffDriver.Instance.publishOverTimeFeedback(settled(m.arbits), m.otID));
	}

	private static void on<T>(Action<T> handler)
	{
		NetworkMsg.registerServerInformHandler(NetworkSession.syncCommand(typeof(T)), packet => handler((T)packet));
	}

	private static void cast(SyncPrimCasterSkill message)
	{
		SyncSkillActor actor;
		if (!actors.TryGetValue(message.heroUID, out actor))
			return;
		actor.castId = message.skillId;
		actor.character.startCast(SkillTable.getSkill(message.skillConfig), (SkillColumn)message.skillColumn, unit(message.skillInput.target));
	}

	private static void feedFrom(string heroUID, string skillId, PrimitiveType type, string actId, object arg)
	{
		SyncSkillActor actor;
		SkillPerform skillPerform;
		if (actors.TryGetValue(heroUID, out actor) && actor.casts.TryGetValue(skillId, out skillPerform))
			actor.feed(skillPerform, type, actId, arg);
	}

	/// <summary>The unit of this scene whose hero has the uid; null for none.</summary>
	private static ITarget unit(string uid)
	{
		foreach (ITarget target in UnitSpawner.getAllTarget())
		{
			if (uid != "" && target.getBattleData() != null && GenSkillActor.uid(target.getBattleData()) == uid)
				return target;
		}
		return null;
	}

	/// <summary>The chain the sender's arbiter made, with what it changed set here.</summary>
	private static ArbitrationChain settled(List<Arbit> arbits)
	{
		ArbitrationChain chain = ArbitrationChain.createNew();
		foreach (Arbit message in arbits)
		{
			object[] args = message.abParams.ConvertAll(arg).ToArray();
			ArbitrateResult result = (ArbitrateResult)message.result;
			switch (result)
			{
				case ArbitrateResult.PhysicalDamage:
				case ArbitrateResult.MagicDamage:
				case ArbitrateResult.CriticalDamage:
				case ArbitrateResult.DamageReflect:
				case ArbitrateResult.DotDamage:
					((ITarget)args[1]).getBattleData().nowHealth = (int)args[4];
					break;
				case ArbitrateResult.Heal:
				case ArbitrateResult.HotHeal:
					((ITarget)args[1]).getBattleData().nowHealth = (int)args[3];
					break;
				case ArbitrateResult.LeechHp:
					((ITarget)args[0]).getBattleData().changeHealth((int)args[1]);
					break;
				case ArbitrateResult.Absorb:
					((ITarget)args[0]).getBattleData().addAttribute((int)HeroAttribute.DamageShield, -(int)args[1]);
					break;
				case ArbitrateResult.AddRage:
					((ITarget)args[0]).getBattleData().nowRage = (int)args[2];
					break;
			}
			chain.add(result, args);
		}
		return chain;
	}

	private static object arg(ABParam param)
	{
		if (param.intp != "")
			return int.Parse(param.intp);
		if (param.floatp != "")
			return float.Parse(param.floatp, CultureInfo.InvariantCulture);
		if (param.elemp != "")
			return (ElementType)int.Parse(param.elemp);
		return unit(param.targetp);
	}

	/// <summary>The cast the message named, kept under the sender's index while it runs.</summary>
	public override SkillPerform SpawnSkillPerform(SkillConfig skill, SkillColumn skillColumn, SkillInput skillInput, int skillIndex)
	{
		SkillPerform skillPerform = base.SpawnSkillPerform(skill, skillColumn, skillInput, skillIndex);
		string id = castId;
		if (!skillPerform.Finish)
		{
			casts[id] = skillPerform;
			skillPerform.OnFinish += () => casts.Remove(id);
		}
		return skillPerform;
	}

	public override void feedActTargets(SkillPerform skillPerform, string actId, List<ITarget> targets) { }
	public override void feedActPosition(SkillPerform skillPerform, string actId, Vector3 position) { }
	public override void feedActTargetStep(SkillPerform skillPerform, string actId, ITarget target) { }
	public override void feedFinish(SkillPerform skillPerform, string actId) { }
	public override void feedArbitration(SkillPerform skillPerform, string actId, ArbitrationChain arbitration) { }

	public void dealAttack(IAttacker caster, ITarget target, ActPerform act, SkillColumn skillColumn) { }
	public void dealDotDamage(IDotHot dot) { }
	public void dealHeal(IAttacker caster, ITarget target, ActPerform act, SkillColumn skillColumn) { }
	public void dealHotCure(IDotHot hot) { }
	public void dealAura(IAttacker caster, ISkillAct act, SkillColumn skillColumn) { }
	public void dealBuff(IAttacker caster, ITarget target, ISkillAct act, SkillColumn skillColumn) { }
	public void dealHot(IAttacker caster, ITarget target, ISkillAct act, SkillColumn skillColumn) { }
	public void dealDot(IAttacker caster, ITarget target, ISkillAct act, SkillColumn skillColumn) { }
}
