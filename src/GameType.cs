/// <summary>
/// Game modes; Normal is 0, the value of an unset field.
/// </summary>
public enum GameType
{
	Normal,
	ProtectVIP,
	PreventFlee,
	KillFlush,
	Babel,
	PVP,
	Prologue,
	NewbieGuide,
	Expedition,
	WorldBoss,
	BattleField
}
