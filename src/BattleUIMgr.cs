using System.Collections.Generic;
using Protocol;
using UnityEngine;

/// <summary>
/// The campaign map: the stage nodes of the current normal or elite map (isElite, switched by
/// NormalBtn and EliteBtn) with the map's stars and star chests, and a level's battle info: its
/// name, the stars won and its stamina cost, the helpers to choose from, sweep and fight. Opened
/// from the city gate, tasks and the level nodes.
/// </summary>
public class BattleUIMgr : UIViewBase
{
    public static BattleUIMgr instance;
    public bool isElite;
    /// <summary>The level whose battle info is shown (0 for none).</summary>
    public int infoLevelId;
    // The helper chosen in the battle info (null for none).
    private HelperInfo helper;
    private GameObject info;

    // The map's star chests open at these stars.
    static readonly int[] chestStars = { 6, 12, 18 };

    void Awake()
    {
        instance = this;
        PVEManager pve = Player.getPVEManager();
        pve.delegateSetLevelStar += showMap;
        pve.delegatetLevelStarAwardDelegate += rewards => showMap();
        pve.delegateHelperInfo += showHelpers;
        pve.delegateSweepInfo += showSweep;
        UIEventListener.Get(GoUtil.child(gameObject, "NormalBtn")).onClick = go => GotoNormalMap();
        UIEventListener.Get(GoUtil.child(gameObject, "EliteBtn")).onClick = go => GotoEliteMap();
        // Hidden, not destroyed: the campaign's listeners above stay on this map.
        UIEventListener.Get(GoUtil.child(gameObject, "CloseBtn")).onClick = go =>
            UIManager.inst.closeWindowReq(gameObject, WindowCloseEffect.none, false, true, null);
        foreach (int star in chestStars)
        {
            int chest = star;
            UIEventListener.Get(GoUtil.child(gameObject, "StarChest/" + star)).onClick = go =>
                Player.getPVEManager().tryGetLevelStarAward(mapId(), isElite ? 2 : 1, chest);
        }
        info = GoUtil.child(gameObject, "BattleInfoPanel");
        UIEventListener.Get(GoUtil.child(info, "FightBtn")).onClick = fightClick;
        UIEventListener.Get(GoUtil.child(info, "SweepBtn")).onClick = sweepClick;
        UIEventListener.Get(GoUtil.child(info, "CloseBtn")).onClick = go =>
        {
            infoLevelId = 0;
            info.SetActive(false);
        };
        // Hidden, as the prefab holds it, until a stage is chosen.
        info.SetActive(false);
    }

    /// <summary>The map as it was left (the normal maps the first time).</summary>
    public static void GotoDefault()
    {
        UIManager.inst.openView<BattleUIMgr>().showMap();
    }

    public static void GotoNormalMap()
    {
        openMap(false);
    }

    public static void GotoEliteMap()
    {
        openMap(true);
    }

    static BattleUIMgr openMap(bool elite)
    {
        BattleUIMgr map = UIManager.inst.openView<BattleUIMgr>();
        map.isElite = elite;
        map.showMap();
        return map;
    }

    /// <summary>The map of that level with its battle info open.</summary>
    public static void GotoLevelIdAndTipOn(int levelId)
    {
        LevelConfig level = LevelTable.getLevelConfig(levelId);
        openMap(level != null && level.levelType == LevelTypeEnum.IZonesLevelElite).openBattleInfoPanel(levelId);
    }

    int mapId()
    {
        return isElite ? Player.getPVEManager().finalEliteMap : Player.getPVEManager().finalNormalMap;
    }

    /// <summary>
    /// The current map drawn anew: a stage node per level of the map ("Map/Levels/&lt;id&gt;"),
    /// passed up to the player's progress, the next one on tip, the rest locked; the map's stars
    /// and which chests are taken; the open battle info.
    /// </summary>
    public void showMap()
    {
        PVEManager pve = Player.getPVEManager();
        LevelTypeEnum type = isElite ? LevelTypeEnum.IZonesLevelElite : LevelTypeEnum.IZonesLevelNormal;
        int passed = isElite ? pve.finalEliteLevel : pve.finalNormalLevel;
        Transform nodes = clearRows("Map/Levels");
        foreach (int levelId in LevelTable.getMapLevelIds(type, mapId()))
        {
            GameObject node = Instantiate(LoadMgr.getUiResourceByUiEnemAndUiName(ASSETBUNDLE_UI.BattleUI, "P_bigLevel"));
            node.name = levelId.ToString();
            node.transform.parent = nodes;
            // Its three stars, as the prefab holds them.
            for (int star = 1; star <= 3; star++)
                GoUtil.getComponent<UISprite>(node, "starGrid/" + star);
            BigLevelItem item = node.AddComponent<BigLevelItem>();
            item.levelId = levelId;
            item.posLevelId = levelId;
            item.isElite = isElite;
            item.LevelState = levelId <= passed ? LevelStateEnum.Passed
                : levelId == LevelTable.getNextIZoneLevelId(passed) ? LevelStateEnum.OnTip : LevelStateEnum.Locked;
        }
        GoUtil.getComponent<UILabel>(gameObject, "StarChest/Stars").text = pve.getMapStars(type, mapId()) + "/" + chestStars[2];
        LevelStarAwardInfo chests = pve.getMapStarAwardInfo(type, mapId());
        bool[] taken = { chests.star6, chests.star12, chests.star18 };
        for (int i = 0; i < chestStars.Length; i++)
            GoUtil.getComponent<UISprite>(gameObject, "StarChest/" + chestStars[i] + "/Taken").gameObject.SetActive(taken[i]);
        if (infoLevelId != 0)
            showBattleInfo();
    }

    // The rows under that path go; the emptied parent is returned.
    Transform clearRows(string path)
    {
        Transform parent = GoUtil.child(gameObject, path).transform;
        foreach (Transform row in parent)
            Destroy(row.gameObject);
        parent.DetachChildren();
        return parent;
    }

    /// <summary>A stage's battle info; the helpers come when the server lists them.</summary>
    public void openBattleInfoPanel(int levelId)
    {
        infoLevelId = levelId;
        helper = null;
        info.SetActive(true);
        GoUtil.child(info, "SweepResult").SetActive(false);
        showBattleInfo();
        Player.getPVEManager().tryGetPVEHelper();
    }

    // The level's name, the stars won (Stars/1..3), its stamina cost and the chosen helper.
    void showBattleInfo()
    {
        LevelConfig level = LevelTable.getLevelConfig(infoLevelId);
        LevelInfo progress = Player.getPVEManager().getLevelInfo(infoLevelId);
        GoUtil.getComponent<UILabel>(info, "Name").text = level.name;
        GoUtil.getComponent<UILabel>(info, "Stamina").text = level.cost.ToString();
        for (int star = 1; star <= 3; star++)
            GoUtil.getComponent<UISprite>(info, "Stars/" + star).gameObject.SetActive(progress != null && star <= progress.star);
        GoUtil.getComponent<UILabel>(info, "Helper").text = helper == null ? string.Empty : helper.playerName;
    }

    // A row per helper the server offers (named after the player): a click chooses its hero to
    // fight along, a second click no helper.
    void showHelpers()
    {
        Transform rows = clearRows("BattleInfoPanel/Helpers");
        foreach (HelperInfo offered in Player.getPVEManager().getHelperList())
        {
            HelperInfo row = offered;
            GameObject item = new GameObject(row.playerName);
            item.transform.parent = rows;
            item.AddComponent<UILabel>().text = row.playerName + " " + Text.getText("Lv") + row.heroLevel + " " + JobTable.getJobById(row.heroJobId).name;
            UIEventListener.Get(item).onClick = go =>
            {
                helper = helper == row ? null : row;
                showBattleInfo();
            };
        }
        GoUtil.getComponent<UIGrid>(info, "Helpers").Reposition();
    }

    // A stage won with three stars is swept once for its stamina.
    void sweepClick(GameObject go)
    {
        LevelInfo progress = Player.getPVEManager().getLevelInfo(infoLevelId);
        if (progress == null || progress.star < 3)
            tip("sweepNeedThreeStars");
        else if (Player.getPlayBaseInfo().staminaPoint < LevelTable.getLevelConfig(infoLevelId).cost)
            tip("LackStamina");
        else
            Player.getPVEManager().tryGetSweepData(infoLevelId, 1);
    }

    // The last sweep's loot.
    void showSweep()
    {
        List<BattleLoot> loot = Player.getPVEManager().getSweepLevel().loot;
        GameObject result = GoUtil.child(info, "SweepResult");
        result.SetActive(true);
        clearRows("BattleInfoPanel/SweepResult/ItemGrid");
        WinPanelNew.showLoot(result, loot[loot.Count - 1]);
    }

    // The server takes the level's stamina and lets the player fight it with the PVE team and
    // the chosen helper; a refusal tips why.
    void fightClick(GameObject go)
    {
        HelperInfo fightHelper = helper;
        FightLevelReq req = new FightLevelReq();
        req.levelId = infoLevelId;
        foreach (PlayerHeroData hero in PlayerGame.getPVETeam())
            req.teamHeros.Add(hero.getUID());
        if (fightHelper != null)
        {
            // The helper's row names its hero by job only.
            req.helperId = fightHelper.playerName;
            req.helperHeroUId = fightHelper.heroJobId.ToString();
        }
        NetworkMsg.fightLevel(req, delegate (object resp, int errCode)
        {
            FightLevelResp fight = resp as FightLevelResp;
            if (errCode != Errors.OK || fight.reqResult != 0)
            {
                tip(errCode == Errors.LackStamina ? "LackStamina" : "levelUnOpen");
                return;
            }
            Player.getPlayBaseInfo().staminaPoint = fight.playerStamina;
            PlayerGame.startLevel(fight.levelId, fightHelper);
        });
    }

    static void tip(string key)
    {
        UIManager.inst.getView<CommonTipView>().newTip(Text.getText(key), null, Vector3.zero, 1f, true);
    }
}
