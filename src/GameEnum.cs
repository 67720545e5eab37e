/// <summary>Events on the GameEvent channel raised outside the battle's own set.</summary>
public static class GameEnum
{
	/// <summary>An enemy started chanting an area ultimate; argument: its SkillPerform.</summary>
	public const int DispatchSkillChant = (int)GameEventType.DangerChant;
}
