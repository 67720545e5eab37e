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
        onClick("WorldBossBtn", delegate { Player.getWorldBossManager().tryStartFight(); });
    }
}
