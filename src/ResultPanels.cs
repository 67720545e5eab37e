using UnityEngine;

/// <summary>
/// The win panel of a campaign fight: the loot (gold, diamonds, battle points, one icon per drop
/// in "ItemGrid") and the first-win mark; "NoReward" shows when the server did not take the
/// result. Its close button leaves the fight for the screen below (the campaign map). The other
/// modes' result panels show their loot the same way.
/// </summary>
public class WinPanelNew : MonoBehaviour
{
    void Awake()
    {
        UIEventListener.Get(GoUtil.child(gameObject, "Panel/closebutton")).onClick = go =>
            UIManager.inst.closeWindowReq(AddScriptForFightUINew.Instance.gameObject);
    }

    public void setData(BattleLoot loot, bool reqOK)
    {
        GoUtil.child(gameObject, "NoReward").SetActive(!reqOK);
        showLoot(gameObject, loot);
    }

    public void setFirstWin(bool firstWin)
    {
        GoUtil.child(gameObject, "FirstWin").SetActive(firstWin);
    }

    public static void showLoot(GameObject panel, BattleLoot loot)
    {
        GoUtil.getComponent<UILabel>(panel, "Gold").text = loot.gold.ToString();
        GoUtil.getComponent<UILabel>(panel, "Diamond").text = loot.diamond.ToString();
        GoUtil.getComponent<UILabel>(panel, "Fpoint").text = loot.fightPoint.ToString();
        UIGrid grid = GoUtil.getComponent<UIGrid>(panel, "ItemGrid");
        for (int i = 0; i < loot.dropItems.Count; i++)
        {
            GameObject item = new GameObject(i.ToString());
            item.transform.parent = grid.transform;
            UIFunc.setItemIconAndBackground(item.AddComponent<UISprite>(), loot.dropItems[i]);
            item.AddComponent<PlunderWinRewardInfo>().award = loot.dropItems[i];
        }
        grid.Reposition();
    }
}

/// <summary>The lose panel: the tip on what to strengthen.</summary>
public class LosePanelNew : MonoBehaviour
{
    public void setData()
    {
        GoUtil.getComponent<UILabel>(gameObject, "LoseTip").text = Text.getText("battleLoseTip");
    }
}

/// <summary>The world boss's result: the damage the team dealt; its close button leaves the fight.</summary>
public class WorldBossWinBattle : MonoBehaviour
{
    void Awake()
    {
        UIEventListener.Get(GoUtil.child(gameObject, "Panel/closebutton")).onClick = go =>
            UIManager.inst.closeWindowReq(AddScriptForFightUINew.Instance.gameObject);
    }

    public void UpdateUI()
    {
        GoUtil.getComponent<UILabel>(gameObject, "Damage").text = teamDamage().ToString();
    }

    public static int teamDamage()
    {
        int damage = 0;
        for (int i = 0; PlayerGame.getCurrentGame().getHero(i) != null; i++)
            damage += PlayerGame.getCurrentGame().getHero(i).getDamageCount();
        return damage;
    }
}

/// <summary>The result of an arena, expedition or dragon-treasure win: its loot.</summary>
public class PvpWinBattleData : MonoBehaviour
{
    public void UpdateUI(BattleLoot loot)
    {
        WinPanelNew.showLoot(gameObject, loot ?? new BattleLoot());
    }

    public void UpdateDragon(BattleLoot loot)
    {
        UpdateUI(loot);
    }

    public void setResponse(BattleLoot loot)
    {
        UpdateUI(loot);
    }
}

/// <summary>The result of a won occupation: the level is the player's.</summary>
public class PvpOccupyData : MonoBehaviour
{
    public void UpdateUI()
    {
        GoUtil.getComponent<UILabel>(gameObject, "Desc").text = Text.getText("occupySuccess");
    }
}

/// <summary>The result of a won raid: its loot.</summary>
public class PlunderWinBattle : MonoBehaviour
{
    public void setData(BattleLoot loot)
    {
        WinPanelNew.showLoot(gameObject, loot ?? new BattleLoot());
    }
}

/// <summary>
/// One drop on a result panel: its reward, and where its info tip goes (slot, position, size)
/// while it is pressed.
/// </summary>
public class PlunderWinRewardInfo : MonoBehaviour
{
    public TaskAward award;
    public Vector3 tipPos;

    public void UpdatePos(int index, float x, float y, int width, int height)
    {
        tipPos = new Vector3(x + index * width, y + height, 0);
    }
}

/// <summary>One hero's row of experience on a result panel: name and level.</summary>
public class HeroExpInfoNew : MonoBehaviour
{
    public void InitUI(string uid, BattleLoot loot, int exp)
    {
        PlayerHeroData hero = Player.getHeroTable().getHeroData(uid);
        GoUtil.getComponent<UILabel>(gameObject, "Name").text = hero.getJobConfig().name;
        GoUtil.getComponent<UILabel>(gameObject, "Lv").text = Text.getText("Lv") + hero.getLevel();
    }
}
