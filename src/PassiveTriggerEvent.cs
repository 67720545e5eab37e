/// <summary>What happened to a unit, passed to its passive triggers (ITarget.triggerPassive).</summary>
public enum PassiveTriggerEvent
{
	CastSkill,
	Attack,
	Hurt,
	Kill,
	Dead,
	Healed,
}
