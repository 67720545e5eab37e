using System.Collections.Generic;

/// <summary>
/// The expedition: the heroes of the opponent the player fights next, in slot order (the
/// battle's damage bars read them).
/// </summary>
public class ExpeditionManager
{
    private static List<HeroData> targetHeroDataList = new List<HeroData>();

    public static List<HeroData> GetTargetHeroDataList()
    {
        return targetHeroDataList;
    }
}
