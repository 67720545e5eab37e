/// <summary>
/// Game detail giving an opposing hero by index.
/// </summary>
public interface IPVPDetail : IGameDetail
{
	IBriefCharacter getVersusHero(int index);
}
