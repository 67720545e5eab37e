using Protocol;
using UnityEngine;

/// <summary>
/// The campaign map: the normal or elite maps (isElite) and a level's battle info. Opened from
/// the city gate, tasks and the level nodes.
/// </summary>
public class BattleUIMgr : UIViewBase
{
    public static BattleUIMgr instance;
    public bool isElite;
    /// <summary>The level whose battle info is shown (0 for none).</summary>
    public int infoLevelId;

    void Awake()
    {
        instance = this;
    }

    /// <summary>The map as it was left (the normal maps the first time).</summary>
    public static void GotoDefault()
    {
        UIManager.inst.openView<BattleUIMgr>();
    }

    public static void GotoNormalMap()
    {
        UIManager.inst.openView<BattleUIMgr>().isElite = false;
    }

    public static void GotoEliteMap()
    {
        UIManager.inst.openView<BattleUIMgr>().isElite = true;
    }

    /// <summary>The map of that level with its battle info open.</summary>
    public static void GotoLevelIdAndTipOn(int levelId)
    {
        BattleUIMgr map = UIManager.inst.openView<BattleUIMgr>();
        LevelConfig level = LevelTable.getLevelConfig(levelId);
        map.isElite = level != null && level.levelType == LevelTypeEnum.IZonesLevelElite;
        map.openBattleInfoPanel(levelId);
    }

    public void openBattleInfoPanel(int levelId)
    {
        infoLevelId = levelId;
        GoUtil.child(gameObject, "BattleInfoPanel").SetActive(true);
        UIEventListener.Get(GoUtil.child(gameObject, "BattleInfoPanel/FightBtn")).onClick = fightClick;
    }

    // The server takes the level's stamina and lets the player fight it.
    void fightClick(GameObject go)
    {
        NetworkMsg.fightLevel(infoLevelId, delegate (object resp, int errCode)
        {
            FightLevelResp fight = resp as FightLevelResp;
            if (errCode != 0 || fight.reqResult != 0)
                return;
            Player.getPlayBaseInfo().staminaPoint = fight.playerStamina;
            PlayerGame.startLevel(fight.levelId);
        });
    }
}
