using UnityEngine;

/// <summary>
/// One orientation's HUD layout: a sliding store panel beside the game viewport. Subclasses move
/// both rects for each LayoutMode.
/// </summary>
public class HudLayout : MonoBehaviour
{
    public float defaultLoadDuration = 0.3f;
    public LeanTweenType loadEase = LeanTweenType.easeOutQuad;

    public RectTransform slidePanel;
    public RectTransform viewportPanel;

    /// <summary>
    /// A negative duration means defaultLoadDuration.
    /// </summary>
    public virtual void SetLayoutMode(LayoutMode mode, float duration = -1)
    {
    }
}
