/*
 * Fills the explore screen's grid with one row per map in ExploreConfig.ExploreInfoList, in list
 * order. Each row is named by its map id and gets an ExploreEnterInfo, which is told whether it is
 * the first row and given the first map's id.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>The explore screen: a row (ExploreEnterInfo) per explore map, the first one selected.</summary>
public class ExploreUIManager : UIViewBase
{
    void Awake()
    {
        closeOn("CloseBtn");
    }

    public override IEnumerator OnViewOpen(params object[] paramList)
    {
        GameObject grid = GoUtil.child(gameObject, "Scroll View/Grid");
        List<ExploreInfo> maps = ExploreConfig.ExploreInfoList;
        for (int i = 0; i < maps.Count; i++)
        {
            GameObject row = GoUtil.addChild(grid, LoadMgr.getUiResourceByUiEnemAndUiName(ASSETBUNDLE_UI.Explore, TextKey_UI.ExploreEnter), maps[i].mapid.ToString());
            row.AddComponent<ExploreEnterInfo>().UpdateUI(maps[i], i == 0, maps[0].mapid);
        }
        // Lays out the rows only once all of them are added.
        grid.GetComponent<UIGrid>().Reposition();
        return base.OnViewOpen(paramList);
    }
}
