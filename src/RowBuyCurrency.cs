/*
 * Sells a lump of EVO currency sized to recent income. UpdateView, run every physics step by the
 * base class, stores CurrentPayOut(EVO) in payoutAmount and shows it, so Payout grants the amount
 * last displayed, placed in the first slot of a Cry, with a popup at the row.
 */
using UnityEngine;
using TMPro;
using I2.Loc;


public class RowBuyCurrency : RowBoost
{
    double payoutAmount = 0;

    private void Start()
    {
        bItem = new BoostItem(
            string.Empty,
            string.Empty,
            new Cry(0, 0, 4, 0),
            BoostType.BUY_CURRENCY
            );
    }


    public override void UpdateView()
    {
        payoutAmount = CurrentPayOut(CurrencyType.EVO);

        txtTitle.text = LocalizationManager.GetTranslation("w_burst_entropy");
        txtDscr.text = LocalizationManager.GetTranslation("w_burst_entropy_desc") + $"<b><color=#f9dc6a><sprite=0>{Calculator.MakeReadableNumber(payoutAmount)}</color></b>";
        txtPrice.text = Calculator.MakeReadableCry(bItem.cost);
    }

    public override void Payout()
    {

        Cry payout = new Cry(payoutAmount, 0, 0, 0);

        Vector2 pos = gameObject.transform.position;
        UIPopupManager.ShowUIPopup(Calculator.MakeReadableCry(payout), pos, CurrencyType.EVO);

        IntegrationDailyRewards.GiveMoney(payout);
    }
}
