/*
 * Sells a time warp for a fixed cost, showing a one-hour label and, on purchase, passing 60*60 and
 * 60 to IntegrationDailyRewards.GiveRewardOfTime.
 */
using UnityEngine;
using TMPro;
using I2.Loc;



public class RowTimeWarpBoost : RowBoost
{
    private void Start()
    {
        // Unlike the currency rows, the cost and text never depend on income.
        bItem = new BoostItem(
            string.Empty,
            string.Empty,
            new Cry(0, 0, 10, 0),
            BoostType.TIME_WARP
            );
    }

    public override void UpdateView()
    {
        txtTitle.text = LocalizationManager.GetTranslation("w_boost_time");
        txtDscr.text = $"{LocalizationManager.GetTranslation("w_boost_time_desc")}" +
         $"<b><color=#f9dc6a> 1 {LocalizationManager.GetTranslation("w_hour")}</color></b>";
        txtPrice.text = Calculator.MakeReadableCry(bItem.cost);
    }

    public override void Payout()
    {
        //1 hours, the number 60 is for multiplier.
        IntegrationDailyRewards.GiveRewardOfTime(60 * 60, 60); //1 hours
    }
}
