using UnityEngine;

/// <summary>
/// Portrait HUD: the store panel grows up from the bottom edge and the viewport above shrinks by
/// the same height, as SlideDragHandle does while dragging.
/// </summary>
public class PortraitLayout : HudLayout
{
    /// <summary>
    /// Share of the HUD height the panel takes in Split; SlideDragHandle also uses it as the
    /// threshold between the modes when a drag ends.
    /// </summary>
    public static float splitHeightFactor = 0.5f;

    public override void SetLayoutMode(LayoutMode mode, float duration = -1)
    {
        if (duration < 0)
        {
            duration = defaultLoadDuration;
        }

        float fullHeight = ((RectTransform)slidePanel.parent).rect.height;
        float height;

        switch (mode)
        {
            case LayoutMode.Cutscene:
                height = 0f;
                break;
            case LayoutMode.Hidden:
                // Only the 30 unit handle stays in view, as in LandscapeLayout.
                height = 30f;
                break;
            case LayoutMode.Split:
                height = fullHeight * splitHeightFactor;
                break;
            case LayoutMode.Maximize:
                height = fullHeight;
                break;
            default:
                return;
        }

        LeanTween.size(slidePanel, new Vector2(0f, height), duration).setEase(loadEase);
        LeanTween.size(viewportPanel, new Vector2(0f, -height), duration).setEase(loadEase);
    }
}
