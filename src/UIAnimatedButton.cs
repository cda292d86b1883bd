using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UIAnimatedButton : MonoBehaviour
{
    public RectTransform top;
    public RectTransform bot;
    Button btn;

    Vector2 startSize;

    RectTransform rectTran;
    public System.Action onButtonDown;

    // Start is called before the first frame update
    public virtual void Start()
    {
        rectTran = this.gameObject.GetComponent<RectTransform>();
        // bot's sizeDelta is tweened to (0, -10) on press and back to zero here.
        startSize = Vector2.zero;
        btn = this.gameObject.GetComponent<Button>();
        if (btn)
            btn.onClick.AddListener(ButtonDown);
    }
    /// <summary>
    /// Presses on a non-interactable button are ignored. The tweens ignore timeScale, so they still
    /// run while it is 0.
    /// </summary>
    void ButtonDown()
    {
        if (!btn.interactable)
            return;

        LeanTween.moveY(top, -10, 0.07f).setIgnoreTimeScale(true);
        LeanTween.moveY(bot, -6, 0.07f).setIgnoreTimeScale(true);
        LeanTween.size(bot, new Vector2(0, -10), 0.07f).setOnComplete(ButtonAnimateBack).setIgnoreTimeScale(true);
    }

    /// <summary>
    /// onButtonDown fires 0.1 s after the press tween ends, while this 0.15 s return tween is still
    /// running.
    /// </summary>
    public void ButtonAnimateBack()
    {
        LeanTween.delayedCall(0.1f, () =>
        {
            if (onButtonDown != null)
                onButtonDown();
        }).setIgnoreTimeScale(true); //Use this for when Fyber Ad Screens load, that way the player can't click the start button when the Ad Screen is loading, instead, goes back to normal before the Ad Screen loads.

        LeanTween.moveY(top, 0, 0.15f).setEaseOutQuad().setIgnoreTimeScale(true);
        LeanTween.moveY(bot, 0, 0.15f).setEaseOutQuad().setIgnoreTimeScale(true);
        LeanTween.size(bot, startSize, 0.15f).setEaseOutQuad().setIgnoreTimeScale(true);
    }
}
