using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/*
	This class is used by UI buttons to send signals to various components.
*/
public class UIShowTermsPanel : MonoBehaviour, IPointerClickHandler
{
	/// <summary>
	/// Opens the ad terms canvas.
	/// </summary>
	void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
	{
		UIManager.ShowAdTerms();
	}
}
