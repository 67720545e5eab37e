using System.Collections.Generic;
using Protocol;

/// <summary>
/// The player: base data from the login reply, the heroes, the bag and the managers the game
/// reaches through it, one set per login. The *Proto methods take the server's changes (drops,
/// bag operations, costs, level-ups) into that data.
/// </summary>
public static class Player
{
    private static PlayerBaseInfo baseInfo = new PlayerBaseInfo();
    private static PlayerHeroTable heroTable = new PlayerHeroTable();
    // The bag by item UID.
    private static Dictionary<string, ItemDataProto> bag = new Dictionary<string, ItemDataProto>();
    private static BagManager bagManager = new BagManager(bag);
    private static PVEManager pveManager;
    private static PlunderManager plunderManager;
    private static SevenDayManager sevenDayManager;
    private static WorldBossManager worldBossManager = new WorldBossManager();
    private static ExploreManager exploreManager = new ExploreManager();
    private static SpecialFbManager specialFbManager = new SpecialFbManager();
    private static OccupyDataManager occupyDataManager = new OccupyDataManager();
    private static RedDotManager redDotManager = new RedDotManager();
    private static NewMessageManager newMessageManager = new NewMessageManager();
    private static FriendManager friendManager;
    private static TaskManager taskManager;
    private static SummonManager summonManager;
    private static SignManager signManager;
    private static ResourcesBackManager resourcesBackManager;
    private static KofDataManager kofDataManager;

    /// <summary>
    /// Starts a fresh player with its managers; its base data and heroes come from the login
    /// reply, or stay at the defaults while offline (login null).
    /// </summary>
    public static void create(LoginResp login)
    {
        baseInfo = new PlayerBaseInfo();
        heroTable = new PlayerHeroTable();
        if (login != null)
        {
            foreach (HeroDataProto hero in login.heroes)
                heroTable.addHero(hero);
            baseInfo.userId = login.userId;
            baseInfo.name = login.name;
            baseInfo.lv = login.lv;
            baseInfo.diamond = login.diamond;
            baseInfo.gold = login.gold;
            baseInfo.staminaPoint = login.staminaPoint;
            baseInfo.friendPoint = login.friendPoint;
            baseInfo.guildId = login.guildId;
            baseInfo.vipLevel = login.vipLevel;
        }
        bag.Clear();
        pveManager = new PVEManager();
        plunderManager = new PlunderManager();
        sevenDayManager = new SevenDayManager();
        worldBossManager = new WorldBossManager();
        exploreManager = new ExploreManager();
        // Badges and news first: the friend and sign-in managers register their badges when made.
        redDotManager = new RedDotManager();
        newMessageManager = new NewMessageManager();
        friendManager = new FriendManager();
        taskManager = new TaskManager();
        summonManager = new SummonManager();
        signManager = new SignManager();
        resourcesBackManager = new ResourcesBackManager();
        kofDataManager = new KofDataManager();
    }

    public static PlayerBaseInfo getPlayBaseInfo()
    {
        return baseInfo;
    }

    public static PlayerHeroTable getHeroTable()
    {
        return heroTable;
    }

    public static PVEManager getPVEManager()
    {
        return pveManager;
    }

    public static PlunderManager getPlunderManager()
    {
        return plunderManager;
    }

    public static SevenDayManager getSevenDayManager()
    {
        return sevenDayManager;
    }

    public static WorldBossManager getWorldBossManager()
    {
        return worldBossManager;
    }

    public static BagManager getbagManager()
    {
        return bagManager;
    }

    public static OccupyDataManager getOccupyDataManager()
    {
        return occupyDataManager;
    }

    public static SpecialFbManager getSpecialFbManager()
    {
        return specialFbManager;
    }

    public static ExploreManager getExploreManager()
    {
        return exploreManager;
    }

    public static RedDotManager getRedDotManager()
    {
        return redDotManager;
    }

    public static NewMessageManager getNewMessageManager()
    {
        return newMessageManager;
    }

    public static FriendManager getFriendManager()
    {
        return friendManager;
    }

    public static TaskManager getTaskManager()
    {
        return taskManager;
    }

    public static SummonManager getSummonManager()
    {
        return summonManager;
    }

    public static SignManager getSignManager()
    {
        return signManager;
    }

    public static ResourcesBackManager getResourcesBackManager()
    {
        return resourcesBackManager;
    }

    public static KofDataManager getKofDataManager()
    {
        return kofDataManager;
    }

    /// <summary>
    /// The arena's data is not loaded in this program: null, as before the player's arena
    /// team is known.
    /// </summary>
    public static PVPManager getPVPManager()
    {
        return null;
    }

    /// <summary>
    /// One drop: a hero joins the hero table, currencies, stamina and player experience go to the
    /// base data. Items arrive through the bag operations that come with them.
    /// </summary>
    public static void dropOperateProto(ItemDropProto drop)
    {
        if (drop.dropType == DropType.hero)
        {
            if (drop.dropHero != null)
                heroTable.addHero(drop.dropHero);
        }
        else
            addToBaseInfo(drop.dropType, drop.count);
    }

    /// <summary>Adds, replaces or removes one bag entry by its UID.</summary>
    public static void bagOperateProto(BagOperateProto op)
    {
        if ((BagOperateEnum)op.operate == BagOperateEnum.Remove)
            bag.Remove(op.itemData.UID);
        else
            bag[op.itemData.UID] = op.itemData;
    }

    /// <summary>
    /// Pays one cost from the base data; the bag side of an item cost comes as a bag operation.
    /// </summary>
    public static void costOperateProto(ItemCostProto cost)
    {
        addToBaseInfo(cost.costType, -cost.count);
    }

    /// <summary>Pays each cost of a reply that carries several.</summary>
    public static void costOperateProto(List<ItemCostProto> costs)
    {
        foreach (ItemCostProto cost in costs)
        {
            costOperateProto(cost);
        }
    }

    // Adds to the base data's number that the drop type names; other types are not kept there.
    private static void addToBaseInfo(int dropType, int count)
    {
        switch (dropType)
        {
            case DropType.dropGold:
                baseInfo.gold += count;
                break;
            case DropType.stamina:
                baseInfo.staminaPoint += count;
                break;
            case DropType.diamond:
                baseInfo.diamond += count;
                break;
            case DropType.playerExp:
                baseInfo.exp += count;
                break;
        }
    }

    /// <summary>The player's level, experience and VIP level after a gain; null when none.</summary>
    public static void vipLevelupInfoProto(PlayerLevelUpProto levelUp)
    {
        if (levelUp == null)
            return;
        baseInfo.lv = levelUp.level;
        baseInfo.exp = levelUp.exp;
        baseInfo.vipLevel = levelUp.vipLevel;
    }
}
