/// <summary>
/// Item subtypes numbered 0 to 11; FightFlag's explicit 10 matches its position.
/// </summary>
public enum ItemSubType
{
	None,
	Use,
	Elove,
	ChangeElement,
	Refine,
	Recruit,
	LevelUpSkill,
	TreasureBox,
	SweepTickets,
	TreasureBoxKey,
	FightFlag = 10,
	EquipEXPItem
}
