using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A character's AI: a behaviour tree ticked each frame. In order it
/// 1. does nothing while the unit is dead, held (stun, sleep...) or casting;
/// 2. walks where it was commanded to;
/// 3. in a fight (after startFight, or in battle mode once an enemy comes within its alert
///    radius or its team is alerted to one), picks a target (a taunter, the commanded target, the
///    one it has, else the nearest enemy: anywhere after startFight, within the alert radius in
///    battle mode) and a skill (a commanded one, a mob's health trigger, its other skills when ready,
///    else its basic attack), walks into the skill's reach and casts;
/// 4. else follows its leader at its place in the formation.
/// Engaging puts both sides on the BattleChain (skill cooldowns run only then) and alerts the
/// unit's team to the enemy.
/// </summary>
public class PlayerTreeAI : MonoBehaviour, ICharAI
{
	public event Action OnNavigationFinish;

	private LogicCharacter character;
	private Behavior tree;
	private bool battleFlag;
	private bool fighting;

	private ITarget target;
	private ITarget alerted;
	private ITeam team;
	private ITarget commandedTarget;
	private ITarget taunter;
	private float tauntTime;
	private SkillColumn skill;
	private SkillColumn? commandedSkill;
	private List<MobSkillTrigger> skillTriggers;
	private HashSet<MobSkillTrigger> firedTriggers = new HashSet<MobSkillTrigger>();
	private ITower guardTower;

	private bool commandedMove;
	private Vector3 commandedPosition;
	private ICharacter followed;
	private Vector3 followOffset;

	void Awake()
	{
		character = GetComponent<LogicCharacter>();
		character.getNavCtrl().OnNavigationFinish = navigationFinish;
		tree = new Behavior(Selector.of(
			Sequence.of(Conditional.of(isHeld), BehaviorAction.of(() => BTCode.Success)),
			Sequence.of(Conditional.of(() => commandedMove), BehaviorAction.of(walk)),
			Sequence.of(Conditional.of(chooseTarget), BehaviorAction.of(chooseSkill), Selector.of(
				Sequence.of(Conditional.of(() => character.inAttackDistance(skill, target)), BehaviorAction.of(cast)),
				BehaviorAction.of(approach))),
			Sequence.of(Conditional.of(() => followed != null), BehaviorAction.of(follow))));
	}

	void Update()
	{
		if (team == null && character.MyTeam != null)
		{
			team = character.MyTeam;
			team.OnAlertEnemy += onAlert;
		}
		if (tauntTime > 0)
		{
			tauntTime -= Time.deltaTime;
			if (tauntTime <= 0)
				taunter = null;
		}
		tree.Behave();
	}

	private bool isHeld()
	{
		return !character.Alive || character.getLogicState().mainState == LogicMainState.CastSkill
			|| (!battleFlag && !fighting && !commandedMove && followed == null);
	}

	private static bool alive(ITarget t)
	{
		return t != null && t.Alive;
	}

	private bool chooseTarget()
	{
		if (alive(taunter))
			target = taunter;
		else if (alive(commandedTarget))
			target = commandedTarget;
		else if (!alive(target) || CampManager.calcRelation(character.battleCamp, target.battleCamp) != Relation.Hostile)
		{
			target = null;
			if (fighting || battleFlag)
			{
				List<ITarget> near = BaseTarget.select(character, TargetCampEnum.Hostile, fighting ? float.MaxValue : character.getAlertRadius());
				if (near.Count == 0 && guardTower != null && guardTower.Alive)
					near = BaseTarget.select(guardTower, TargetCampEnum.Hostile, character.getAlertRadius());
				if (near.Count > 0)
					target = near[0];
			}
		}
		if (target == null)
			return false;
		engage(target);
		return true;
	}

	private void engage(ITarget enemy)
	{
		character.attackTarget(enemy);
		BattleChain.addTarget(character);
		BattleChain.addTarget(enemy);
		if (enemy != alerted)
		{
			alerted = enemy;
			if (team != null)
				team.alertEnemy(enemy);
		}
	}

	/// <summary>A teammate (or a grouped team) met an enemy: it becomes the target of a unit
	/// that has none.</summary>
	private void onAlert(ITarget enemy)
	{
		if (!alive(target))
			target = enemy;
	}

	private BTCode chooseSkill()
	{
		skill = SkillColumn.NormalAttack;
		if (commandedSkill.HasValue && character.isSkillCastable(commandedSkill.Value))
		{
			skill = commandedSkill.Value;
			return BTCode.Success;
		}
		if (skillTriggers != null)
		{
			// Each rule casts its column once, when the mob's health has fallen to its percent.
			foreach (MobSkillTrigger trigger in skillTriggers)
			{
				SkillColumn column = (SkillColumn)trigger.skillColumn;
				if (!firedTriggers.Contains(trigger) && character.getHealthNormalized() * 100 <= trigger.hpPercent && character.isSkillCastable(column))
				{
					firedTriggers.Add(trigger);
					skill = column;
					return BTCode.Success;
				}
			}
		}
		// A player's hero keeps its ultimate for the player's command, unless the game casts them
		// (auto skill).
		IGame game = PlayerGame.getCurrentGame();
		SkillColumn[] own = character.isPlayer() && (game == null || !game.autoSkill)
			? new SkillColumn[] { SkillColumn.SkillC, SkillColumn.SkillB }
			: new SkillColumn[] { SkillColumn.SkillUltimate, SkillColumn.SkillC, SkillColumn.SkillB };
		foreach (SkillColumn column in own)
		{
			if (character.isSkillCastable(column) && character.isSkillNeedHostileTarget(column))
			{
				skill = column;
				break;
			}
		}
		return BTCode.Success;
	}

	private BTCode cast()
	{
		character.stopMove();
		character.faceTarget();
		if (character.isSkillCastable(skill))
		{
			character.castSkillOnTarget(skill, target);
			if (commandedSkill == skill)
				commandedSkill = null;
		}
		return BTCode.Success;
	}

	private BTCode approach()
	{
		character.navigationTo(target.getPosition());
		return BTCode.Success;
	}

	/// <summary>Walks on to the commanded place when a hold (a stun...) stopped the walk.</summary>
	private BTCode walk()
	{
		if (!character.getNavCtrl().isNavigation())
			character.navigationTo(commandedPosition);
		return BTCode.Success;
	}

	private BTCode follow()
	{
		Vector3 place = followed.getPosition() + followOffset;
		if ((place - character.getPosition()).magnitude > 0.5f)
			character.navigationTo(place);
		return BTCode.Success;
	}

	private void navigationFinish()
	{
		commandedMove = false;
		if (OnNavigationFinish != null)
			OnNavigationFinish();
	}

	public void battleMode(bool flag)
	{
		battleFlag = flag;
	}

	public bool isBattleMode()
	{
		return battleFlag;
	}

	public void startFight()
	{
		fighting = true;
	}

	public bool isTakePosition()
	{
		return !character.getNavCtrl().isNavigation();
	}

	public void setGuardTower(ITower tower)
	{
		guardTower = tower;
	}

	public void followTarget(ICharacter target, Vector3 offset)
	{
		followed = target;
		followOffset = offset;
	}

	public void commandMoveTo(Vector3 position)
	{
		commandedMove = true;
		commandedPosition = position;
		character.navigationTo(position);
	}

	public void commandPlotMove(Vector3 position)
	{
		commandMoveTo(position);
	}

	public void commandStopMove()
	{
		stopMove();
	}

	public void commandTarget(ITarget target)
	{
		commandedTarget = target;
	}

	public void commandUltimate()
	{
		commandedSkill = SkillColumn.SkillUltimate;
	}

	public void commandCastSkill(SkillColumn skillColumn)
	{
		commandedSkill = skillColumn;
	}

	public void setSkillTriggers(List<MobSkillTrigger> triggers)
	{
		skillTriggers = triggers;
	}

	public void tauntBy(ITarget target, float time)
	{
		taunter = target;
		tauntTime = time;
	}

	public void teamModeFollow()
	{
		TeamMember member = character.teamHero;
		if (member != null && member.team.getLeader() != member)
			member.team.teamFollowLeader();
	}

	public bool isNavigation()
	{
		return character.getNavCtrl().isNavigation();
	}

	public bool isFollowing()
	{
		return followed != null;
	}

	public void stopMove()
	{
		commandedMove = false;
		character.stopMove();
	}
}
