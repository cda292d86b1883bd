/*
 * Drives a landscape slide-out panel from one handle. Dragging moves the panel horizontally and
 * resizes the viewport to match, and ending a drag or tapping toggles the HUD between Hidden and
 * Split layout modes. Hovering brightens the handle image.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SlideDragHandleLandscape : MonoBehaviour, IDragHandler, IEndDragHandler, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
{
	private const float maxX = 400f;
	public RectTransform slideRect;
	public RectTransform viewPortRect;
	private RectTransform rect;
	public Image handle;

	public void Start()
	{
		// Cached here; OnDrag does nothing until Start has run and the cast has given a
		// RectTransform.
		rect = transform as RectTransform;
	}

	public void OnDrag(PointerEventData eventData)
	{
		if (rect == null)
		{
			return;
		}

		// The world position moves by the pointer's horizontal delta, then the anchored x is
		// clamped to at most maxX, with no lower bound.
		slideRect.position += new Vector3(eventData.delta.x, 0);
		var x = Mathf.Clamp(slideRect.anchoredPosition.x, float.NegativeInfinity, maxX);
		slideRect.anchoredPosition = new Vector2(x, 0);
		// The viewport width offset mirrors the clamped x; for example, x = 150 gives a sizeDelta
		// of (-150, 0).
		viewPortRect.sizeDelta = new Vector2(-x, 0);
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		float rawDelta = slideRect.sizeDelta.y;
		var hudTransform = (RectTransform)GameController.UI.hud.transform;
		float rawHeight = hudTransform.rect.height;
		// Modes other than Hidden and Split are only logged and left unchanged.
		switch (Hud.layoutMode)
		{
		case LayoutMode.Hidden:
			GameController.UI.hud.SetLayoutMode(LayoutMode.Split, -1f);
			break;
		case LayoutMode.Split:
			GameController.UI.hud.SetLayoutMode(LayoutMode.Hidden, -1f);
			break;
		default:
			Debug.Log(Hud.layoutMode + " not supported");
			break;
		}
	}
	public void OnPointerClick(PointerEventData eventData)
	{
		// Drag releases are skipped here because OnEndDrag already toggles the layout.
		if (eventData.dragging)
		{
			return;
		}
		switch (Hud.layoutMode)
		{
		case LayoutMode.Hidden:
			GameController.UI.hud.SetLayoutMode(LayoutMode.Split, -1f);
			break;
		case LayoutMode.Split:
			GameController.UI.hud.SetLayoutMode(LayoutMode.Hidden, -1f);
			break;
		default:
			Debug.Log(Hud.layoutMode + " not supported");
			break;
		}
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		if (handle)
		{
			handle.color = Color.white;
		}
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		if (handle)
		{
			// Leaving the handle dims it to 40% alpha; OnPointerEnter restores full opacity.
			handle.color = new Color(1f, 1f, 1f, 0.4f);
		}
	}
}
