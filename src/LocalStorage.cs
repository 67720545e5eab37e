using UnityEngine;

/// <summary>
/// What the client remembers between runs: the server and account it last logged in with and the
/// battle's auto switches, kept in PlayerPrefs.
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

    /// <summary>The player's auto fight switch (off until set).</summary>
    public static bool AutoFight
    {
        get { return PlayerPrefs.GetInt("AutoFight", 0) != 0; }
    }

    /// <summary>The player's auto skill switch (off until set).</summary>
    public static bool AutoSkill
    {
        get { return PlayerPrefs.GetInt("AutoSkill", 0) != 0; }
        set { PlayerPrefs.SetInt("AutoSkill", value ? 1 : 0); }
    }

    /// <summary>Whether the fight screen shows the health bars (on until turned off).</summary>
    public static bool BloodShow
    {
        get { return PlayerPrefs.GetInt("BloodShow", 1) != 0; }
    }
}
