using UnityEngine;

/// <summary>
/// Bools kept in PlayerPrefs as the ints 1 and 0.
/// </summary>
public static class PlayerPrefsUtil
{
    public static bool readBoolPref(string key, bool defaultValue)
    {
        return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0;
    }

    public static void writeBoolPref(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }
}
