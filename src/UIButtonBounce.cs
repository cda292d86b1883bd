/*
 * Gives any UI element a squash-and-bounce. Start records the resting scale and adds EventTrigger
 * entries for pointer down and exit, while clicks arrive through IPointerClickHandler. Every
 * animation cancels the previous tween first and is measured from the recorded scale, so quick
 * repeated taps never compound.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIButtonBounce : MonoBehaviour, IPointerClickHandler {

    private Vector3 startScale;

    public virtual void Start()
    {
        startScale = gameObject.transform.localScale;

        #region Bouncy On Down

        EventTrigger downTrigger = gameObject.AddComponent<EventTrigger>();
        EventTrigger.Entry downEntry = new EventTrigger.Entry();
        downEntry.eventID = EventTriggerType.PointerDown;
        downEntry.callback.AddListener(e =>
        {
            ButtonDown();
        });
        downTrigger.triggers.Add(downEntry);

        #endregion

        #region Bouncy On Exit

        EventTrigger exitTrigger = gameObject.AddComponent<EventTrigger>();
        EventTrigger.Entry exitEntry = new EventTrigger.Entry();
        exitEntry.eventID = EventTriggerType.PointerExit;
        exitEntry.callback.AddListener(e =>
        {
            ButtonExit();
        });
        exitTrigger.triggers.Add(exitEntry);

        #endregion
    }

	// Triggered when presse and let go (click)
	void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
	{
		ButtonClicked();
	}

	public virtual void ButtonClicked()
	{
		gameObject.transform.localScale = startScale;
		var growth = startScale * 0.15f;
		LeanTween.cancel(gameObject);
		// With startScale (1,1,1) this grows to 1.15 over 0.15 s and ping-pongs back once; the
		// scale is reset first in case a press shrink was still running.
		LeanTween.scale(gameObject, startScale + growth, 0.15f).setLoopPingPong(1).setIgnoreTimeScale(true);
	}

    void ButtonDown()
    {
        var shrink = startScale * 0.1f;
        LeanTween.cancel(gameObject);
        // Shrinks to 90% of the resting scale over 0.1 s, e.g. 1 becomes 0.9.
        LeanTween.scale(gameObject, startScale - shrink, 0.10f).setIgnoreTimeScale(true);
    }

    void ButtonExit()
    {
        LeanTween.cancel(gameObject);
        LeanTween.scale(gameObject, startScale, 0.10f).setIgnoreTimeScale(true);
    }
}
