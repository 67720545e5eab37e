using System.Collections;
using UnityEngine;

/// <summary>
/// Where an equipment item drops; opened from the equipment detail with the item's id: a row per
/// campaign level whose loot holds it, which leads to that stage's battle info.
/// </summary>
public class EquipDropListUI : UIViewBase
{
    public override IEnumerator OnViewOpen(params object[] paramList)
    {
        int itemId = (int)paramList[0];
        GoUtil.getComponent<UILabel>(gameObject, "Title").text = ItemTable.getItemById(itemId).name;
        closeOn("CloseBtn");
        GameObject grid = GoUtil.child(gameObject, "Scroll View/Grid");
        foreach (int levelId in LevelTable.getDropLevels(itemId))
        {
            GameObject row = GoUtil.addChild(grid, LoadMgr.getUiResourceByUiEnemAndUiName(ASSETBUNDLE_UI.Common, TextKey_UI.DropListItem1), levelId.ToString());
            PVELevelId id = PVELevelId.parse(levelId);
            string kind = Text.getText(id.levelType == LevelTypeEnum.IZonesLevelElite ? "levelElite" : "levelNormal");
            GoUtil.getComponent<UILabel>(row, "Name").text = kind + " " + id.mapId + "-" + id.indexInMap;
            int level = levelId;
            UIEventListener.Get(row).onClick = delegate { BattleUIMgr.GotoLevelIdAndTipOn(level); };
        }
        grid.GetComponent<UIGrid>().Reposition();
        return base.OnViewOpen(paramList);
    }
}
