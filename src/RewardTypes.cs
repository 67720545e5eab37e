/// <summary>
/// Reward kinds as the data and the server's drops code them; the values are DropType's.
/// </summary>
public enum RewardTypes
{
    Gold = DropType.dropGold,
    Power = DropType.stamina,
    Friend = DropType.friendPoint,
    Crystal = DropType.diamond,
    Exp = DropType.playerExp,
    ItemId = DropType.equip,
    HeroId = DropType.hero,
    ExpeditionCoin = DropType.expeditionCoin,
    PvpCoin = DropType.pvpCoin,
    GuildCoin = DropType.guildCoin,
    FightPoint = DropType.fightPoint,
    SoulCoin = DropType.soulCoin,
    KofCoin = DropType.kofCoin,
    Point = DropType.taskPoint,
    SummonPoint = DropType.summonPoint,
    VipPoint = DropType.vipPoint,
    ShareSoul = DropType.mindValue,
    EliteGloryPoint = DropType.eliteGloryPoint,
}
