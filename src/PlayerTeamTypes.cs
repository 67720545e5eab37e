/// <summary>The kinds of team the player lines up, as the teamType of the team requests numbers them.</summary>
public enum PlayerTeamTypes
{
    PVE = 1,
}
