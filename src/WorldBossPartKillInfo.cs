/// <summary>The killing of one part of the world boss.</summary>
public class WorldBossPartKillInfo
{
}
