/*
 * Refreshes a panel of prestige statistics. Start fills it once, and FixedUpdate refills it after
 * roughly 10/60 s of accumulated time. UpdateView reads totals and multipliers from Calculator,
 * this round's earnings from AscensionBank, the reboot count from the stat_ascend item, and
 * offline rates from TimeManager, and formats each as text.
 */
using TMPro;
using UnityEngine;

public class UIPrestiageStats : MonoBehaviour {
    float timer;

    public TextMeshProUGUI resourcesTotal;
    public TextMeshProUGUI resourcesToNext;
    public TextMeshProUGUI metabitsTotal;
    public TextMeshProUGUI metabitsCollected;
    public TextMeshProUGUI reboots;
    public TextMeshProUGUI multiplierTotal;
    public TextMeshProUGUI multiplierSimLevel;
    public TextMeshProUGUI multiplierUpgrades;
    public TextMeshProUGUI offlineRateTotal;
    public TextMeshProUGUI offlineRatebase;
    public TextMeshProUGUI offlineRateUpgrades;

	// Use this for initialization
    void Start () {
        UpdateView();
	}

    void FixedUpdate(){
        // Inside FixedUpdate, deltaTime is the fixed step. With a 0.02 s step, the timer passes
        // 0.1667 at 0.18, so the view refreshes every 9 steps.
        if (timer > 10f / 60f) {
            UpdateView();
            timer = 0f;
        }
        timer += Time.deltaTime;
	}

    void UpdateView(){
        resourcesTotal.text = Calculator.MakeReadableNumber(Calculator.statTotal);
        resourcesToNext.text = Calculator.MakeReadableNumber(Calculator.instance.HowMuchTillNext(-1));
        metabitsTotal.text = Calculator.instance.HowMuchPrestige().ToString("N0");
        metabitsCollected.text = AscensionBank.prestiageEarnThisRound.ToString("N0");
		
        ItemInfo ascendStat = ItemInfo.FindItem("stat_ascend");
        // A missing stat item counts as zero reboots.
        double prevAscended = (ascendStat == null) ? 0 : ascendStat.owned;
        reboots.text = prevAscended.ToString("N0");

		double ascensionBoost = Calculator.instance.ascensionBoostValue;
        double upgradesBoost = Calculator.instance.CalPrestigeBonus();
        // The total multiplier is the product of the two boosts; for example, 2 × 1.5 shows
        // "3.00".
        multiplierTotal.text = (ascensionBoost * upgradesBoost).ToString("N2");
		multiplierUpgrades.text = "x" + upgradesBoost.ToString("N2");
        
        // The production rate is scaled to a percentage, so 0.25 shows as 25.
        offlineRateTotal.text = (100f * Singleton<TimeManager>.instance.offlineProdRate).ToString();
        offlineRatebase.text = (20f).ToString("N0") + "%";
        offlineRateUpgrades.text = "x" + Singleton<TimeManager>.instance.ascensionIdleRateBoost.ToString("N2");
    }
}
