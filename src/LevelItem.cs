using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A stage node on the campaign map, set by the map: its level, the level whose map place it
/// takes, elite or not, and its state (setting it repaints the node once the node is set up).
/// </summary>
public class LevelItem : MonoBehaviour
{
    public int levelId;
    public int posLevelId;
    public bool isElite;
    protected bool inited;
    private LevelStateEnum levelState = LevelStateEnum.Locked;

    public LevelStateEnum LevelState
    {
        get { return levelState; }
        set
        {
            levelState = value;
            refreshLevelItem();
        }
    }

    /// <summary>The way on to the next stage shows where the map has one.</summary>
    protected void refreshWayGo(GameObject wayGo)
    {
        wayGo.SetActive(LevelTable.getNextIZoneLevelId(levelId) != levelId);
    }

    public virtual void refreshLevelItem()
    {
    }

    public virtual void refreshOccupantNickLabel()
    {
    }

    public virtual void showLevelTip()
    {
    }

    public virtual void levelItemClick(GameObject go)
    {
    }
}

/// <summary>The hero model standing on the stage to play next; a click on it opens the stage's battle info.</summary>
public class LevelHeroPlay : MonoBehaviour
{
    public int levelId;

    void OnClick()
    {
        BattleUIMgr.instance.openBattleInfoPanel(levelId);
    }
}

/// <summary>Who holds a campaign stage (occupation).</summary>
public class LevelOccupyInfo
{
    public string occupantNick;
}

/// <summary>The occupied campaign stages by level.</summary>
public class OccupyDataManager
{
    private Dictionary<int, LevelOccupyInfo> levels = new Dictionary<int, LevelOccupyInfo>();

    /// <summary>The stage's holder, or null when nobody holds it.</summary>
    public LevelOccupyInfo getLevelOccupyInfo(int levelId)
    {
        LevelOccupyInfo info;
        levels.TryGetValue(levelId, out info);
        return info;
    }
}
