using UnityEngine;

/// <summary>
/// The main (city) screen: the base of the window stack. Back-to-home, the resource bar and
/// isMainUITop all key on it. Its buttons open the screens no building or other screen opens.
/// </summary>
public class MainView : UIViewBase
{
    void Awake()
    {
        onClick("TaskBtn", delegate { UIManager.inst.openView<TaskUIManager>(); });
        onClick("HeroAtlasBtn", delegate { UIManager.inst.openView<AtlasUIPanel>((int)AtlasUIEnum.Hero); });
        onClick("EquipAtlasBtn", delegate { UIManager.inst.openView<AtlasUIPanel>((int)AtlasUIEnum.Equip); });
        onClick("KofBtn", delegate { UIManager.inst.openView<KofUIManager>(); });
        onClick("PlunderBtn", delegate { UIManager.inst.openView<PlunderUIManager>(); });
        onClick("ExploreBtn", delegate { UIManager.inst.openView<ExploreUIManager>(); });
        // Nothing here starts the world boss fight yet: it tips so, as a building not open does.
        onClick("WorldBossBtn", delegate { UIManager.inst.getView<CommonTipView>().newTip(Text.getText("commonUnOpened"), 1.0f, true); });
    }

    void onClick(string button, UIEventListener.VoidDelegate handler)
    {
        UIEventListener.Get(GoUtil.child(gameObject, button)).onClick = handler;
    }
}
