/// <summary>
/// Game detail giving heroes by UID on both sides and each team's rage.
/// </summary>
internal interface IExpeditionDetail : IGameDetail
{
	IBriefCharacter getMyHero(string UID);

	IBriefCharacter getVersusHero(string UID);

	int getMyTeamRage();

	int getVersusTeamRage();
}
