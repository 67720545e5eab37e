/// <summary>The battle's events on the GameEvent channel, as GameEventType numbers.</summary>
public static class DefineGameEvent
{
	/// <summary>Battle started or stopped; argument: bool.</summary>
	public const int EVENT_BATTLE_STATE = (int)GameEventType.BattleStateChange;
	/// <summary>A tower, barrier, big boss or tagged unit joined the battle; argument: the unit.</summary>
	public const int EVENT_MONSTER_BATTLE = (int)GameEventType.SpecialTargetInBattle;
	/// <summary>A world boss part joined the battle; arguments: the unit, its WorldBossPart.</summary>
	public const int EVENT_WORLDBOSS_BATTLE = (int)GameEventType.ShowWorldBossHP;
}
