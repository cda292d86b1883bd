// Stand-in for LeanTween's LeanTweenType: the easing curves the game names.
public enum LeanTweenType
{
    notUsed,
    linear,
    easeOutQuad,
    easeInQuad,
    easeInOutQuad,
    easeInCirc,
    easeOutSine,
    easeOutExpo
}
