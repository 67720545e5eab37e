using UnityEngine;

/// <summary>
/// What the client remembers between runs: the server and account it last logged in with, kept
/// in PlayerPrefs.
/// </summary>
public static class LocalStorage
{
    public static int lastLoginServerId
    {
        get { return PlayerPrefs.GetInt("lastLoginServerId", 0); }
        set { PlayerPrefs.SetInt("lastLoginServerId", value); }
    }

    public static string lastLoginServerUId
    {
        get { return PlayerPrefs.GetString("lastLoginServerUId", ""); }
        set { PlayerPrefs.SetString("lastLoginServerUId", value); }
    }

    public static string lastLoginplatformId
    {
        get { return PlayerPrefs.GetString("lastLoginplatformId", ""); }
        set { PlayerPrefs.SetString("lastLoginplatformId", value); }
    }

    /// <summary>Battle settings the fight screen's toggles start from; health bars shown unless turned off.</summary>
    public static bool AutoFight
    {
        get { return PlayerPrefs.GetInt("AutoFight", 0) == 1; }
        set { PlayerPrefs.SetInt("AutoFight", value ? 1 : 0); }
    }

    public static bool AutoSkill
    {
        get { return PlayerPrefs.GetInt("AutoSkill", 0) == 1; }
        set { PlayerPrefs.SetInt("AutoSkill", value ? 1 : 0); }
    }

    public static bool BloodShow
    {
        get { return PlayerPrefs.GetInt("BloodShow", 1) == 1; }
        set { PlayerPrefs.SetInt("BloodShow", value ? 1 : 0); }
    }
}
