/*
 * Keeps its GameObject hidden until the achievement named by itemdef unlocks. If the achievement
 * is still locked, Start subscribes and deactivates the object, and the completion handler
 * reactivates it.
 */
using UnityEngine;

public class UITechUnlock : MonoBehaviour {
    public string itemdef;

    // Use this for initialization
    void Start()
    {
        Achievement achievement = Achievement.findAchievement(itemdef);

        if (!achievement.isAchievementUnlocked())
        {
            achievement.OnAchievementComplete += OnComplete;
            this.gameObject.SetActive(false);
        }
    }

    void OnComplete()
    {
        this.gameObject.SetActive(true);
    }
}
