/// <summary>The battle side of SkillInput: the unit the skill is cast on (not sent; a unit is local).</summary>
public partial class SkillInput
{
	public ITarget inputTarget;
}
