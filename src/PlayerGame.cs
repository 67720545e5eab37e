using System;
using System.Collections.Generic;
using Protocol;
using UnityEngine;

/// <summary>The fight the player is in and what fights give.</summary>
public static class PlayerGame
{
    /// <summary>The first level of the campaign (PVEManager's first normal level).</summary>
    private const int firstFightLevel = 10100;

    private static IGame currentGame;
    private static LevelDetailConfig currentLevel;
    // What the scene held before the level's fight; the rest is the fight's (null out of a fight).
    private static HashSet<GameObject> sceneBeforeFight;

    /// <summary>level is null for a fight without a level (a test fight).</summary>
    public static void setCurrentGame(IGame game, LevelDetailConfig level)
    {
        currentGame = game;
        currentLevel = level;
    }

    /// <summary>The heroes the player sends into a campaign fight.</summary>
    public static List<PlayerHeroData> getPVETeam()
    {
        return Player.getHeroTable().getHeroList(PlayerTeamTypes.PVE);
    }

    /// <summary>
    /// Plays a campaign level the server let the player fight: its scene placed, the player's
    /// PVE heroes as the team (with the helper's hero, if one was chosen) under the battle
    /// camera, the level's pass rule as the time limit, the fight screen opened.
    /// </summary>
    public static MOBAControl startLevel(int levelId, HelperInfo helper)
    {
        sceneBeforeFight = new HashSet<GameObject>(GameObject.FindObjectsOfType<GameObject>());
        UnitSpawner.init();
        UnitSpawner.battleMode(true);
        LevelDetailConfig level = LevelDetailConfig.loadDetail(levelId);
        placeScene(level);
        SceneBuilder.init(level);
        Team team = new Team(Vector3.right, Vector3.zero, true, CampEnum.CampBlue);
        team.init(new List<HeroData>(getPVETeam()));
        team.createTeam();
        if (helper != null)
        {
            ICharacter hero = UnitSpawner.createChar(PlayerHeroData.createPlayerHeroData(helper.heroJobId, helper.heroLevel, helper.heroEvolve),
                Vector3.zero, team.teamQuaternion(), CampEnum.CampBlue, false);
            hero.BattleHeroType = BattleHeroEnum.HelperHero;
            team.addExtra(hero, TeamMember.MemberType.Helper);
        }
        CameraFollow.followTarget(team.getLeader().HeroLogic.getTransform(), level.cameraDefault ?? BattleConfig.cameraDefault);
        team.onTeamleaderChange += () => CameraFollow.followTarget(team.getLeader().HeroLogic.getTransform());
        bool timed = level.pass != null && level.pass.starType == GameStarEnum.PassTimeLimite;
        int timeLimit = timed ? StringUtil.integer(level.pass.param[0]) : 0;
        MOBAControl game = level.gameType == GameType.WorldBoss ? new WorldBossGame(team, SceneBuilder.Instance, timeLimit)
            : new MOBAControl(team, SceneBuilder.Instance, timeLimit);
        setCurrentGame(game, level);
        game.startPlay();
        return game;
    }

    /// <summary>
    /// Leaves the level's fight, as the client's change of scene does: what the fight put in the
    /// scene goes, with its timers, buffs and auras.
    /// </summary>
    public static void leaveLevel()
    {
        if (sceneBeforeFight == null)
            return;
        BSTimer.clear();
        BuffDriver.Instance.clear();
        AuraPool.clear();
        foreach (GameObject go in GameObject.FindObjectsOfType<GameObject>())
        {
            if (go.transform.parent == null && !sceneBeforeFight.Contains(go))
                GameObject.Destroy(go);
        }
        sceneBeforeFight = null;
    }

    /// <summary>
    /// The level's scene objects, which the client's scenes hold and the level file gives no
    /// place for: one stage anchor per stage in a row along the road, each tower beside the road
    /// half-way before its stage, the world boss's body ahead with an arm on either side.
    /// </summary>
    public static void placeScene(LevelDetailConfig level)
    {
        for (int i = 1; i <= level.stageList.Count; i++)
        {
            StageAnchor anchor = new GameObject("s" + i).AddComponent<StageAnchor>();
            anchor.stageIndex = i;
            anchor.transform.position = new Vector3(14 * i, 0, 0);
        }
        int towerIndex = 0;
        foreach (TowerConfig tower in level.towerList.Values)
            placeBuilding(tower.Id, tower.towerType, new Vector3(14 * ++towerIndex - 7, 0, 3));
        foreach (WorldBossConfig part in level.WorldBossList.Values)
        {
            if (part.part == WorldBossPart.BODY)
                placeBuilding(part.Id, BuildingType.WorldBoss, new Vector3(8, 0, 0));
            else
                placeBuilding(part.Id, BuildingType.WorldBossArm, new Vector3(6, 0, part.part == WorldBossPart.LEFT ? 3 : -3));
        }
    }

    private static void placeBuilding(string id, BuildingType type, Vector3 position)
    {
        Building building = new GameObject(id).AddComponent<Building>();
        building.buildingID = id;
        building.buildingType = type;
        building.camp = CampEnum.CampRed;
        building.transform.position = position;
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

    /// <summary>0 for a fight without a level, which is not reported to the server.</summary>
    public static int getCurrentLevelId()
    {
        return currentLevel == null ? 0 : currentLevel.Id;
    }

    public static LevelConfig getCurrentLevelConfig()
    {
        return LevelTable.getLevelConfig(getCurrentLevelId());
    }

    /// <summary>The heroes of the current fight by slot.</summary>
    public static PlayerTeam getCurrentTeam()
    {
        if (currentGame == null)
            return null;
        PlayerTeam team = new PlayerTeam();
        for (int i = 0; currentGame.getHero(i) != null; i++)
            team.getTeamHeros()[i] = currentGame.getHero(i).getHeroData() as PlayerHeroData;
        return team;
    }

    /// <summary>A result screen: the prefab on the fight screen, named name (if given).</summary>
    public static GameObject createUI(string path, string name)
    {
        GameObject ui = EffectTable.instantiatePrefab(path);
        ui.transform.parent = currentGame.getFightUI().transform;
        if (name != null)
            ui.name = name;
        return ui;
    }

    // The fight's result to the server: the stars won (0 for a loss), the battle time, the
    // dungeon's waves or the heroes the trial killed; the reply's loot is taken into the player,
    // and a won campaign level's stars and progress. reqOK is false when the server did not take
    // the result.
    private static void reportFight(int dungeonFlush, List<int> heroTrialKill, Action<BattleLoot, bool> callback)
    {
        bool star1, star2, star3;
        currentGame.checkStar(out star1, out star2, out star3);
        FightLootReq req = new FightLootReq();
        req.levelId = getCurrentLevelId();
        req.battleTime = currentGame.battleTimeUsed();
        req.battleResult = (star1 ? 1 : 0) + (star2 ? 1 : 0) + (star3 ? 1 : 0);
        req.dungeonFlush = dungeonFlush;
        req.heroTrialKill.AddRange(heroTrialKill);
        NetworkMsg.getFightLootReq(req, delegate (object resp, int errCode)
        {
            if (errCode == Errors.OK && req.battleResult > 0)
                levelWon(req.levelId, req.battleResult);
            callback(errCode == Errors.OK ? readBattleLoot(((FightLootResp)resp).battleLoot) : null, errCode == Errors.OK);
        });
    }

    // A won campaign level: the progress reaches it, and it keeps its best stars.
    private static void levelWon(int levelId, int stars)
    {
        PVEManager pve = Player.getPVEManager();
        LevelTypeEnum type = PVELevelId.parse(levelId).levelType;
        if (type == LevelTypeEnum.IZonesLevelNormal && levelId > pve.finalNormalLevel)
            pve.finalNormalLevel = levelId;
        else if (type == LevelTypeEnum.IZonesLevelElite && levelId > pve.finalEliteLevel)
            pve.finalEliteLevel = levelId;
        pve.setLevelStar(levelId, stars);
    }

    public static void completeGame(Action<BattleLoot, bool> callback)
    {
        reportFight(0, new List<int>(), callback);
    }

    public static void completeDungeonGame(int finishFlush, Action<BattleLoot, bool> callback)
    {
        reportFight(finishFlush, new List<int>(), callback);
    }

    public static void completeHeroTrialGame(Action<BattleLoot, bool> callback)
    {
        IHeroTrialDetail trial = currentGame.getGameDetail() as IHeroTrialDetail;
        reportFight(0, trial == null ? new List<int>() : trial.getKilledHero(), callback);
    }

    // The expedition, dragon-treasure, raid, arena and occupation fights are not played in this
    // program (nothing starts them), so their results go to no server: their screens get no loot.
    public static void completeExpeditionGame(Action<BattleLoot, int> callback)
    {
        callback(null, 0);
    }

    public static void completeDargonTreasureGame(Action<BattleLoot, int> callback)
    {
        callback(null, 0);
    }

    public static void completePlunderGame(Action<BattleLoot, int> callback)
    {
        callback(null, 0);
    }

    public static void completePVPGame(Action<BattleLoot, int> callback)
    {
        callback(null, 0);
    }

    public static void completeOccupyGame(Action callback)
    {
        callback();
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
