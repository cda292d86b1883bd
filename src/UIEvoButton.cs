/*
 * Button whose top layer sinks 7 units on press and eases back on click, exit or deselect. It also
 * plays a click sound on press, on top of UIButtonBase's click handling.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIEvoButton : UIButtonBase
{
    public RectTransform top;
    Button btn;
    Vector2 startSize;
    private RectTransform rectTran;

    protected override void Start()
    {
        rectTran = gameObject.GetComponent<RectTransform>();
        startSize = Vector2.zero;

        // Calling base.Start keeps the start-up logic of the Button base class running.
        base.Start();
    }

    public void SetTint(Color color)
    {
        top.gameObject.GetComponent<Image>().color = color;
    }

    void ButtonDown()
    {
        // Cancels any return tween so the press and release moves don't fight over top's y
        // position.
        LeanTween.cancel(top);
        LeanTween.moveY(top, -7f, 0.07f).setIgnoreTimeScale(true);
    }

    public void ButtonAnimateBack()
    {
        LeanTween.moveY(top, 0f, 0.15f).setEaseOutQuad().setIgnoreTimeScale(true);
    }

	public override void OnDeselect(UnityEngine.EventSystems.BaseEventData eventData)
    {
        ButtonAnimateBack();
        base.OnDeselect(eventData);
    }

	public override void OnPointerExit(UnityEngine.EventSystems.PointerEventData eventData)
    {
        ButtonAnimateBack();
        base.OnPointerExit(eventData);
    }

	public override void OnPointerDown(UnityEngine.EventSystems.PointerEventData eventData)
    {
        ButtonDown();
        base.OnPointerDown(eventData);
        AudioController.getSingleton().PlaySFX(SoundClipId.SFX_BUTTON_CLICK, 0.7f);
    }

	public override void OnPointerClick(UnityEngine.EventSystems.PointerEventData eventData)
    {
        ButtonAnimateBack();
        base.OnPointerClick(eventData);
    }
}
