using System;
using UnityEngine;

public static class Utility
{
    /// <summary>
    /// "RRGGBB" in upper-case hex, without a leading #.
    /// </summary>
    public static string ColorToHex(Color32 color)
    {
        return color.r.ToString("X2") + color.g.ToString("X2") + color.b.ToString("X2");
    }

    public static string FirstLetterToUpper(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return str;
        }
        return char.ToUpper(str[0]) + str.Substring(1);
    }

    /// <summary>
    /// "m:ss", or "h:mm:ss" from an hour up; a negative time shows as "0:00".
    /// </summary>
    public static string FormatTimeSeconds(float seconds)
    {
        int total = Math.Max(0, (int)seconds);
        int hours = total / 3600;
        int minutes = total / 60 % 60;
        int secs = total % 60;
        if (hours > 0)
        {
            return hours + ":" + minutes.ToString("00") + ":" + secs.ToString("00");
        }
        return minutes + ":" + secs.ToString("00");
    }

    /// <summary>
    /// An iPhone with the tall (about 19.5:9) screen of the iPhone X and later.
    /// </summary>
    public static bool IsIphoneX()
    {
        if (Application.platform != RuntimePlatform.IPhonePlayer)
        {
            return false;
        }
        float longSide = Math.Max(Screen.width, Screen.height);
        float shortSide = Math.Min(Screen.width, Screen.height);
        return shortSide > 0 && longSide / shortSide > 2f;
    }
}
