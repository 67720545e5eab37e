using System.Collections.Generic;

/// <summary>
/// The warning a skill with a warned act shows on the ground while its caster chants, so the
/// player can step out of the area. The host draws no ground marks, so showing and closing it
/// change nothing in the fight.
/// </summary>
public class AoeWarning
{
	public SkillPerform skillPerform;

	/// <summary>The first act of the list or of its sub-acts marked warn, or null.</summary>
	public static ActConfig findWarning(List<ActConfig> actList)
	{
		foreach (ActConfig act in actList)
		{
			if (act.warning)
				return act;
			ActConfig sub = findWarning(act.subActs);
			if (sub != null)
				return sub;
		}
		return null;
	}

	public void tryWarning()
	{
	}

	public void closeWarn()
	{
	}
}
