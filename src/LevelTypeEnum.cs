/// <summary>
/// Level categories from TestGame at 0; NONE is last at 19, so an unset value reads as TestGame.
/// </summary>
public enum LevelTypeEnum
{
	TestGame,
	IZonesLevelNormal,
	IZonesLevelElite,
	AncientWarLevel,
	DungeonsExp,
	DungeonsGold,
	HeroTrial,
	ExpeditionLevel,
	PVP,
	KOF,
	Raid,
	RaidPVP,
	MineLoot,
	Prologue,
	NewbieGuide,
	DargonTreasure,
	WorldBoss,
	BattleField,
	Occupy,
	NONE
}
