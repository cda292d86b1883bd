using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/*
	This class is used by UI buttons to send signals to various components.
*/
public class UIShowCredits : MonoBehaviour, IPointerClickHandler
{
	/// <summary>
	/// Opens the credits canvas.
	/// </summary>
	void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
	{
		UIManager.ShowCredits();

	}
}
