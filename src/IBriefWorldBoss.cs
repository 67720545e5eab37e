/// <summary>
/// Brief target view of a world boss exposing its hero data.
/// </summary>
public interface IBriefWorldBoss : IBriefTarget
{
	HeroData getHeroData();
}
