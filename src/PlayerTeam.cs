using System.Collections.Generic;

/// <summary>A team of the player's heroes by slot.</summary>
public class PlayerTeam
{
    private Dictionary<int, PlayerHeroData> teamHeros = new Dictionary<int, PlayerHeroData>();

    public Dictionary<int, PlayerHeroData> getTeamHeros()
    {
        return teamHeros;
    }
}
