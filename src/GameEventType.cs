/// <summary>
/// Kinds of battle events, from readiness and start through waves, VIP escort, plot, boss and
/// world-boss phases, to finish and newbie guide moves. Values follow declaration order from
/// GameReady at 0.
/// </summary>
public enum GameEventType
{
	GameReady,
	GameStart,
	MonsterLeft,
	FlushTotal,
	FlushStart,
	MobFlee,
	VIPCreate,
	VIPFound,
	VIPSafe,
	GameTimeout,
	AutoFightToggle,
	BuffChange,
	PlotStart,
	PlotEnd,
	HelperHeroFound,
	PlayerTeamCreated,
	PlayerTeamFirstCreated,
	BattleStateChange,
	SpecialTargetInBattle,
	BossCreated,
	GameFinish,
	GameComplete,
	TeamLeaderNavgitionFinish,
	TeamLeaderChange,
	DangerChant,
	DNFLiftMove,
	SetWorldBossHP,
	ShowWorldBossHP,
	WorldBossBegin,
	WorldBossTeamDie,
	WorldBossResurgence,
	WorldBossResurgenceListen,
	ShowWorldBossBuffSprite,
	NewbieGuideMove
}
