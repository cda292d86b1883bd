using UnityEngine;

/// <summary>
/// Tweens shared by panels and buttons. They ignore the time scale, as panels may pause the game.
/// Panels slide in from a screen height above or below their place and slide out the same way.
/// </summary>
public static class SharedAnimations
{
    /// <summary>
    /// A slow endless swell of the object's scale.
    /// </summary>
    public static void CandyButton(GameObject go)
    {
        LeanTween.scale(go, go.transform.localScale * 1.08f, 0.6f).setEaseOutSine().setLoopPingPong(-1).setIgnoreTimeScale(true);
    }

    public static void AnimateFromTopOfScreen(GameObject go, float delay = 0f, float time = 0.5f)
    {
        SlideIn(go, Screen.height, delay, time);
    }

    public static void AnimateFromBottomOfScreen(GameObject go, float delay = 0f, float time = 0.5f)
    {
        SlideIn(go, -Screen.height, delay, time);
    }

    public static void AnimateToTopOfScreen(GameObject go, float delay = 0f, float time = 0.4f)
    {
        SlideOut(go, Screen.height, delay, time);
    }

    public static void AnimateToBottomOfScreen(GameObject go, float delay = 0f, float time = 0.4f)
    {
        SlideOut(go, -Screen.height, delay, time);
    }

    static void SlideIn(GameObject go, float offset, float delay, float time)
    {
        LeanTween.cancel(go);
        Vector3 pos = go.transform.localPosition;
        go.transform.localPosition = new Vector3(pos.x, pos.y + offset, pos.z);
        LeanTween.moveLocalY(go, pos.y, time).setDelay(delay).setEaseOutQuad().setIgnoreTimeScale(true);
    }

    static void SlideOut(GameObject go, float offset, float delay, float time)
    {
        LeanTween.cancel(go);
        LeanTween.moveLocalY(go, go.transform.localPosition.y + offset, time).setDelay(delay).setEaseInQuad().setIgnoreTimeScale(true);
    }
}
