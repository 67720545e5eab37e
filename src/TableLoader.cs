/// <summary>
/// The start's table step: loads every table once, in the order their readers need (strings
/// before the bag tabs, formula values before the mob and refine tables, battle values before any
/// level), before anything reads them.
/// </summary>
public static class TableLoader
{
    static bool loaded;

    public static void loadAll()
    {
        // Every load appends to static tables, so a second load would find its keys taken.
        if (loaded)
            return;
        loaded = true;

        Text.load();
        Description.load();
        FormulaTable.load();
        BattleConfig.load();
        CombatParams.load();
        SysConfig.load();

        IconTable.load();
        ItemTable.load();
        JobTable.load();
        LevelTable.load();
        HeroResource.load();
        MobTable.load();
        JobDescriptionTable.load();
        ModuleUnlockTable.load();
        NewbieGuideTable.load();
        SkillConfigLoad.load();
        StoryConfigTable.load();
        ShakeTable.load();
        LoadingTipConfig.load();

        HeroLevelUpExpTable.load();
        PlayerLevelUpExpTable.load();
        SkillUpCostTable.load();
        AdvancedEquipCostTable.load();
        AdvancedEquipRefineCostTable.load();
        AdvancedEquipRefineTable.load();
        CardPropertyTable.load();
        PackagetabsTable.load();
        PlouderConfig.load();
        RecyclingTable.load();
        SummonTable.load();
        SummonGroupTable.load();
        FilterChatTabel.load();
        GuildBuildTable.load();
        GuildConfig.load();
        GuildLeagueLevelTable.load();
        ForeshowConfig.load();
        CardConsumeTable.load();
        ExploreConfig.load();
        OccupyAward.load();
        PVPRewardConfig.load();
        RankRewardConfig.load();
        TaskGiftConfig.load();
    }
}
