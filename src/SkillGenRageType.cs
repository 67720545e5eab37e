/// <summary>Indices into FormulaTable.g_fPetSkillGenRage: rage for a kill, rage for being hurt.</summary>
public enum SkillGenRageType
{
	SkillDeadAdd = 0,
	SkillHurtAdd = 1,
}
