using UnityEngine;

/// <summary>
/// The fight screen's main panel: the team's rage bar ("rage" slider), fed by the game's
/// teamRageListener with the rage from 0 to 1.
/// </summary>
public class FightPanelNew : MonoBehaviour
{
    private static FightPanelNew instance;
    private UISlider rageSlider;

    void Awake()
    {
        instance = this;
        rageSlider = GoUtil.getComponent<UISlider>(gameObject, "rage");
        if (PlayerGame.getCurrentLevelType() == LevelTypeEnum.WorldBoss)
        {
            // Its buttons, and its bars and revive countdown hidden until the boss and the team
            // call for them, as the prefab holds them.
            WorldBossPanel panel = gameObject.AddComponent<WorldBossPanel>();
            UIEventListener.Get(GoUtil.child(gameObject, "WorldBossHp/switchbutton")).onClick = go => panel.SwitchWorldBossPart();
            UIEventListener.Get(GoUtil.child(gameObject, "WorldBoss/LeftTime/resurgence")).onClick = go => panel.Resurgence();
            GoUtil.child(gameObject, "WorldBossHp").SetActive(false);
            GoUtil.child(gameObject, "WorldBoss/LeftTime").SetActive(false);
        }
    }

    public static void setRageSlider(float rage)
    {
        if (instance != null)
            instance.rageSlider.value = rage;
    }
}
