using Protocol;

/// <summary>The fight the player is in and what fights give.</summary>
public static class PlayerGame
{
    /// <summary>The first level of the campaign (PVEManager's first normal level).</summary>
    private const int firstFightLevel = 10100;

    private static IGame currentGame;
    private static LevelDetailConfig currentLevel;

    /// <summary>level is null for a fight without a level (a test fight).</summary>
    public static void setCurrentGame(IGame game, LevelDetailConfig level)
    {
        currentGame = game;
        currentLevel = level;
    }

    public static IGame getCurrentGame()
    {
        return currentGame;
    }

    public static LevelDetailConfig getCurrentLevelDetailConfig()
    {
        return currentLevel;
    }

    public static LevelTypeEnum getCurrentLevelType()
    {
        LevelConfig config = currentLevel == null ? null : LevelTable.getLevelConfig(currentLevel.Id);
        return config == null ? LevelTypeEnum.TestGame : config.levelType;
    }

    public static bool isPVPGame()
    {
        return getCurrentLevelType() == LevelTypeEnum.PVP;
    }

    public static bool isFirstFightLevel()
    {
        return currentLevel != null && currentLevel.Id == firstFightLevel;
    }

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
