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

    /// <summary>
    /// How strong the hero is, to rank heroes: its maximum health, attacks and defences at its
    /// level added up.
    /// </summary>
    public float getHeroScore()
    {
        float[] attribs = getBattleAttributes();
        return attribs[(int)AttributeEnum.ATTRIB_HPMAX] + attribs[(int)AttributeEnum.ATTRIB_ATKP] + attribs[(int)AttributeEnum.ATTRIB_ATKM]
            + attribs[(int)AttributeEnum.ATTRIB_DEFP] + attribs[(int)AttributeEnum.ATTRIB_DEFM];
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

    /// <summary>The heroes the player can field in a team of that kind: every hero can go into a PVE team.</summary>
    public List<PlayerHeroData> getHeroList(PlayerTeamTypes teamType)
    {
        return new List<PlayerHeroData>(heroes.Values);
    }

    public void addHero(HeroDataProto hero)
    {
        heroes[hero.UID] = new PlayerHeroData(hero);
    }
}
