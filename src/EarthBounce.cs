using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Tap feedback: the object shrinks on press, bounces on click and returns to its rest scale when
/// the pointer leaves.
/// </summary>
public class EarthBounce : MonoBehaviour , IPointerClickHandler{

    const float increase = 0.04f;
    const float pressDownDecrease = 0.03f;
    const float pressDownAnim = 0.07f;
    const float endAnim = 0.1f;

    public float bounceScale = 6;
    Vector3 srtScale;
  

	// Use this for initialization
	public virtual void Start ()
    {
        // The rest scale is captured here, so a subclass overriding Start must call this base
        // version.
        srtScale = gameObject.transform.localScale;

        EventTrigger trig = gameObject.AddComponent<EventTrigger>();
        EventTrigger.Entry entry = new EventTrigger.Entry();
        entry.eventID = EventTriggerType.PointerDown;
        entry.callback.AddListener((e) => ButtonDown());
        trig.triggers.Add(entry);

        EventTrigger trig2 = gameObject.AddComponent<EventTrigger>();
        EventTrigger.Entry entry2 = new EventTrigger.Entry();
        entry2.eventID = EventTriggerType.PointerExit;
        entry2.callback.AddListener((e) => ButtonExit());
        trig2.triggers.Add(entry2);
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        ButtonClicked();
    }

    public virtual void ButtonClicked()
    {
        // Starts from the rest scale so repeated taps don't compound. For a rest scale of 1 and
        // bounceScale 6: 1 + 0.04×6 = 1.24, then back to 1.
        gameObject.transform.localScale = srtScale;
        Vector3 bounceMargin = (srtScale * increase) * bounceScale;

        // Each change cancels the running tween first so two tweens never fight over the scale.
        LeanTween.cancel(gameObject);
        // Ignores time scale, so the debug speed settings don't change the bounce.
        LeanTween.scale(gameObject, srtScale + bounceMargin, pressDownAnim).setLoopPingPong(1).setIgnoreTimeScale(true);

    }

    void ButtonDown()
    {
        // For a rest scale of 1 and bounceScale 6: 1 − 0.03×6 = 0.82.
        Vector3 bounceMargin = (srtScale * pressDownDecrease) * bounceScale;
        LeanTween.cancel(gameObject);
        LeanTween.scale(gameObject, srtScale - bounceMargin, endAnim).setIgnoreTimeScale(true);
    }

    void ButtonExit()
    {
        LeanTween.cancel(gameObject);

        LeanTween.scale(gameObject, srtScale, endAnim).setIgnoreTimeScale(true);
    }
}
