using UnityEngine;

/// <summary>The world-boss fight's ranking: the damage the player's team has dealt ("MyDamage").</summary>
public class WorldBossRankUIManager : MonoBehaviour
{
    public static WorldBossRankUIManager Instance;

    void Awake()
    {
        Instance = this;
    }

    public void updateBoosRankUI()
    {
        GoUtil.getComponent<UILabel>(gameObject, "MyDamage").text = WorldBossWinBattle.teamDamage().ToString();
    }
}
