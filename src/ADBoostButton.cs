using UnityEngine;

/// <summary>
/// The ad boost offer: whether a boost runs now, and the lines that advertise it.
/// </summary>
public class ADBoostButton : MonoBehaviour
{
    /// <summary>
    /// True while an ad boost runs; incomes then carry the boost sign.
    /// </summary>
    public static bool isBoosted;

    static readonly string[] promoQuotes =
    {
        "Double your production!",
        "Evolve twice as fast!",
        "Give evolution a push!"
    };

    public static string GetRandomPromoQuote()
    {
        return promoQuotes[Random.Range(0, promoQuotes.Length)];
    }
}
