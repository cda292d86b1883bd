/*
 * Opens the daily rewards calendar when the assigned button is pressed, subscribing while enabled
 * and unsubscribing when disabled.
 */
using LorrotixStudios;
using UnityEngine;
using UnityEngine.UI;

public class OpenReward : MonoBehaviour
{
    public UIButtonBase btn;

    void Start()
    {

    }

    void OpenRewardMenu()
    {
        DailyRewardsCore<DailyRewards>.GetInstance(0).ShowCalendar();
    }

    void OnEnable()
    {
        // With no button assigned, nothing is subscribed.
        if(btn)
        {
            btn.onButtonDown += OpenRewardMenu;
        }
    }

    void OnDisable()
    {
        if(btn)
        {
            btn.onButtonDown -= OpenRewardMenu;
        }
    }
}
