using UnityEngine;

/// <summary>
/// Resource paths of the effects and result screens the code names, and their loading.
/// </summary>
public static class EffectTable
{
    public const string UI_Jingyingguanka = "effects/Common_UI/UI_Jingyingguanka";
    public const string UI_Putongguanka = "effects/Common_UI/UI_Putongguanka";
    public const string UI_WorldBossWin = "Fighting/UI_WorldBossWin";
    public const string UI_PVPWin = "Fighting/UI_PVPWin";
    public const string UI_PlunderWin = "Fighting/UI_PlunderWin";
    public const string UI_DungeonWin = "Fighting/UI_DungeonWin";
    public const string Fight_FocusFire = "effects/Common_Skill/Fight_FocusFire";
    public const string Fight_LeaderScope = "effects/Common_Skill/Fight_LeaderScope";

    /// <summary>The effect's prefab (not an instance).</summary>
    public static GameObject prefab(string path)
    {
        return LoadMgr.load<GameObject>(path);
    }

    public static GameObject instantiatePrefab(string path)
    {
        return Object.Instantiate(prefab(path));
    }
}
