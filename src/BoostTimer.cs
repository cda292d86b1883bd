/*
 * Runs a boost through a READY, ACTIVE, COOLDOWN, READY cycle: TryBoost starts it, and each phase
 * lasts its configured seconds. It counts down in unscaled fixed time, so it keeps running while
 * the game is paused. Each step also redraws the progress bar, icon and text for the current
 * phase.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class BoostTimer : MonoBehaviour
{
    public Color colActive;
    public Image progressBar;
    public TextMeshProUGUI text;
    public GameObject icon;

    public float boostTime;
    public float coolDownTime;
    private float timer;

    public enum BoostTimerStates
    {
        ACTIVE,
        COOLDOWN,
        READY
    }

    public BoostTimerStates state = BoostTimerStates.READY;


    void Start()
    {

    }

    public void TryBoost()
    {
        if(state == BoostTimerStates.READY)
        {
            state = BoostTimerStates.ACTIVE;
            timer = boostTime;
        }
    }

    void FixedUpdate()
    {
        // Only counts down while non-negative, so READY rests at a small negative value.
        if(timer >= 0)
            timer -= Time.fixedUnscaledDeltaTime;
        switch (state)
        {
            case BoostTimerStates.ACTIVE:
                // With boostTime 30 and 15 seconds left, the bar is half full.
                float percent = timer / boostTime;
                progressBar.fillAmount = percent;
                progressBar.color = colActive;
                icon.gameObject.SetActive(false);
                text.gameObject.SetActive(true);
                // N0 rounds, so 14.6 shows as "15".
                text.text = timer.ToString("N0");
                break;
            case BoostTimerStates.COOLDOWN:
                percent = timer / coolDownTime;
                progressBar.fillAmount = percent;
                progressBar.color = Color.grey;
                text.text = Utility.FormatTimeSeconds(timer);
                break;
            case BoostTimerStates.READY:
                icon.gameObject.SetActive(true);
                text.gameObject.SetActive(false);
                progressBar.fillAmount = 1;
                progressBar.color = Color.white;
                text.text = "READY";
                break;
            default:
                break;
        }
        
        // Phases change only once the time runs out. ACTIVE starts the cooldown clock, and
        // COOLDOWN becomes READY without resetting the timer.
        if(timer > 0)
        {
            return;
        }
        if(state == BoostTimerStates.ACTIVE)
        {
            state = BoostTimerStates.COOLDOWN;
            timer = coolDownTime;
        }
        else if(state == BoostTimerStates.COOLDOWN)
        {
            state = BoostTimerStates.READY;
        }
    }

    public void ResetTimerToActive()
    {
        // The next step sees zero time and stays READY.
        timer = 0;
        state = BoostTimerStates.READY;
    }
}
