using System.Collections.Generic;

/// <summary>
/// The world boss fight: the level's game against the boss's body and arms, whose health the
/// server keeps for every player. The boss's entry into battle binds and shows the panel's bars;
/// the damage dealt to a part goes to the server, whose answers and pushes bring the other
/// players' damage and the parts' deaths; a fallen team opens the revive countdown and rises,
/// bought or when it runs out, to fight on. The fight ends when the boss dies (or its time runs
/// out).
/// </summary>
public class WorldBossGame : MOBAControl
{
	/// <summary>The seconds a fallen team waits before it rises by itself.</summary>
	public const int reviveWait = 10;

	private WorldBossManager manager = Player.getWorldBossManager();
	private Dictionary<WorldBossPart, BaseObject> parts = new Dictionary<WorldBossPart, BaseObject>();
	private bool barsShown;

	public WorldBossGame(Team team, SceneBuilder scene, int timeLimit) : base(team, scene, timeLimit)
	{
		foreach (ITarget target in UnitSpawner.getWorldBoss())
		{
			WorldBossPart part = target is IWorldBoss ? (target as IWorldBoss).part : (target as IWorldBossArm).part;
			parts[part] = (BaseObject)target;
			target.DamageListener += (attacker, column, damage) => manager.sendDamage(part, damage);
		}
		takeServerHealth();
		manager.PartHealthListener += takeServerHealth;
		manager.BossKillListener += takeServerHealth;
		manager.WorldBossEndListener += bossDead;
		getEventBus().eventListener += onGameEvent;
		GameEvent.GameEventListener += onBattleEvent;
	}

	// The parts as the server has them: lowered by the other players' damage and, once their
	// bars are bound (so that a bar drains before its part dies), dead when killed.
	private void takeServerHealth()
	{
		foreach (KeyValuePair<WorldBossPart, BaseObject> part in parts)
		{
			WorldBossPartInfo info = manager.getWorldBossPartInfo(part.Key);
			if (!part.Value.Alive || info == null)
				continue;
			if (info.health < part.Value.getHealth())
				part.Value.setNowHealth(info.health);
			if (barsShown && manager.getWorldBossPartKillInfo(part.Key) != null)
				part.Value.dead();
		}
	}

	// The boss is dead when the server says so (2005), its parts being no enemies the level counts.
	protected override void checkWin()
	{
	}

	private void bossDead()
	{
		finishGame(true);
	}

	// The boss's first entry into battle binds each part to its bar and shows the bars.
	private void onBattleEvent(int gameEvent, object[] args)
	{
		if (gameEvent != DefineGameEvent.EVENT_WORLDBOSS_BATTLE || barsShown)
			return;
		barsShown = true;
		foreach (KeyValuePair<WorldBossPart, BaseObject> part in parts)
			getEventBus().publish((int)GameEventType.SetWorldBossHP, part.Value, (int)part.Key);
		getEventBus().publish((int)GameEventType.ShowWorldBossHP);
		takeServerHealth();
	}

	protected override void teamAllDead()
	{
		getEventBus().publish((int)GameEventType.WorldBossTeamDie, reviveWait);
	}

	// A revive (bought or the countdown's end): the team rises at full health and goes back at
	// the part it was set on.
	private void onGameEvent(int gameEvent, object[] args)
	{
		if (gameEvent != (int)GameEventType.WorldBossResurgence || isFinish)
			return;
		for (int i = 0; getHero(i) != null; i++)
		{
			BaseObject hero = (BaseObject)getHero(i);
			hero.Alive = true;
			hero.setNowHealth(hero.getMaxHealth());
		}
		getEventBus().publish((int)GameEventType.WorldBossResurgenceListen);
	}

	protected override void finishGame(bool win)
	{
		manager.PartHealthListener -= takeServerHealth;
		manager.BossKillListener -= takeServerHealth;
		manager.WorldBossEndListener -= bossDead;
		GameEvent.GameEventListener -= onBattleEvent;
		base.finishGame(win);
	}
}
