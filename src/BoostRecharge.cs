/*
 * Lights the recharge icon when any boost timer is cooling down. On request it offers a recharge
 * paid by watching a reward ad or by buying an item. Either way succeeds through RewardSucess,
 * which closes the offer and resets every timer to READY. Ad callbacks are subscribed per attempt
 * and both outcomes detach both handlers.
 */
using UnityEngine;
using UnityEngine.UI;

public class BoostRecharge : MonoBehaviour
{
    private UIDecisionPanel view;
    public Image icon;
    public CanvasGroup cg;
    public BoostTimer[] boostTimers;


    /// <summary>
    /// True if any timer is in COOLDOWN. An empty array gives false.
    /// </summary>
    public bool DoPlayerNeedRecharge()
    {
        bool result = false;
        foreach (BoostTimer boost in boostTimers)
        {
            if (boost.state == BoostTimer.BoostTimerStates.COOLDOWN)
            {
                result = true;
            }
        }
        return result;
    }

    public void FixedUpdate()
    {
        if (DoPlayerNeedRecharge())
        {
            icon.color = Color.yellow;
            cg.alpha = 1;
        }
        else
        {
            icon.color = Color.gray;
            cg.alpha = 0.5f;
        }
    }

    public void WouldYouLikeToRecharge()
    {
        // Without a cooling timer the offer is never shown.
        if(DoPlayerNeedRecharge() == false)
        {
            return;
        }

        string header = "<b><size=200%>" + I2.Loc.LocalizationManager.GetTranslation("w_recharge") + "</size>\n";
        string msg = "<size=120%>" + I2.Loc.LocalizationManager.GetTranslation("w_recharge_msg") + "</size>";
        string sellTxt = ADBoostButton.GetRandomPromoQuote();
        
        view = UIManager.ShowOffer(
            header+ msg,
            "sprites/charge",
            I2.Loc.LocalizationManager.GetTranslation("w_skip"),
            "#999999",
            I2.Loc.LocalizationManager.GetTranslation("w_recharge")+"\n<sprite=4> x 2",
            "#9900cc",
            I2.Loc.LocalizationManager.GetTranslation("w_recharge") + "\n" + I2.Loc.LocalizationManager.GetTranslation("w_for_free"),
            "#3fc21e",
            UIEvoAdButton.ADTYPE.REWARD);
        // The second confirm button watches the ad and the first pays premium.
        view.onConfirmSecond += BtnPayWatchAd;
        view.onConfirm += BtnPayPremium;


    }

    private void BtnPayWatchAd()
    {
        Singleton<ADController>.instance.ShowRewardVideo();
        // Both handlers are attached after each request, and RewardSucess or RewardFail removes
        // both.
        Singleton<ADController>.instance.OnRewardAdComplete += RewardSucess;
        Singleton<ADController>.instance.OnRewardAdExit += RewardFail;

        Analytics.getSingleton().LogADShow("RECHARGE");
    }

    private void BtnPayPremium()
    {
        // If the item can't be bought, the purchase panel opens instead.
        if (PerfectSingleton<Calculator>.instance.BuyItem(ItemDefs.ITEM_STORE_AD_DOUBLE, 1))
        {
            RewardSucess();
            Analytics.getSingleton().LogADShow("RECHARGE_PREMIUM");
        }
        else
        {
            CompleteProject.Purchaser.showPanel();
        }
    }

    private void RewardSucess()
    {
        if (view)
        {
            view.ClosePanel();
        }
        // ResetTimerToActive puts each timer in READY with zero time, so boosts can start again.
        foreach (BoostTimer boost in boostTimers)
        {
            boost.ResetTimerToActive();
        }
        Singleton<ADController>.instance.OnRewardAdComplete -= RewardSucess;
        Singleton<ADController>.instance.OnRewardAdExit -= RewardFail;
    }

    private void RewardFail()
    {
        Singleton<ADController>.instance.OnRewardAdComplete -= RewardSucess;
        Singleton<ADController>.instance.OnRewardAdExit -= RewardFail;
    }
}
