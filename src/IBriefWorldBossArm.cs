/// <summary>
/// Brief target view of a world boss arm exposing its hero data.
/// </summary>
public interface IBriefWorldBossArm : IBriefTarget
{
	HeroData getHeroData();
}
