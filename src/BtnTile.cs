/*
 * Gives a tile press feedback: it shrinks on press, pops when clicked and restores its size when
 * the pointer leaves. The pointer-leave trigger is added by Init, and all tweens ignore time scale
 * so they work while paused.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BtnTile : MonoBehaviour
{
    private Vector3 startScale;

    /// <summary>
    /// Must be called before the other methods, since they scale from startScale.
    /// </summary>
    public void Init()
    {
        startScale = gameObject.transform.localScale;

        // Adds the pointer-exit trigger at runtime and routes it to ButtonExit.
        EventTrigger evtTrigger = this.gameObject.AddComponent<EventTrigger>();
        EventTrigger.Entry entry = new EventTrigger.Entry();
        entry.eventID = EventTriggerType.PointerExit;
        entry.callback.AddListener((e) => { ButtonExit(); });
        evtTrigger.triggers.Add(entry);
    }
    public virtual void ButtonClicked()
    {
        gameObject.transform.localScale = startScale;
        // For a scale of 1, the tile grows to 1.15 and ping-pongs back.
        Vector3 growBy = startScale * 0.15f;

        // Cancelling first stops an earlier tween fighting this one.
        LeanTween.cancel(gameObject);
        LeanTween.scale(gameObject, startScale + growBy,0.15f).setLoopPingPong(1).setIgnoreTimeScale(true);
    }

    public void ButtonDown()
    {
        // For a scale of 1, the tile shrinks to 0.9.
        Vector3 shrinkBy = startScale * 0.1f;

        LeanTween.cancel(gameObject);
        LeanTween.scale(gameObject, startScale - shrinkBy, 0.1f).setIgnoreTimeScale(true);
    }

    private void ButtonExit()
    {
        LeanTween.cancel(gameObject);
        LeanTween.scale(gameObject, startScale , 0.1f).setIgnoreTimeScale(true);
    }
}
