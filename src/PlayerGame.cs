using Protocol;

/// <summary>The fight the player is in and what fights give.</summary>
public static class PlayerGame
{
    /// <summary>
    /// Takes a loot into the player (drops, bag operations, level-up) and sums it for the result
    /// screen: gold, diamonds and battle points apart, every other drop as a reward. Null gives
    /// null.
    /// </summary>
    public static BattleLoot readBattleLoot(BattleLootProto proto)
    {
        if (proto == null)
            return null;
        BattleLoot loot = new BattleLoot();
        foreach (ItemDropProto drop in proto.lootItems)
        {
            Player.dropOperateProto(drop);
            switch (drop.dropType)
            {
                case DropType.dropGold:
                    loot.gold += drop.count;
                    break;
                case DropType.diamond:
                    loot.diamond += drop.count;
                    break;
                case DropType.fightPoint:
                    loot.fightPoint += drop.count;
                    break;
                default:
                    TaskAward award = new TaskAward();
                    award.type = drop.dropType;
                    award.itemId = drop.subType;
                    award.count = drop.count;
                    award.heroData = drop.dropHero;
                    loot.dropItems.Add(award);
                    break;
            }
        }
        foreach (BagOperateProto op in proto.bagOperate)
            Player.bagOperateProto(op);
        Player.vipLevelupInfoProto(proto.playerLevelUp);
        return loot;
    }
}
