/*
 * Hides this object until the earth achievement is unlocked, then shows it again when the
 * achievement's completion event fires.
 */
using UnityEngine;

public class UILifeFromUpgradeButton : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        Achievement achievement = Achievement.findAchievement("achievement_earth");

        if (!achievement.isAchievementUnlocked())
        {
            gameObject.SetActive(false);
            achievement.OnAchievementComplete += OnComplete;
        }
    }

    void OnComplete()
    {
        gameObject.SetActive(true);
    }

}
