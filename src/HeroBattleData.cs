/// <summary>
/// A unit's battle data made from its HeroData: the starting attributes, the attack interval of
/// its basic attack, its skills in their slots (unlocked) and an ID no other unit shares.
/// </summary>
public class HeroBattleData : BattleData
{
	private static int unitCount;

	public HeroData heroData;

	public HeroBattleData(HeroData heroData)
	{
		this.heroData = heroData;
		ID = heroData.getUID() + "#" + (++unitCount);
		Tag = heroData.getTag();
		heroLevel = heroData.getLevel();
		attribute = heroData.getBattleAttributes();
		skillSlots = new BattleSkills((int)SkillColumn.Count);
		for (int i = 0; i < (int)SkillColumn.Count; i++)
		{
			SkillColumn column = (SkillColumn)i;
			skillSlots.setSkillToSlot(i, heroData.getSkillConfig(column), heroData.getSkillLevel(column));
			if (skillSlots[i] != null)
				skillSlots[i].unlock = true;
		}
		SkillConfig normalAttack = heroData.getSkillConfig(SkillColumn.NormalAttack);
		if (normalAttack != null)
			attackSpeed = normalAttack.attackSpeed;
	}
}
