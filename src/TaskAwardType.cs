/// <summary>
/// Reward kinds the screens build rewards of, by the drop type codes (TaskAward.type).
/// </summary>
public enum TaskAwardType
{
    Hero = DropType.hero,
    // A summoned hero drops as a hero.
    summonHero = DropType.hero,
}
