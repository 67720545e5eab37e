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
            gameObject.AddComponent<WorldBossPanel>();
    }

    public static void setRageSlider(float rage)
    {
        if (instance != null)
            instance.rageSlider.value = rage;
    }
}
