/*
 * Receives pointer clicks through an explicit handler with an empty body, and exposes a public
 * onButtonDown action.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ButtonBase : MonoBehaviour, IPointerClickHandler
{
    public System.Action onButtonDown;

	void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
	{
	}
}
