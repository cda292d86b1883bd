/*
 * Hides its GameObject once the first-money achievement is unlocked. If it is already unlocked at
 * Start, the object is hidden at once; otherwise a completion handler hides it later.
 */
using UnityEngine;

public class UIHideLogo : MonoBehaviour {
    // Use this for initialization
    void Start()
    {
        Achievement startBank = Achievement.findAchievement("achievement_first_money");
        if (!startBank.isAchievementUnlocked())
        {
            startBank.OnAchievementComplete += OnComplete;
        }
        else
        {
            this.gameObject.SetActive(false);
        }
    }

    void OnComplete()
    {
        this.gameObject.SetActive(false);
    }
}
