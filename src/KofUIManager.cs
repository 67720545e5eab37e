using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The KOF screen: the attack (teamType 0) and defence (1) teams the player picks, as the KOF
/// data keeps them. The teams last saved fill the slots when it first opens; the picking panel
/// ("ChooseHero") has a card per hero the player can field, strongest first, and the attack
/// team's picked heroes stand in their slots.
/// </summary>
public class KofUIManager : UIViewBase
{
    void Awake()
    {
        closeOn("CloseBtn");
        KofDataManager data = Player.getKofDataManager();
        if (data.kOfChoosedFightInfoList.Count == 0)
            data.GetLastFightInfoList();
        if (data.kOfChoosedDefendInfoList.Count == 0)
            data.GetDefendInfoList();
        GameObject panel = GoUtil.child(gameObject, "ChooseHero");
        KofChooseheroCtr choose = panel.AddComponent<KofChooseheroCtr>();
        GameObject grid = GoUtil.child(panel, "Scroll View/Grid");
        foreach (PlayerHeroData hero in data.GetHeroLists())
        {
            GameObject card = GoUtil.addChild(grid, LoadMgr.getUiResourceByUiEnemAndUiName(ASSETBUNDLE_UI.KOFPVP, "KofHeroItem"), hero.getJobId().ToString());
            GoUtil.getComponent<UISprite>(card, "Icon").spriteName = hero.getIconName();
            card.AddComponent<KofHeroItemCtr>().curHeroId = hero.getJobId();
        }
        grid.GetComponent<UIGrid>().Reposition();
        foreach (KOfChoosedInfo slot in data.kOfChoosedFightInfoList)
        {
            if (slot.choosed)
                choose.LoadChooseHeroPanelModel(slot.heroId, slot.index);
        }
    }

    public static List<KOfChoosedInfo> getTeam(int teamType)
    {
        KofDataManager data = Player.getKofDataManager();
        return teamType == 0 ? data.kOfChoosedFightInfoList : data.kOfChoosedDefendInfoList;
    }

    /// <summary>Whether the hero is in that team.</summary>
    public bool JudgeHeroChoice(int teamType, int heroId)
    {
        return getTeam(teamType).Exists(info => info.choosed && info.heroId == heroId);
    }
}

/// <summary>
/// The KOF team-picking panel: the team's slots (numbered from 1) and the model of each picked
/// hero under "Model" + slot.
/// </summary>
public class KofChooseheroCtr : MonoBehaviour
{
    /// <summary>The slot the next pick of the attack team goes into.</summary>
    public int curNotChoicedIndex;
    private Dictionary<int, GameObject> models = new Dictionary<int, GameObject>();

    void Awake()
    {
        curNotChoicedIndex = getShouldChoosedIndex(0);
    }

    /// <summary>The lowest free slot, or -1 when the team is full.</summary>
    public int getShouldChoosedIndex(int teamType)
    {
        int index = -1;
        foreach (KOfChoosedInfo info in KofUIManager.getTeam(teamType))
        {
            if (!info.choosed && (index < 0 || info.index < index))
                index = info.index;
        }
        return index;
    }

    /// <summary>The hero's slot, or -1 when it is not in the team.</summary>
    public int getCurChoosedIndex(int teamType, int heroId)
    {
        KOfChoosedInfo slot = KofUIManager.getTeam(teamType).Find(info => info.choosed && info.heroId == heroId);
        return slot != null ? slot.index : -1;
    }

    public bool CheckIfChooseInfoFull(int teamType)
    {
        return getShouldChoosedIndex(teamType) < 0;
    }

    /// <summary>Puts the hero in the slot (picked) or frees the slot.</summary>
    public void ResetChoosedInfo(int teamType, int index, int heroId, bool choosed, bool pick)
    {
        KOfChoosedInfo slot = KofUIManager.getTeam(teamType).Find(info => info.index == index);
        slot.choosed = choosed;
        slot.heroId = choosed ? heroId : 0;
        Log.trace("kof", (pick ? "pick " : "drop ") + heroId + " at " + index);
        curNotChoicedIndex = getShouldChoosedIndex(teamType);
    }

    public void LoadChooseHeroPanelModel(int heroId, int index)
    {
        GameObject model = Instantiate(HeroResource.getHeroPrefeb(heroId));
        model.name = heroId.ToString();
        model.transform.parent = GoUtil.child(gameObject, "Model" + index).transform;
        model.transform.localPosition = Vector3.zero;
        models[heroId] = model;
    }

    public void DeleteHeroModel(int heroId)
    {
        GameObject model;
        if (models.TryGetValue(heroId, out model))
        {
            Destroy(model);
            models.Remove(heroId);
        }
    }
}
