/*
 * Keeps its menu lowered until the first-money achievement unlocks. Start snaps it to local Y -380
 * with a zero-length tween and subscribes to the achievement. On completion it plays a slide sound
 * and tweens the menu to -280 over one second.
 */
using UnityEngine;

public class UIMenuController : MonoBehaviour {
    // Use this for initialization
    void Start()
    {
        Achievement firstMoney = Achievement.findAchievement("achievement_first_money");
        if (!firstMoney.isAchievementUnlocked())
        {
            LeanTween.moveLocalY(this.gameObject, -380f, 0f);
            firstMoney.OnAchievementComplete += OnComplete;
        }
    }

    void OnComplete()
    {
        AudioController.getSingleton().PlaySFX(SoundClipId.SFX_STONE_SLIDE_LONG);
        LeanTween.moveLocalY(this.gameObject, -280f, 1f);
    }
}
