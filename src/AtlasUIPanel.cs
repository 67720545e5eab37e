/*
 * Runs the atlas window, which lists either every hero or every equipment item in one shared
 * scrollable table. Awake splits job ids into owned and unowned once, loads the equipment list,
 * finds the child widgets and attaches the hero and equipment detail panels. OnViewOpen then
 * clears the table and starts a coroutine that sorts the entries and adds one item per frame
 * behind a wait view. Each item is named after its job or item id, and a click parses that name to
 * open the matching detail panel. Seven switch buttons, named 0 to 6, filter hero items by job
 * major.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class AtlasUIPanel : UIViewBase
{
    public static AtlasUIPanel instance;

    GameObject atlasPanel;
    GameObject heroInfoPanel;
    GameObject equipInfoPanel;

    UILabel titleLabel;
    UILabel collectedLable;
    UILabel collectedNumLable;

    GameObject closeBtn;

    UITable heroTable;

    GameObject heroItemPrefab;

    /// <summary>
    /// Filled once in Awake, so heroes gained while this component lives are not moved between
    /// these lists.
    /// </summary>
    List<int> ownHeros = new List<int>();
    List<int> unownHeros = new List<int>();
    List<ItemConfig> allEquip = new List<ItemConfig>();

    GameObject[] switchBtns = new GameObject[7];
    UILabel[] switchBtnLabels = new UILabel[7];

    GameObject switchGo;
    GameObject hightLightGo;

    /// <summary>
    /// Label colors for the selected switch button and for the others, given as 0 to 255 channels
    /// scaled to 0 to 1.
    /// </summary>
    Color check = new Color(255 / 255.0f, 242 / 255.0f, 154 / 255.0f);
    Color uncheck = new Color(194 / 255.0f, 142 / 255.0f, 107 / 255.0f);


    /// <summary>
    /// Holds every hero item built since the last opening; the filter reactivates all of these
    /// before it hides items by major.
    /// </summary>
    List<GameObject> allHerosGo = new List<GameObject>();

    public override WindowOpenType deafultOpenType
    {
        get
        {
            return WindowOpenType.hideOther;
        }
    }

	public override void registEvent () {
}
	public override void unRegistEvent () {
}
    public override IEnumerator OnViewOpen(params object[] paramList)
    {
        // The first parameter must be a boxed int, which is then cast to AtlasUIEnum; any other
        // boxed type makes the unboxing throw.
        AtlasUIEnum atlasUIEnum = (AtlasUIEnum)(int)paramList[0];
        // The items of an earlier opening go first, so the table holds only this gallery's.
        foreach (Transform item in heroTable.transform)
            Destroy(item.gameObject);
        // Because Destroy only takes effect at frame end, the children are also detached now to
        // keep them out of the table's child list while new items are added.
        heroTable.transform.DetachChildren();
        allHerosGo.Clear();
        setSwitchBtns(atlasUIEnum);
        switch (atlasUIEnum)
        {
            case AtlasUIEnum.Hero:
                // The hero view sits 50 units to the left; the equipment view sits at the origin.
                atlasPanel.transform.localPosition = new Vector3(-50, 0, 0);
                StartCoroutine(showHeroTable());
                break;
            case AtlasUIEnum.Equip:
                atlasPanel.transform.localPosition = Vector3.zero;
                StartCoroutine(showEquipTable());
                break;
        }
        return base.OnViewOpen(paramList);
    }
    void Awake()
    {
        if (null == instance)
        {
            instance = this;
        }
        setOwnOrUnownHero();
        allEquip = getAllEquipList();

        initGameObject();
        initText();
    }

    void initGameObject()
    {
        // Template for hero items; equipment items are built from an empty object instead.
        heroItemPrefab = LoadMgr.getUiResourceByUiEnemAndUiName(ASSETBUNDLE_UI.HeroUI, "HeroAtlasItem");
        atlasPanel = transform.FindChild("AtlasPanel").gameObject;
        heroInfoPanel = transform.FindChild("HeroInfoPanel").gameObject;
        // Both detail components are added before their panels are deactivated below. The click
        // handlers reach them only through their static instance fields.
        heroInfoPanel.AddComponent<AtlasHeroInfoPanel>();
        equipInfoPanel = transform.FindChild("EquipInfoPanel").gameObject;
        equipInfoPanel.AddComponent<AtlasEquipInfoPanel>();

        collectedLable = transform.FindChild("AtlasPanel/CollectedLable").GetComponent<UILabel>();
        collectedNumLable = transform.FindChild("AtlasPanel/CollectedNumLable").GetComponent<UILabel>();
        titleLabel = transform.FindChild("AtlasPanel/TitleLabel").GetComponent<UILabel>();
        heroTable = gameObject.transform.FindChild("AtlasPanel/Scroll View/Table").GetComponent<UITable>();
        closeBtn = transform.FindChild("AtlasPanel/CloseBtn").gameObject;
        UIEventListener.Get(closeBtn).onClick = closeBtnClick;

        hightLightGo = transform.FindChild("AtlasPanel/hightLightBg").gameObject;
        switchGo = transform.FindChild("AtlasPanel/SwitchBtn").gameObject;
        // The buttons must be named 0 to 6, because switchBtnClick parses that name as the job
        // major, with 0 meaning all.
        for (int i = 0; i < 7; i++)
        {
            switchBtns[i] = transform.FindChild("AtlasPanel/SwitchBtn/" + i).gameObject;
            UIEventListener.Get(switchBtns[i]).onClick = switchBtnClick;
            switchBtnLabels[i] = switchBtns[i].transform.GetComponentInChildren<UILabel>();
        }
        equipInfoPanel.SetActive(false);
        heroInfoPanel.SetActive(false);
    }
    void initText()
    {
        titleLabel.text = Text.getText("Atlas");

        switchBtnLabels[0].text = Text.getText("All");
        switchBtnLabels[1].text = Text.getText("JOB_MAJOR_DEFP");
        switchBtnLabels[2].text = Text.getText("JOB_MAJOR_DEFM");
        switchBtnLabels[3].text = Text.getText("JOB_MAJOR_ASSASSIN");
        switchBtnLabels[4].text = Text.getText("JOB_MAJOR_ARCHER");
        switchBtnLabels[5].text = Text.getText("JOB_MAJOR_MASTER");
        switchBtnLabels[6].text = Text.getText("JOB_MAJOR_SUPPORT");
    }
    void refreshSwitchClickEffect(int index)
    {
        for (int i = 0; i < switchBtnLabels.Length; i++)
        {
            if (i != index)
            {
                switchBtnLabels[i].color = uncheck;
            }
            else
            {
                switchBtnLabels[i].color = check;
            }
        }

        // Reparents the highlight under the chosen button and zeroes its local position so that it
        // sits on that button.
        hightLightGo.transform.parent = switchBtns[index].transform;
        hightLightGo.transform.localPosition = Vector3.zero;
    }

    void refreshCollectedLabel(AtlasUIEnum atlasUIEnum)
    {
        switch (atlasUIEnum)
        {
            case AtlasUIEnum.Hero:
                collectedLable.gameObject.SetActive(true);
                collectedLable.text = Text.getText("Collected");
                collectedNumLable.gameObject.SetActive(true);
                // Shows the owned count over the total number of job ids; 12 owned out of 40 jobs
                // reads 12/40.
                collectedNumLable.text = ownHeros.Count + "/" + JobTable.getJobIdList().Count;
                break;
            case AtlasUIEnum.Equip:
                collectedLable.gameObject.SetActive(false);
                collectedNumLable.gameObject.SetActive(false);
                break;
        }
    }

    IEnumerator showHeroTable()
    {
        refreshCollectedLabel(AtlasUIEnum.Hero);
        refreshSwitchClickEffect(0);
        bool isAddItemComplete = false;
        // The wait view receives a predicate over the local flag. The flag turns true only after
        // the last item is built, so the wait panel covers the whole loop.
        UIManager.inst.getView<CommonWaitView>().manualOpenWaitPanel(() =>
        {
            return isAddItemComplete;
        }, Text.getText("commonCollect"));
        // Owned heroes are added first and unowned ones after them with isShadow set, each group
        // in its own sorted order.
        ownHeros.Sort((x, y) => heroSortRule(x, y));
        unownHeros.Sort((x, y) => heroSortRule(x, y));
        for (int i = 0; i < ownHeros.Count; i++)
        {
            initHeroItem(ownHeros[i], false);
            // Yielding once per item spreads the building over frames, one item per frame.
            yield return null;
        }
        for (int i = 0; i < unownHeros.Count; i++)
        {
            initHeroItem(unownHeros[i], true);
            yield return null;
        }

        isAddItemComplete = true;
    }
    IEnumerator showEquipTable()
    {
        refreshCollectedLabel(AtlasUIEnum.Equip);
        bool isAddItemComplete = false;
        UIManager.inst.getView<CommonWaitView>().manualOpenWaitPanel(() =>
        {
            return isAddItemComplete;
        }, Text.getText("commonCollect"));
        // The shared list is re-sorted on every opening. List.Sort is not stable, so items whose
        // keys are all equal may swap places.
        allEquip.Sort((x, y) => equipSortRule(x, y));
        for (int i = 0; i < allEquip.Count; i++)
        {
            initEquipItem(allEquip[i]);
            yield return null;
        }
        isAddItemComplete = true;
    }

    /// <summary>
    /// Sorts higher rare first, then higher job id first. Two jobs of equal rare with ids 5 and 9
    /// order 9 before 5, and a rare 4 job always precedes a rare 3 job.
    /// </summary>
    int heroSortRule(int x, int y)
    {
        JobConfig jobX = JobTable.getJobById(x);
        JobConfig jobY = JobTable.getJobById(y);

        if (jobY.rare != jobX.rare)
        {
            if (jobY.rare > jobX.rare) return 1;
            else return -1;
        }
        else
        {
            if (y != x)
            {
                if (y > x) return 1;
                else return -1;
            }
            else return 0;
        }
    }
    /// <summary>
    /// Sorts higher itemRare first, then lower slot first, then higher rareValue first. With equal
    /// rarity, slots 2 and 1 put slot 1 first, and 0 is returned only when all three keys match.
    /// </summary>
    int equipSortRule(ItemConfig x, ItemConfig y)
    {
        if (x.itemRare != y.itemRare)
        {
            if (y.itemRare > x.itemRare) return 1;
            else return -1;
        }
        else
        {
            if (x.slot != y.slot)
            {
                if (y.slot < x.slot) return 1;
                else return -1;
            }
            else
            {
                if (x.rareValue != y.rareValue)
                {
                    if (y.rareValue > x.rareValue) return 1;
                    else return -1;
                }
                else
                {
                    return 0;
                }
            }
        }
    }
    void setOwnOrUnownHero()
    {
        List<int> allJobIdList = JobTable.getJobIdList();

        // Ownership comes only from the PVE team list, and a repeated job id is added once.
        List<PlayerHeroData> pveHeroList = Player.getHeroTable().getHeroList(PlayerTeamTypes.PVE);
        for (int i = 0; i < pveHeroList.Count; i++)
        {
            if (!ownHeros.Contains(pveHeroList[i].getJobId()))
            {
                ownHeros.Add(pveHeroList[i].getJobId());
            }
        }

        // Unowned holds each listed job id that is not found among the owned ones.
        for (int i = 0; i < allJobIdList.Count; i++)
        {
            if (!ownHeros.Contains(allJobIdList[i]))
            {
                unownHeros.Add(allJobIdList[i]);
            }
        }
    }
    List<ItemConfig> getAllEquipList()
    {
        List<ItemConfig> heroEquipsList = ItemTable.getItemConfigOfType(ItemType.Equipment);
        for (int i = 0; i < heroEquipsList.Count; i++)
        {
            // Writes each equipment id to the log, then returns the list as fetched.
            Log.yellow("equipList item=" + heroEquipsList[i].Id);
        }
        return heroEquipsList;
    }


    void closeBtnClick(GameObject go)
    {
        UIManager.inst.closeWindowReq(gameObject);
    }
    void heroUIClick(GameObject go)
    {
        UIManager.inst.openWindowReq(AtlasHeroInfoPanel.instance.gameObject);
        // The item's name is its job id, as set in initHeroItem. The window is opened before it is
        // filled.
        AtlasHeroInfoPanel.instance.refreshAllPanelById(int.Parse(go.name));
    }
    void equipUIClick(GameObject go)
    {
        UIManager.inst.openWindowReq(AtlasEquipInfoPanel.instance.gameObject);
        // Here the name holds the item Id, which is looked up again in ItemTable.
        AtlasEquipInfoPanel.instance.refreshAllPanel(ItemTable.getItemById(int.Parse(go.name)));
    }

    void switchBtnClick(GameObject go)
    {
        // Every recorded hero item is shown again first, so each filter starts from the full set.
        setAllHeroActive();
        int majorValue = int.Parse(go.name);
        refreshSwitchClickEffect(majorValue);
        if (majorValue != 0)
	    {
            // The child list is fetched again on every pass. After hiding a child, the index is
            // stepped back so the same position is read on the next pass.
            for (int i = 0; i < heroTable.GetChildList().Count; i++)
            {
                if (JobTable.getJobById(int.Parse(heroTable.GetChildList()[i].gameObject.name)).major == majorValue)
                {
                    heroTable.GetChildList()[i].gameObject.SetActive(true);
                }
                else
                {
                    heroTable.GetChildList()[i].gameObject.SetActive(false);
                    i--;
                }
            }
	    }

        // Flags the table to lay out its items again.
        heroTable.repositionNow = true;
    }
    void setAllHeroActive()
    {
        for (int i = 0; i < allHerosGo.Count; i++)
        {
            allHerosGo[i].SetActive(true);
        }
    }

    void initHeroItem(int jobId, bool isShadow)
    {
        // Hero data is built from the job id alone, in the same way the detail panel builds it.
        PlayerHeroData heroData = PlayerHeroData.createPlayerHeroData(jobId, 0, 0);
        GameObject go = GameObject.Instantiate(heroItemPrefab);
        go.transform.parent = heroTable.transform;
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        go.name = jobId.ToString();
        UISprite iconSprite = go.transform.FindChild("icon").GetComponent<UISprite>();
        iconSprite.spriteName = heroData.getIconName();

        UISprite qualityIcon = go.transform.FindChild("Quality").GetComponent<UISprite>();
        qualityIcon.spriteName = heroData.getQualityIconName();

        UISprite qualityBG = go.transform.FindChild("QualityBG").GetComponent<UISprite>();
        qualityBG.spriteName = heroData.getQualityBGIconName();

        UISprite occupationBG = go.transform.FindChild("OccupationBG").GetComponent<UISprite>();
        occupationBG.spriteName = heroData.getOccupatinBGIconName();


        UISprite occupation = go.transform.FindChild("Occupation").GetComponent<UISprite>();
        occupation.spriteName = heroData.getOccupatinIconName(false);
        GameObject shadow = go.transform.FindChild("Shadow").gameObject;
        // isShadow marks unowned heroes by enabling the Shadow overlay.
        shadow.SetActive(isShadow);

        allHerosGo.Add(go);
        UIEventListener.Get(go).onClick = heroUIClick;
        // The table is laid out after every added item, so the list grows visibly while the
        // coroutine runs.
        heroTable.Reposition();
    }

    void initEquipItem(ItemConfig itemConfig)
    {
        
        // Equipment items have no prefab: an empty object gets a sprite, drag-scroll support and a
        // 125 by 125 collider for clicks, and is scaled by 1.25.
        GameObject go = new GameObject();
        go.transform.parent = heroTable.transform;
        go.transform.localScale = Vector3.one * 1.25f;

        go.transform.localPosition = Vector3.zero;
        go.name = itemConfig.Id.ToString();

        UISprite sprite = go.AddComponent<UISprite>();
        UIDragScrollView dragScrollView = go.AddComponent<UIDragScrollView>();
        BoxCollider2D boxCollider = go.AddComponent<BoxCollider2D>();
        boxCollider.size = new Vector2(125, 125);

        UIFunc.setItemIconAndBackground(sprite,itemConfig);

        UIEventListener.Get(go).onClick = equipUIClick;
        heroTable.Reposition();
    }

    /// <summary>
    /// The filter buttons and their highlight are shown only in hero mode, because the filter reads
    /// job majors from item names.
    /// </summary>
    void setSwitchBtns(AtlasUIEnum atlasUIEnum)
    {
        switch (atlasUIEnum)
        {
            case AtlasUIEnum.Hero:
                hightLightGo.SetActive(true);
                switchGo.SetActive(true);
                break;
            case AtlasUIEnum.Equip:
                hightLightGo.SetActive(false);
                switchGo.SetActive(false);
                break;
        }
    }
}
