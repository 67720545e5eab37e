/// <summary>
/// Guide button targets numbered from 1, so 0 has no name; NULL is 27, the last entry, not 0.
/// </summary>
public enum GuideButtonType
{
	EliteCustoms = 1,
	PVPShop,
	ExpeditionShop,
	Shop,
	SpiritualValuesShop,
	Customs,
	DNF,
	AOW,
	Trial,
	Plunder,
	HeroLevelUp,
	HeroAdvance,
	HeroSkillUp,
	Element,
	Team,
	HeroResolve,
	heroRebirth,
	EquipResolve,
	EquipRebirth,
	ExclusiveResolve,
	ExclusiveRebirth,
	Card,
	GuildShop,
	Task,
	Expedition,
	PVP,
	NULL
}
