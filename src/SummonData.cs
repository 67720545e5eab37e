using UnityEngine;

/// <summary>
/// The summon screen (the summon building's): a summon button per kind (item draws on the gold
/// panel, diamond draws on the diamond panel), free when a free draw is ready; the server's draw
/// plays in the result panel, whose OK puts it away and whose "Summon again" draws the same kind
/// once more. When a summon's reveal ends it asks the summon kinds again, as their free draws and
/// counts changed. Its "Close" puts the screen away.
/// </summary>
public class SummonData : UIViewBase
{
    public SummonResult result;
    int cost;
    SummonType drawn;

    void Awake()
    {
        result = GoUtil.child(gameObject, "Result").AddComponent<SummonResult>();
        result.summonData = this;
        result.gameObject.SetActive(false);
        onClick("GoldPanel/SummonBtn", delegate { draw(SummonType.summonItem); });
        onClick("DiamondPanel/SummonBtn", delegate { draw(SummonType.summonDiamond); });
        UIEventListener.Get(GoUtil.child(result.gameObject, "OK")).onClick = delegate
        {
            result.OKbtn();
            result.gameObject.SetActive(false);
        };
        UIEventListener.Get(GoUtil.child(result.gameObject, "Sprite")).onClick = delegate { draw(drawn); };
        closeOn("Close");
        Player.getSummonManager().summonChanged += showResult;
    }

    void OnDestroy()
    {
        Player.getSummonManager().summonChanged -= showResult;
    }

    void draw(SummonType type)
    {
        drawn = type;
        SummonManager summon = Player.getSummonManager();
        SummonInfo info = summon.getSummonInfoByType(type);
        bool free = summon.bSummonFree(type);
        cost = free || info == null ? 0 : info.summonPrice;
        summon.SummonItemData((int)type, (int)(free ? FreeSummon.freeSummon : FreeSummon.costSummon));
    }

    void showResult()
    {
        result.gameObject.SetActive(true);
        result.Init(cost, Player.getSummonManager().SummonItemList);
    }

    public void summonResponse()
    {
        Player.getSummonManager().GetSummonData();
    }
}
