using UnityEngine;

/// <summary>
/// Pays out rewards: an amount of currency, or what the player's production earns in a given time.
/// </summary>
public class IntegrationDailyRewards : MonoBehaviour
{
    public static void GiveMoney(Cry amount)
    {
        Calculator.instance.bank += amount;
    }

    /// <summary>
    /// Adds the income of that many seconds at the current rate and bursts coinCount coins from the
    /// middle of the screen.
    /// </summary>
    public static void GiveRewardOfTime(float seconds, int coinCount)
    {
        Cry money = Calculator.instance.CalculateAddedIncome(seconds);
        Calculator.instance.bank += money;
        UIPopupManager.RequestMoneyExspltion(coinCount, money, coinCount);
    }
}
