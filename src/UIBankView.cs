/*
 * Shows a currency total and its per-second income in two TextMeshPro fields, hiding its own
 * GameObject when the total is zero or less.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/**
 * @class UIBankView 
 * @brief Script used to display the number that player have
 */
public class UIBankView : MonoBehaviour {

    public TextMeshProUGUI textBankAmount;
    public TextMeshProUGUI textIncomePerSecond;
    string msgMoney;
    string msgPerSec;

    /// <summary>
    /// spriteID picks the TextMeshPro sprite put before the total; the per-second line carries the
    /// boost sprite from TextDef.getBoostStatus while a boost is active.
    /// </summary>
    public void UpdateDisplay(double bank, double incomePerSec, string currencyString, int spriteID = 0)
    {
        if (bank > 0)
        {
            this.gameObject.SetActive(true);
            msgMoney = "<size=120%><sprite=" + spriteID + "></size>"+Calculator.MakeReadableNumber(bank, false);
            msgPerSec = Calculator.MakeReadableNumber(incomePerSec,true) +" / sec" + TextDef.getBoostStatus();
            textBankAmount.text = msgMoney;
            textIncomePerSecond.text = msgPerSec;
    
        }
        else
        {
            this.gameObject.SetActive(false);
        }



    }
}
