/*
 * Turns a drag handle into a resizer for a sliding panel and a snapper for the HUD layout.
 * Dragging changes slideRect's height by the pointer movement while the viewport changes by the
 * opposite amount; releasing picks the next layout mode from the current one and from whether the
 * panel ended shorter than screenHeight * PortraitLayout.splitHeightFactor, and a plain click
 * toggles modes.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class SlideDragHandle : MonoBehaviour , IDragHandler, IEndDragHandler, IPointerClickHandler
{
    public RectTransform viewportRect;
    public RectTransform slideRect;
    public bool ignoreClick;

    private RectTransform rect;
    private RectTransform parentRect;

    public void Start()
    {
        rect = transform as RectTransform;
        parentRect = slideRect.parent as RectTransform;
    }

    public void OnDrag(PointerEventData eventData)
    {
        // rect is set in Start, so drags arriving before Start are ignored.
        if (rect == null)
        {
            return;
        }
        
        // Taking the delta into this handle's local space accounts for canvas scale.
        var localDeltaY = this.transform.InverseTransformVector(eventData.delta).y;
        slideRect.sizeDelta += new Vector2(0,localDeltaY);
        
        // Height stays between -30 and the parent's height, and the viewport takes the negated
        // height so the two always sum to zero.
        var limitY = Mathf.Clamp(slideRect.sizeDelta.y, -30, parentRect.rect.height);
        slideRect.sizeDelta = new Vector2(0, limitY);
        viewportRect.sizeDelta = new Vector2(0, -limitY);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        float height = slideRect.sizeDelta.y;    
        RectTransform screenRect = (RectTransform) GameController.UI.hud.transform;
        float screenHeight = screenRect.rect.height;
        
        // From Hidden, short goes to Split and tall to Maximize; from Split, short to Hidden and
        // tall to Maximize; from Maximize, short to Hidden and tall to Split. With a 1000-high
        // screen and a factor of 0.5, a 300 panel in Split closes to Hidden.
        switch (Hud.layoutMode)
        {
            case LayoutMode.Hidden:
                if (height < screenHeight * PortraitLayout.splitHeightFactor)
                {
                    GameController.UI.hud.SetLayoutMode(LayoutMode.Split);
                }
                else
                {
                    GameController.UI.hud.SetLayoutMode(LayoutMode.Maximize);
                }
                break;
            case LayoutMode.Split:
                if (height < screenHeight * PortraitLayout.splitHeightFactor)
                {
                    GameController.UI.hud.SetLayoutMode(LayoutMode.Hidden);
                }
                else
                {
                    GameController.UI.hud.SetLayoutMode(LayoutMode.Maximize);
                }
                break;
            case LayoutMode.Maximize:
                if (height < screenHeight * PortraitLayout.splitHeightFactor)
                {
                    GameController.UI.hud.SetLayoutMode(LayoutMode.Hidden);
                }
                else
                {
                    GameController.UI.hud.SetLayoutMode(LayoutMode.Split);
                }
                break;
            default:
                Debug.Log(Hud.layoutMode + " not supported");
                break;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // Skipping while dragging keeps a drag release from also toggling the mode.
        if (ignoreClick || eventData.dragging)
        {
            return;
        }
        switch (Hud.layoutMode)
        {
            case LayoutMode.Hidden:
                GameController.UI.hud.SetLayoutMode(LayoutMode.Split);
                break;
            case LayoutMode.Split:
                GameController.UI.hud.SetLayoutMode(LayoutMode.Hidden);
                break;
            case LayoutMode.Maximize:
                GameController.UI.hud.SetLayoutMode(LayoutMode.Split);
                break;
            default:
                Debug.Log(Hud.layoutMode + " not supported");
                break;
        }
    }
}
