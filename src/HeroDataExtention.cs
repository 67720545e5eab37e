using UnityEngine;

/// <summary>
/// The sprites and text the screens show for a hero, read from its job: portrait, quality
/// frame and background by rarity, class (major) frame and icon, description.
/// </summary>
public static class HeroDataExtention
{
    public static string getIconName(this HeroData hero)
    {
        return HeroResource.getHeroIconName(hero.getJobId());
    }

    public static string getQualityIconName(this HeroData hero)
    {
        return UIFunc.getRareFrameName(hero.getJobConfig().rare);
    }

    public static string getQualityBGIconName(this HeroData hero)
    {
        return UIFunc.getQualityBGIconName((EquipmentRare)hero.getJobConfig().rare);
    }

    public static string getOccupatinBGIconName(this HeroData hero)
    {
        return "Common_OccupationBG" + (EquipmentRare)hero.getJobConfig().rare;
    }

    /// <summary>The class icon; the small variant for lists.</summary>
    public static string getOccupatinIconName(this HeroData hero, bool small)
    {
        return "Common_Occupation" + hero.getJobConfig().major + (small ? "_s" : "");
    }

    public static string getDescription(this HeroData hero)
    {
        return UIFunc.getHeroDescription(hero.getJobId());
    }
}
