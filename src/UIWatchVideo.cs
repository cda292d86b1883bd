using UnityEngine;

/// <summary>
/// Counts down the ad boost. While one is present it is the instence, and TimeManager has it store
/// the minutes left in PlayerPrefs "boostTimeLeft", which the offline reward reads back.
/// </summary>
public class UIWatchVideo : MonoBehaviour
{
    public static UIWatchVideo instence;

    /// <summary>
    /// Minutes of ad boost left.
    /// </summary>
    public float boostTimeLeft;

    void OnEnable()
    {
        instence = this;
    }

    void OnDisable()
    {
        if (instence == this)
        {
            instence = null;
        }
    }

    void FixedUpdate()
    {
        if (boostTimeLeft > 0f)
        {
            boostTimeLeft = Mathf.Max(0f, boostTimeLeft - Time.fixedUnscaledDeltaTime / 60f);
        }
        ADBoostButton.isBoosted = boostTimeLeft > 0f;
    }

    public void SaveHowMuchBoostedLeft()
    {
        PlayerPrefs.SetFloat("boostTimeLeft", boostTimeLeft);
    }
}
