/*
 * Gives an object a pressable bounce animated with LeanTween. Start records the resting scale and
 * adds EventTrigger entries for pointer down and pointer exit, while clicks arrive through
 * IPointerClickHandler. Pointer down shrinks the object and exit restores it. A click snaps the
 * object to its rest scale, grows it, and returns it once. Every tween first cancels earlier
 * tweens on the object and ignores the time scale, so it still plays when the game is slowed or
 * paused.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class EarthBounce : MonoBehaviour , IPointerClickHandler{

    const float increase = 0.04f;
    const float pressDownDecrease = 0.03f;
    const float pressDownAnim = 0.07f;
    const float endAnim = 0.1f;

    public float bounceScale = 6;
    Vector3 restScale;
  

	// Use this for initialization
	public virtual void Start ()
    {
        restScale = gameObject.transform.localScale;

        EventTrigger downTrigger = gameObject.AddComponent<EventTrigger>();
        EventTrigger.Entry downEntry = new EventTrigger.Entry();
        downEntry.eventID = EventTriggerType.PointerDown;
        downEntry.callback.AddListener((e) => ButtonDown());
        downTrigger.triggers.Add(downEntry);

        EventTrigger exitTrigger = gameObject.AddComponent<EventTrigger>();
        EventTrigger.Entry exitEntry = new EventTrigger.Entry();
        exitEntry.eventID = EventTriggerType.PointerExit;
        exitEntry.callback.AddListener((e) => ButtonExit());
        exitTrigger.triggers.Add(exitEntry);
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        ButtonClicked();
    }

    public virtual void ButtonClicked()
    {
        gameObject.transform.localScale = restScale;
        // With the default bounceScale of 6, the margin is restScale × 0.24. A rest scale of 1
        // therefore grows to 1.24 over 0.07 s, and the single ping-pong loop brings it back.
        Vector3 bounceMargin = (restScale * increase) * bounceScale;

        LeanTween.cancel(gameObject);
        LeanTween.scale(gameObject, restScale + bounceMargin, pressDownAnim).setLoopPingPong(1).setIgnoreTimeScale(true);

    }

    void ButtonDown()
    {
        // With bounceScale 6, the margin is restScale × 0.18, so a rest scale of 1 shrinks to 0.82
        // over 0.1 s.
        Vector3 bounceMargin = (restScale * pressDownDecrease) * bounceScale;
        LeanTween.cancel(gameObject);
        LeanTween.scale(gameObject, restScale - bounceMargin, endAnim).setIgnoreTimeScale(true);
    }

    void ButtonExit()
    {
        LeanTween.cancel(gameObject);

        LeanTween.scale(gameObject, restScale, endAnim).setIgnoreTimeScale(true);
    }
}
