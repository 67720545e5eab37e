using System;
using System.Collections.Generic;
using Protocol;
using UnityEngine;

/// <summary>The texts of the summon result's buttons.</summary>
public class SummonDesc
{
    private static SummonDesc instance;
    public string OK;
    public string Summon;

    public static SummonDesc getInstance()
    {
        if (instance == null)
        {
            instance = new SummonDesc();
            instance.OK = Text.getText("summonOK");
            instance.Summon = Text.getText("summonAgain");
        }
        return instance;
    }
}

/// <summary>Timers of the screens, in milliseconds (on the scene's timers).</summary>
public static class UITimer
{
    public static void startTimer(int milliSeconds, Action<object> callback)
    {
        BSTimer.startTimer(milliSeconds, p => callback(p));
    }
}

/// <summary>One summoned thing's slot: frame, icon, name, count, stars.</summary>
public class SummonGoods : MonoBehaviour
{
    public TaskAward award;

    public void UpdateUI(string bg, string sprite, string name, int count, int star, TaskAward award)
    {
        this.award = award;
        GoUtil.getComponent<UISprite>(gameObject, "Bg").spriteName = bg;
        GoUtil.getComponent<UISprite>(gameObject, "Icon").spriteName = sprite;
        GoUtil.getComponent<UILabel>(gameObject, "Name").text = name;
        GoUtil.getComponent<UILabel>(gameObject, "Count").text = count.ToString();
        UIFunc.heroStarShow(GoUtil.child(gameObject, "Stars").transform, star);
    }
}

/// <summary>
/// The summoned hero shown large: name and stars, and for a hero the player had, the shards it
/// turned into. Its OK puts it away and lets the summon's reveal go on.
/// </summary>
public class SummonHeros : MonoBehaviour
{
    public SummonData summonData;

    void Awake()
    {
        UIEventListener.Get(GoUtil.child(gameObject, "OK")).onClick = delegate
        {
            gameObject.SetActive(false);
            summonData.result.gameObject.SetActive(true);
            summonData.result.Repeating();
        };
    }

    public void UpDateUI(string uid, bool isHave, int count, int star)
    {
        PlayerHeroData hero = Player.getHeroTable().getHeroData(uid);
        GoUtil.getComponent<UILabel>(gameObject, "Name").text = hero.getJobConfig().name;
        UIFunc.heroStarShow(GoUtil.child(gameObject, "Stars").transform, star);
        GoUtil.child(gameObject, "Shard").SetActive(isHave);
        GoUtil.getComponent<UILabel>(gameObject, "Shard/Label").text = count.ToString();
    }
}

/// <summary>The detail of a summoned thing, on its own panel.</summary>
public class SummonDetails : MonoBehaviour
{
}

/// <summary>The items in the player's bag.</summary>
public class BagManager
{
    private Dictionary<string, ItemDataProto> items;

    public BagManager(Dictionary<string, ItemDataProto> items)
    {
        this.items = items;
    }

    /// <summary>How many of the item the player has, over all its bag entries.</summary>
    public int getCount(int itemId)
    {
        int count = 0;
        foreach (ItemDataProto item in items.Values)
        {
            if (item.itemId == itemId)
                count += item.count;
        }
        return count;
    }
}
