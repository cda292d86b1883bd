/*
 * Same flow as the EVO row but for IDEA: payoutAmount comes from CurrentPayOut(IDEA), is shown
 * with sprite 1, and is granted in the second slot of a Cry.
 */
using UnityEngine;
using TMPro;
using I2.Loc;



public class RowBuyIdeas : RowBoost
{
    double payoutAmount = 0;

    private void Start()
    {
        // Reuses BoostType.BUY_CURRENCY and the same cost as the EVO row.
        bItem = new BoostItem(
            string.Empty,
            string.Empty,
            new Cry(0, 0, 4, 0),
            BoostType.BUY_CURRENCY
            );
    }

    public override void UpdateView()
    {
        payoutAmount = CurrentPayOut(CurrencyType.IDEA);

        txtTitle.text = LocalizationManager.GetTranslation("w_burst_idea");

        // Shares the entropy description key; only the title key differs from the EVO row.
        txtDscr.text = LocalizationManager.GetTranslation("w_burst_entropy_desc") + $"<b><color=#f9dc6a> <sprite=1> {Calculator.MakeReadableNumber(payoutAmount)}</color></b>";
        txtPrice.text = Calculator.MakeReadableCry(bItem.cost);
    }

    public override void Payout()
    {

        Cry value = new Cry(0, payoutAmount, 0, 0);

        Vector2 pos = gameObject.transform.position;
        UIPopupManager.ShowUIPopup(Calculator.MakeReadableCry(value), pos, CurrencyType.IDEA);

        IntegrationDailyRewards.GiveMoney(value);
    }
}
