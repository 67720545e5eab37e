/*
 * Checks the game's data tables. TableLoader.loadAll fills static lookup tables from the shipped
 * XML, and each test calls it first; the tests also show that a repeat call leaves the tables
 * loaded. The tests read sample values from most tables, parse the campaign levels and two
 * level-detail files in full, exercise the XmlLoad string converters on empty, missing and
 * malformed input, and point EngineLoop.dataPath at a temporary folder to check that a manifest
 * entry redirects a config path to its bundle copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;
using Xunit;

public class TableTests
{
    [Fact]
    public void EveryCampaignLevelHasItsLayoutWithStagesAndATimeLimit()
    {
        // Every test loads the tables itself, and a repeat call is harmless.
        TableLoader.loadAll();
        List<int> levels = LevelTable.getMapLevelIds(LevelTypeEnum.IZonesLevelNormal, 1);
        levels.AddRange(LevelTable.getMapLevelIds(LevelTypeEnum.IZonesLevelElite, 1));
        // Map 1 has eight campaign levels, counting normal and elite.
        Assert.Equal(8, levels.Count);
        foreach (int id in levels)
        {
            // Each id must resolve to a level-detail file with at least one stage and a time-limit
            // pass condition.
            LevelDetailConfig level = LevelDetailConfig.loadDetail(id);
            Assert.NotEmpty(level.stageList);
            Assert.Equal(GameStarEnum.PassTimeLimite, level.pass.starType);
        }
    }

    [Fact]
    public void StartLoadsEveryShippedTable()
    {
        TableLoader.loadAll();

        Assert.Equal("All", Text.getText("bagAll"));
        // An unknown key comes back as the key itself rather than as null or empty.
        Assert.Equal("noSuchKey", Text.getText("noSuchKey"));
        Assert.Equal("sound/ui/operate_click", Text.getAudioName("operate_click"));
        Assert.Equal("Fireball", Description.getSkillName(201));
        // An exact float comparison, so 1.5 must be parsed exactly as written.
        Assert.Equal(1.5f, FormulaTable.g_f_attrib_crit_rate);
        Assert.Equal(new float[] { 50, 1 }, FormulaTable.g_fPetSkillGenRage);
        Assert.Equal("93", BattleConfig.GateJobId);
        Assert.Equal(12, BattleConfig.MaxNameLength);
        Assert.Equal("1.0.0", SysConfig.Version);

        Assert.Equal("hero_mage", HeroResource.getHeroIconName(2));
        // Hero portraits and skill icons share the icon table.
        Assert.Equal("hero_swordsman", HeroResource.getHeroIconName(4));
        Assert.Equal("skill_shieldbash", IconTable.getIcon(101));
        Assert.Equal(ElementType.Fire, JobTable.getJobById(2).element);
        Assert.Equal(ItemType.Card, ItemTable.getItemById(2701).itemType);
        Assert.Equal(2, ItemTable.getItemConfigOfType(ItemType.Equipment).Count);
        Assert.Equal(4000, SkillTable.getSkill(101).cdMillisecond);
        Assert.Equal(LevelTypeEnum.IZonesLevelElite, LevelTable.getLevelConfig(20106).levelType);
        // The next level of the same kind: from before the first, between, and past the last.
        Assert.Equal(10101, LevelTable.getNextIZoneLevelId(10100));
        // From 20103 the next elite level is 20106, not 20104.
        Assert.Equal(20106, LevelTable.getNextIZoneLevelId(20103));
        // 10106 is the last normal level, so it returns itself.
        Assert.Equal(10106, LevelTable.getNextIZoneLevelId(10106));

        // The generated "all" tab covers every item type; a file tab only its own.
        Assert.True(PackagetabsTable.isItemTypeInTab(PackagetabsTable.allTabId, ItemType.CardShard));
        // Tab 5 does not list Equipment, which only the generated all tab covers.
        Assert.False(PackagetabsTable.isItemTypeInTab(5, ItemType.Equipment));
        Assert.Equal(25, GuildBuildTable.getGuildMemberMax(2));
        Assert.NotNull(ShakeTable.getShakeParam(2));
        Assert.NotNull(StoryConfigTable.getStoryByLevelId(10101));
        Assert.Equal(1, SummonGroupTable.firstSummonItem);
        Assert.Equal(2, SummonTable.getFetterIDByKeyId(1));
        Assert.Equal(1101, PlouderConfig.getAdEquipByShard(2101).id);
        Assert.NotNull(AdvancedEquipRefineTable.getAdvancedEquipRefineConfig(1101, 2));
        Assert.Equal("Silver", GuildLeagueLevelTable.getLeagueNameByLevel(2));
        // The guild values: a fixed-length array keeps its slots, an open condition reads "vipN".
        Assert.Equal(100, GuildConfig.getSacrificeCurrencyCount(3));
        // Sacrifice is open with these arguments, which meet the "vipN" condition the file gives.
        Assert.True(GuildConfig.openSacrificeOrNot(2, 1, 2));
        Assert.Contains("cheat", FilterChatTabel.contentList);
        Assert.Equal(101, MobTable.getMobJobIdAndEvolve(1, 1).id);
        Assert.Equal("A sturdy fighter.\nTakes the hits for the team.", UIFunc.getHeroDescription(1));
        Assert.Equal(101, NewbieGuideTable.getGuideConfig(101).id);
        // A module named at a player level opens only once the campaign has reached its level.
        Player.create(null);
        Assert.Equal("", ModuleUnlockTable.getUnlockFunction(8));
        Player.getPVEManager().finalNormalLevel = 10103;
        // Setting finalNormalLevel to 10103 reaches the campaign level the module needs, so the
        // full text appears.
        Assert.Equal("Quests open at level 8 once stage 1-3, Forest Road, is won", ModuleUnlockTable.getUnlockFunction(8));
        Assert.Equal(10, ForeshowConfig.getForeshowInfo().level);
        Assert.Equal(1000, CardConsumeTable.getItemByIdAndLevel(2701, 2).cost);
        Assert.Equal(1901, ExploreConfig.getDropPercentList(ExploreConfig.getExploreInfo(1), 60)[1].award.itemId);
        Assert.Equal(5, OccupyAward.getOccupyAwardItem(10106).timeTaskAwardList[1].TaskAward2.count);
        Assert.Equal(3, PVPRewardConfig.PVPRewardList.Count);
        Assert.Equal(2301, RankRewardConfig.pveLevelRankList[0].awardList[1].itemId);
        Assert.Equal(60, TaskGiftConfig.TaskGiftList[1].score);

        // A second start loads nothing again (every table would find its keys taken).
        TableLoader.loadAll();
    }

    [Fact]
    public void LevelDetailReadsEveryElementKind()
    {
        TableLoader.loadAll();
        // Level 10101's file holds at least one element of every kind read below.
        LevelDetailConfig level = LevelDetailConfig.loadDetail(10101);

        Assert.Equal(GameType.Normal, level.gameType);
        Assert.Equal(GameStarEnum.PassTimeLimite, level.star2.starType);
        Assert.Equal(new[] { "120" }, level.star2.param);
        Assert.Equal(new[] { "300" }, level.pass.param);
        Assert.Equal("birth", level.birth);
        Assert.Equal(3, level.stageList.Count);
        Assert.Equal("Hold the line!", level.getStageConfig("s2").helperConfig.chat);
        // A stage with a big boss makes this true; "s3" holds the boss whose scale is read next.
        Assert.True(level.isBigBossLevel());
        LevelMob boss = level.getStageConfig("s3").stageMobs[0];
        Assert.Equal(1.5f, boss.bossScale);
        Assert.Equal(1, boss.skillTriggers[0].skillColumn);
        // Towers and gates take the fixed job of their kind from the battle table.
        TowerConfig arrow = level.getTowerConfig("t1");
        Assert.Equal(BuildingType.ArrowTower, arrow.towerType);
        // The arrow tower's job comes from the battle table (90), not from the level file; the
        // other tower kind gets 91 and the gate gets 93.
        Assert.Equal(90, arrow.mobData.jobId);
        Assert.Single(arrow.guardMob);
        Assert.Equal(91, level.getTowerConfig("t2").mobData.jobId);
        GateConfig gate = level.getGateConfig("g1");
        Assert.Equal(93, gate.mobData.jobId);
        Assert.Equal(2, gate.carryMob.Count);
        Assert.Equal(BoxDrop.Gold, level.getBoxConfig("b1").boxDrop);
        Assert.Equal(BoxDrop.HP, level.getBoxConfig("b2").boxDrop);
        Assert.Equal(3, level.getCageConfig("c1").cageMob.jobId);
        Assert.NotNull(level.getAirwallConfig("w1"));
        Assert.Equal(2, level.chatPops.Count);
        Assert.Equal("normal", level.cameraDefault.tag);
        Assert.Equal(2, level.cameraSettings.Count);

        LevelDetailConfig boss30001 = LevelDetailConfig.loadDetail(30001);
        Assert.Equal(GameType.WorldBoss, boss30001.gameType);
        Assert.Equal(WorldBossPart.BODY, boss30001.getWorldBossConfig("wb_body").part);
        Assert.Equal(BattleHeroEnum.BigBoss, boss30001.getWorldBossConfig("wb_body").mobData.bossFlag);
        Assert.True(boss30001.worldBossNPCConfigList[0].actionIdle);
        Assert.Equal(3, boss30001.worldBossTargetTeamConfig.jobMax);
        Assert.True(boss30001.testFighting);
        Assert.Equal(2, boss30001.testMobs.Count);
        // Flush waves run by their id, whatever the file order.
        Assert.Equal(new[] { 1, 2 }, boss30001.flushList.ConvertAll(f => f.index));

        // A level id with no detail file gives null instead of throwing.
        Assert.Null(LevelDetailConfig.loadDetail(10199));
    }

    [Fact]
    public void XmlConvertersReadEmptyAndMissingValuesAsZero()
    {
        XmlDocument doc = new XmlDocument();
        // The attributes hold awkward input: padded spaces, a non-number inside a list, a two-part
        // vector and a number used as a flag.
        doc.LoadXml("<r a=\" 0.05 \" list=\"3,x,5\" v=\"1,2\" flag=\"true\" n=\"2\"/>");
        XmlElement e = doc.DocumentElement;

        // GetAttribute returns "" for a missing attribute, so this checks that an empty string
        // converts to 0.
        Assert.Equal(0, XmlLoad.convertInt(e.GetAttribute("missing")));
        Assert.Equal(0, XmlLoad.convertInt(null));
        Assert.Equal(0f, XmlLoad.convertFloat(null));
        Assert.Equal(0.05f, XmlLoad.convertFloat(e.GetAttribute("a")));
        Assert.Empty(XmlLoad.convertIntArray(e.GetAttribute("missing")));
        // The bad entry "x" becomes 0 in place, so the list keeps three slots.
        Assert.Equal(new[] { 3, 0, 5 }, XmlLoad.convertIntArray(e.GetAttribute("list")));
        Assert.Empty(XmlLoad.convertStringArray(""));
        Assert.False(XmlLoad.convertBool(e.GetAttribute("missing")));
        Assert.True(XmlLoad.convertBool(e.GetAttribute("flag")));
        // "2" also reads as true.
        Assert.True(XmlLoad.convertBool(e.GetAttribute("n")));
        // The missing third part of "1,2" becomes z = 0.
        Assert.Equal(new Vector3(1, 2, 0), XmlLoad.converVector(e.GetAttribute("v")));
        Assert.Equal(0, StringUtil.integer(null));
        // A table path with no file gives null.
        Assert.Null(XmlLoad.resourceXmlLoad("config/Common/noSuchTable"));
    }

    [Fact]
    public void LoadMgrTakesAnAssetFromItsBundleWhenTheManifestNamesIt()
    {
        string saved = EngineLoop.dataPath;
        // A unique temporary root keeps this test's files apart from the shipped data and from
        // other runs.
        string root = Path.Combine(Path.GetTempPath(), "tables-" + Guid.NewGuid().ToString("N"));
        try
        {
            EngineLoop.dataPath = root;
            Write(root, "Resources/config/Common/probe.xml", "<root from=\"resources\"/>");
            Write(root, "Resources/config/localization/probe.xml", "<root from=\"resources\"/>");
            // The same probe exists in Resources and in the persistent bundle folder, marked by
            // its "from" value, so the result shows which copy was read.
            Write(root, "persistent/config_localization/probe.xml", "<root from=\"bundle\"/>");
            // The manifest names only the config_localization bundle, so only paths under
            // config/localization are redirected.
            Write(root, "persistent/manifest.json", "{\"config_localization\": []}");
            // The manifest is read at load time, so it must be reloaded after the files are
            // written.
            ABManifest.load();

            Assert.Equal("bundle", From("config/localization/probe"));
            Assert.Equal("resources", From("config/Common/probe"));
        }
        finally
        {
            // An empty manifest is written and loaded while dataPath still points at the temporary
            // root, so no redirect is left for later tests before the folder is deleted.
            Write(root, "persistent/manifest.json", "{}");
            ABManifest.load();
            EngineLoop.dataPath = saved;
            Directory.Delete(root, true);
        }
    }

    static string From(string path)
    {
        // Reads the "from" marker of the loaded document's root, which throws if the path resolved
        // to nothing.
        return XmlLoad.resourceXmlLoad(path).DocumentElement.GetAttribute("from");
    }

    static void Write(string root, string file, string text)
    {
        string path = Path.Combine(root, file);
        // Creates any missing parent folders so nested paths can be written in one call.
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
    }
}
