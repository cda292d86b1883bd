using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/*
	This class is used by UI buttons to send signals to various components.
*/
public class UIOptionsButton : MonoBehaviour, IPointerClickHandler
{
	/// <summary>
	/// Opens the options canvas and plays a click sound.
	/// </summary>
	void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
	{
		UIManager.ShowOptions();
		AudioController.getSingleton().PlaySFX(SoundClipId.SFX_BUTTON_CLICK, 0.5f);

	}
}
