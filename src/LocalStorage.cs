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
}
