using UnityEngine;

public class AscensionBank : MonoBehaviour
{
    /// <summary>
    /// MetaBits a reboot would grant now: the prestige level reached minus what is already counted,
    /// as AssendReset.BigReset pays it.
    /// </summary>
    public static double prestiageEarnThisRound
    {
        get
        {
            return PerfectSingleton<Calculator>.instance.HowMuchPrestige() - Calculator.prestige;
        }
    }
}
