using System;
using System.Collections.Generic;

/// <summary>
/// A milestone registered by id. Whether it is done lives in the ItemInfo of the same id (owned
/// above zero), so it is saved and loaded with the items. status() completes it once
/// requermentMeet() holds: it marks that ItemInfo and raises OnAchievementComplete, once.
/// </summary>
public class Achievement
{
    public static Dictionary<string, Achievement> achievements = new Dictionary<string, Achievement>();

    public Action OnAchievementComplete;

    protected string type;

    protected Achievement()
    {
    }

    public Achievement(string setType)
    {
        Register(setType);
    }

    /// <summary>
    /// A later achievement with the same id replaces the earlier one.
    /// </summary>
    protected void Register(string setType)
    {
        type = setType;
        achievements[type] = this;
    }

    /// <summary>
    /// Returns null for an id that no achievement registered.
    /// </summary>
    public static Achievement findAchievement(string findType)
    {
        Achievement ach;
        achievements.TryGetValue(findType, out ach);
        return ach;
    }

    public static void Clean()
    {
        achievements.Clear();
    }

    public bool isAchievementUnlocked()
    {
        return ItemInfo.FindItem(type).owned > 0;
    }

    public virtual bool requermentMeet()
    {
        return false;
    }

    /// <summary>
    /// The item is marked before the handlers run, so a handler may still set it back (the
    /// singularity offer does).
    /// </summary>
    public void status()
    {
        if (isAchievementUnlocked() || !requermentMeet())
        {
            return;
        }
        ItemInfo.FindItem(type).owned = (double)ItemInfo.ACHIEVEMENT.LOCKED;
        if (OnAchievementComplete != null)
        {
            OnAchievementComplete();
        }
    }
}
