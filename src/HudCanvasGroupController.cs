using UnityEngine;

/// <summary>
/// Fades the HUD's CanvasGroup in and out; while faded out the HUD takes no input. The fades run
/// on unscaled time, so they also finish while the game is paused.
/// </summary>
public class HudCanvasGroupController : MonoBehaviour
{
    public CanvasGroup canvasGroup;

    public void Init()
    {
        if (!canvasGroup)
        {
            canvasGroup = GetComponent<CanvasGroup>();
        }
    }

    public void FadeIn(float duration)
    {
        Fade(1f, duration);
    }

    public void FadeOut(float duration)
    {
        Fade(0f, duration);
    }

    /// <summary>
    /// A new fade replaces one still running; input follows the target at once.
    /// </summary>
    private void Fade(float alpha, float duration)
    {
        bool visible = alpha > 0f;
        canvasGroup.blocksRaycasts = visible;
        canvasGroup.interactable = visible;
        LeanTween.cancel(canvasGroup.gameObject);
        LeanTween.alphaCanvas(canvasGroup, alpha, duration).setIgnoreTimeScale(true);
    }
}
