/*
 * While the linked BoostTimer is ACTIVE, shows a popup of the tap evolution value at this object's
 * position every third of a second. The timer uses unscaled fixed time, so it keeps running while
 * the game is paused. The currency is only displayed here.
 */
using UnityEngine;
using UnityEngine.UI;

public class AutoTapper : MonoBehaviour
{
    /// <summary>
    /// Starting at -6 delays the first tap by about 6.33 seconds.
    /// </summary>
    private float timer = -6;
    float tapInterval = 0.33333333f;
    private float unitsMoved;
    private float tapDownTime;
    private bool isDown;
    public enum ClickerType
    {
        Evolution,
        Idea,
        None
    }
    public ClickerType type;
    public BoostTimer boostTimer;

    void Start()
    {

    }

    void FixedUpdate()
    {
        timer += Time.fixedUnscaledDeltaTime;
        if (timer>tapInterval)
        {
            if (boostTimer && boostTimer.state == BoostTimer.BoostTimerStates.ACTIVE)
            {
                AutoTap();
            }
            timer = 0;
        }
    }

    void AutoTap()
    {
        Cry incoming;
        incoming = new Cry();
        incoming.a = GameController.CalTapEvolutionValue();
        CurrencyType currency = CurrencyType.EVO;
        Vector2 pos = this.gameObject.transform.position;
        UIPopupManager.ShowUIPopup(Calculator.MakeReadableCry(incoming, true), pos, CurrencyType.EVO);
    }


}
