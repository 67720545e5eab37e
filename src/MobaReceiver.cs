/// <summary>
/// Receiver kinds: player team or hero, leader, followers, or a hero ID.
/// </summary>
public enum MobaReceiver
{
	PlayerTeam,
	PlayerHero,
	TeamLeader,
	TeamFollow,
	HeroID
}
