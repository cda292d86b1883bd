using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/*
	This class is used by UI buttons to send signals to various components.
*/
public class UIShowStats : MonoBehaviour, IPointerClickHandler
{
	/// <summary>
	/// Opens the stats panel.
	/// </summary>
	void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
	{
		UIManager.ShowStats();
	}
}
