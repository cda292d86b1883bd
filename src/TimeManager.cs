/*
 * Turns time spent away from the game into offline earnings. The last active moment is kept in
 * PlayerPrefs under PlayDate; UpdateIdleStatus, polled by SaveSystem, refreshes it during play
 * and, after more than two minutes away, opens a welcome-back panel through ButtonClicked.
 * ButtonClicked works the earnings out into the amount field and hooks the panel's buttons:
 * dismissing adds amount to the bank once, while the premium item or a finished reward video adds
 * it twice. The offline rate is 0.2 times the product of purchased items' effect_idle boosts,
 * doubled for time inside a stored boost window.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using I2.Loc;
using TMPro;

/**
 * @class TimeManager 
 * @brief Class focus on idle sections and idle calulations and cost of running the game and going to background
 */
public class TimeManager : Singleton<TimeManager>
{
    UIDecisionPanel view;
    /// <summary>
    /// UpdateIdleStatus calls without a ready reward video that are let pass before the panel opens
    /// anyway.
    /// </summary>
    const int maxTimesToTry = 4;
    int timesTried;
    /// <summary>
    /// Base offline rate, multiplied by ascensionIdleRateBoost and by seconds away before going to
    /// Calculator.CalculateAddedIncome.
    /// </summary>
    public const float idleRateBase = .2f;
    public bool hasOfferedDouble;          // has the plare seen the offline offering double idea popup

    float secondAwayFromGame;
    float _offlineProdRate;
    float _ascensionIdleRateBoost=1f; 
    /// <summary>
    /// Earnings computed by ButtonClicked and held until one of the panel's paths pays them into
    /// the bank.
    /// </summary>
    Cry amount;

    /// <summary>
    /// Formats time away as hours and minutes: 7500 seconds is 125 minutes, giving "2 Hours 5
    /// Mins"; under an hour only the minutes are shown, such as "45 Mins".
    /// </summary>
    string TimeStatus()
    {
        string txt;
        float minutesAway = timeSenceLastDate() / 60f;
        string mints = Mathf.Floor(minutesAway % 60).ToString("0");
        string seconds = ((minutesAway * 60) % 60).ToString("0");
        string hours = Mathf.Floor(minutesAway / 60).ToString("0");


        if (hours == "0") { txt = mints + " Mins"; }
        else { txt = hours + " Hours " + mints + " Mins"; }
        return txt;
    }
    /// <summary>
    /// Seconds between now and PlayDate. When no date is stored, now is written first, so the
    /// result is about zero; a device clock set earlier than the stored date gives a negative
    /// value.
    /// </summary>
    float timeSenceLastDate()
    {
        string theDate = PlayerPrefs.GetString("PlayDate", "NO_VALUE");
        if (theDate == "NO_VALUE")
        {
            PlayerPrefs.SetString("PlayDate", System.DateTime.Now.ToString("o"));
            theDate = PlayerPrefs.GetString("PlayDate");
        }

        // Written round-trip ("o"), which reads the same in any culture; a date from before that
        // was written in the device's culture.
        DateTime oldDate;
        if (!DateTime.TryParseExact(theDate, "o", CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out oldDate))
            oldDate = Convert.ToDateTime(theDate);
        TimeSpan difference = DateTime.Now.Subtract(oldDate);
        return (float)difference.TotalSeconds;
    }

    /// <summary>
    /// The indicator is shown, then hidden again by ResetIdleTimer on every path except a
    /// TryStartUpVideo that returns false. Because each poll under two minutes restamps PlayDate,
    /// time away only builds up while polling stops, such as when the app is closed; both platform
    /// branches follow the same steps.
    /// </summary>
    public void UpdateIdleStatus() {
        GameController.UI.hud.offlineProductionIndicator.SetActive(true);
        if (Application.platform == RuntimePlatform.WebGLPlayer)
        {
            if (timeSenceLastDate() > 60 * 2) //2 mins
            {
                if (TryStartUpVideo())
                {
                    ResetIdleTimer();
                } 
            }
            else
            {
                ResetIdleTimer();
            }
        }
        else
        {
            if (timeSenceLastDate() > 60 * 2) //2 mins
            {
                if (TryStartUpVideo())
                {
                    ResetIdleTimer();
                }
            }
        else{
                ResetIdleTimer();
             }
        }

       

    }
    /// <summary>
    /// Opens the offer at once when a reward video is ready. Otherwise the first four calls return
    /// false and the fifth opens it anyway and resets the count; at SaveSystem's 2-second polling
    /// that is about 10 seconds later.
    /// </summary>
    bool TryStartUpVideo()
    {
        if (Singleton<ADController>.instance.IsRewardVideoReady())
        {
            GameController.saveSystem.timeManager.ButtonClicked();
            return true;
        }
        else
        {
            if(timesTried < maxTimesToTry)
            {
                timesTried++;
                return false;
            }
            else
            {
                GameController.saveSystem.timeManager.ButtonClicked();
                timesTried = 0;
                return true;
            }
             
        }
    }

    /// <summary>
    /// Stamps now in round-trip format, the form timeSenceLastDate tries first; an active
    /// UIWatchVideo is also asked to store how much boost is left.
    /// </summary>
    public void ResetIdleTimer()
    {
        PlayerPrefs.SetString("PlayDate", DateTime.Now.ToString("o"));

        if (UIWatchVideo.instence != null) // we ae boosted
        {
            UIWatchVideo.instence.SaveHowMuchBoostedLeft();
        }


        if (GameController.UI.hud.offlineProductionIndicator)
        {
            GameController.UI.hud.offlineProductionIndicator.SetActive(false);
        }


    }

    /// <summary>
    /// Recomputed on every read as 0.2 times ascensionIdleRateBoost, so a value set through the
    /// setter lasts only until the next read.
    /// </summary>
    public float offlineProdRate
    {
        get
        {
            _offlineProdRate = (idleRateBase) * ascensionIdleRateBoost;
            return _offlineProdRate;
        }
        set
        {
            _offlineProdRate = value;
        }
    }
    /// <summary>
    /// at start of session calulate the idle rate increase from the items
    /// </summary>
    /// <value>The ascension idle rate boost.</value>
    public float ascensionIdleRateBoost
    {
        // Starts at 1 and multiplies in (1 + production) for each effect_idle production effect on
        // a purchased item; items with 0.5 and 0.25 give 1.5 x 1.25 = 1.875, making
        // offlineProdRate 0.375. With no such effects it stays 1.
        get
        {
            _ascensionIdleRateBoost = 1f;
            foreach (KeyValuePair<string, ItemInfo> pair in ItemInfo.items) { //calulate rate of offline incrse
                if (pair.Value.purchased == true)
                {
                    var effects = pair.Value.effects;
                    if (effects != null)
                    {
                        foreach (Effect effect in effects)
                        {
                            if (effect is EffectProduction)
                            {
                                var productionEffect = effect as EffectProduction;
                                if (productionEffect.id == "effect_idle")
                                {
                                    _ascensionIdleRateBoost= _ascensionIdleRateBoost * (1 + productionEffect.production);
                                }
                            }
                        }
                    }
                }
            }
            return _ascensionIdleRateBoost;
        }
        set
        {
            _ascensionIdleRateBoost = value;
        }
    }

    /// <summary>
    /// Boost time left is read as minutes and turned into seconds, and the boosted part of the time
    /// away is the smaller of that and the time away. For 600 seconds away with 2 boost minutes at
    /// rate 0.2: 120 boosted and 480 standard seconds give 480 x 0.2 + 120 x 0.4 = 144 for
    /// CalculateAddedIncome, and the panel shows 20%.
    /// </summary>
    public void ButtonClicked()
    {
        GameController.UI.hud.offlineProductionIndicator.SetActive(false);
        secondAwayFromGame = timeSenceLastDate();
        float boostTimeLeft = PlayerPrefs.GetFloat("boostTimeLeft", 0);
        float boostedMinutes = boostTimeLeft * 60;
        float timeBoostPassed;
        if (boostedMinutes > secondAwayFromGame)
        { timeBoostPassed = secondAwayFromGame; }
        else {
            timeBoostPassed = boostedMinutes; }
        float timeStandardPassed = secondAwayFromGame - timeBoostPassed; 
        float baseRate = offlineProdRate;                   // the base rate for offline or around 20%
        float resultPrecentage = (timeBoostPassed / (timeBoostPassed + timeStandardPassed)); //for info purpose
        amount =  PerfectSingleton<Calculator>.instance.CalculateAddedIncome((timeStandardPassed * (baseRate)) + (timeBoostPassed  * (baseRate * 2f)));

        string msg = 
            "<size=180%><b>" + LocalizationManager.GetTranslation("w_welcome_back") + "</size>\n" +
            "<size=90%>" + LocalizationManager.GetTranslation("w_welcome_msg1") + " " + TimeStatus() + ".\n" + LocalizationManager.GetTranslation("w_welcome_msg2") + " "+ (int)(resultPrecentage * 100) + "% " +
            LocalizationManager.GetTranslation("w_welcome_msg3") +
            "<sprite=6></size>\n\n" + LocalizationManager.GetTranslation("w_you_earned") + "\n" + "<size=160%>" +
            Calculator.MakeReadableCry(amount, true, false, false, true) +
            "</size>" +
            LocalizationManager.GetTranslation("w_while_gone") + "</size>\n\n"+
            "<size=80%>"+
            LocalizationManager.GetTranslation("w_watch_ad") + "<color=green> "+ LocalizationManager.GetTranslation("w_double_earn") +"</color> " +
            Calculator.MakeReadableCry(amount * 2d, true, true, false, false) + "</size></align>\n\n";

        // show offline panel
        view = UIManager.ShowOffer(msg, null, LocalizationManager.GetTranslation("w_collect"), "#36b5d0",
            LocalizationManager.GetTranslation("w_double")+" <sprite=4> x 2", "#9900cc",
            LocalizationManager.GetTranslation("w_double") + " " + LocalizationManager.GetTranslation("w_for_free"), "#3fc21e",
            UIEvoAdButton.ADTYPE.REWARD);

        // Dismissing pays amount once; the first confirm tries the premium double item and the
        // second plays a reward video.
        view.onConfirm += BtnTryPremium;
        view.onConfirmSecond += BtnWatchAd;
        view.OnDismiss += Dismiss;
        // Restamps PlayDate so the next away period starts now and the offer is not raised again
        // straight away.
        ResetIdleTimer();
    }

    /// <summary>
    /// Buying the double item pays out twice at once; if the purchase fails, the store panel opens
    /// and nothing is paid here.
    /// </summary>
    void BtnTryPremium()
    {
             if (PerfectSingleton<Calculator>.instance.BuyItem(ItemDefs.ITEM_STORE_AD_DOUBLE, 1, false, false))
             { RewardSucess(); Analytics.getSingleton().LogADShow("DOUBLE_PREMIUM"); }
             else
             { CompleteProject.Purchaser.showPanel(); }
    }

    /// <summary>
    /// Handlers are added per attempt and each of them removes both, so a later video cannot pay
    /// this offer again.
    /// </summary>
    void BtnWatchAd()
    {  //watch the ad to receive the money
        Singleton<ADController>.instance.ShowRewardVideo();
        Singleton<ADController>.instance.OnRewardAdComplete += RewardSucess;
        Singleton<ADController>.instance.OnRewardAdExit += RewardFail;
        Analytics.getSingleton().LogADShow("DOUBLE_IDLE");
    }

    void RewardSucess()
    {
        view.ClosePanel();
        // Pays the doubled amount.
        PerfectSingleton<Calculator>.instance.bank += (amount * 2d);
        Vector3 canvasCenter = GameController.UI.Canvas.pixelRect.center;
        UIPopupManager.ShowUIPopup("<color=#36b5d0>2X"+ LocalizationManager.GetTranslation("w_collect") + "</color>\n"+Calculator.MakeReadableCry(amount * 2d, true, true, false, true), canvasCenter, CurrencyType.EVO, true);
        Singleton<ADController>.instance.OnRewardAdComplete -= RewardSucess;
        Singleton<ADController>.instance.OnRewardAdExit -= RewardFail;
    }

    void RewardFail()
    {
        // A video that exits without completing still pays the single amount.
        view.NextButton();
        Singleton<ADController>.instance.OnRewardAdComplete -= RewardSucess;
        Singleton<ADController>.instance.OnRewardAdExit -= RewardFail;
        collectReg();
    }

    void Dismiss()
    {
        collectReg();
    }

    void collectReg()
    {
        //collect
        PerfectSingleton<Calculator>.instance.bank += amount;
        Vector3 canvasCenter = GameController.UI.Canvas.pixelRect.center;
        UIPopupManager.ShowUIPopup(LocalizationManager.GetTranslation("w_collect") +"\n"+ Calculator.MakeReadableCry(amount, true, true, false, true) +"</font>", canvasCenter, CurrencyType.EVO, true);
    }
    /// <summary>
    /// Unhooks the confirm handlers from the last panel while it still exists.
    /// </summary>
    public void OnDisable()
    {
        if (view)
        {
            view.onConfirm -= BtnTryPremium;
            view.onConfirmSecond -= BtnWatchAd;
        }
    }

   void HowLongWasOfflineIdleBoosted()
    {
        var checkTime = timeSenceLastDate();
    }
}
