using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/*
	This class is used by UI buttons to send signals to various components.
*/
public class UIShowLanguagePanel : MonoBehaviour, IPointerClickHandler
{
	/// <summary>
	/// Opens the language panel.
	/// </summary>
	void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
	{
        UIManager.ShowLanguage();

	}
}
