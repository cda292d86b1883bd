using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Scales the object down on press, back on exit, and pops it up 15% on click.
/// </summary>
public class UIButtonBounce : MonoBehaviour, IPointerClickHandler {

    private Vector3 srtScale;

    public virtual void Start()
    {
        // Captured once so every tween returns to the original scale instead of compounding.
        srtScale = gameObject.transform.localScale;

        #region Bouncy On Down

        EventTrigger trigger = gameObject.AddComponent<EventTrigger>();
        EventTrigger.Entry entry = new EventTrigger.Entry();
        entry.eventID = EventTriggerType.PointerDown;
        entry.callback.AddListener(e =>
        {
            ButtonDown();
        });
        trigger.triggers.Add(entry);

        #endregion

        #region Bouncy On Exit

        EventTrigger triggerE = gameObject.AddComponent<EventTrigger>();
        EventTrigger.Entry entryE = new EventTrigger.Entry();
        entryE.eventID = EventTriggerType.PointerExit;
        entryE.callback.AddListener(e =>
        {
            ButtonExit();
        });
        triggerE.triggers.Add(entryE);

        #endregion
    }

	// Triggered when presse and let go (click)
	void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
	{
		ButtonClicked();
	}

	public virtual void ButtonClicked()
	{
		gameObject.transform.localScale = srtScale;
		// With a start scale of 1, this grows to 1.15 and ping-pongs back over 0.15 s each way.
		var amt = srtScale * 0.15f;
		LeanTween.cancel(gameObject);
		LeanTween.scale(gameObject, srtScale + amt, 0.15f).setLoopPingPong(1).setIgnoreTimeScale(true);
	}

    void ButtonDown()
    {
        var amt = srtScale * 0.1f;
        // Cancelling first stops an earlier tween from overriding the new target scale.
        LeanTween.cancel(gameObject);
        LeanTween.scale(gameObject, srtScale - amt, 0.10f).setIgnoreTimeScale(true);
    }

    void ButtonExit()
    {
        LeanTween.cancel(gameObject);
        LeanTween.scale(gameObject, srtScale, 0.10f).setIgnoreTimeScale(true);
    }
}
