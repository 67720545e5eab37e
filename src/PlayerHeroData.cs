using System.Collections.Generic;
using Protocol;

/// <summary>A hero the player owns, as the server describes it.</summary>
public class PlayerHeroData : ServerHeroData
{
    public PlayerHeroData(HeroDataProto hero) : base(hero)
    {
    }

    /// <summary>A hero of that job not owned by anyone, e.g. to show it in the gallery.</summary>
    public static PlayerHeroData createPlayerHeroData(int jobId, int level, int evolve)
    {
        HeroDataProto hero = new HeroDataProto();
        hero.jobId = jobId;
        hero.level = level;
        hero.evolve = evolve;
        return new PlayerHeroData(hero);
    }

    /// <summary>The stars of the hero's job.</summary>
    public int getStar()
    {
        return getJobConfig().activeStar;
    }
}

/// <summary>The player's heroes by UID.</summary>
public class PlayerHeroTable
{
    private Dictionary<string, PlayerHeroData> heroes = new Dictionary<string, PlayerHeroData>();

    /// <summary>The hero with that UID, or null.</summary>
    public PlayerHeroData getHeroData(string uid)
    {
        PlayerHeroData hero;
        if (uid == null || !heroes.TryGetValue(uid, out hero))
            return null;
        return hero;
    }

    public void addHero(HeroDataProto hero)
    {
        heroes[hero.UID] = new PlayerHeroData(hero);
    }
}
