using UnityEngine;
using UnityEngine.EventSystems;

/**
 * @class TapForEvolution 
 * @brief Class that contains methods for tapping on particles on the sun
 */
public class TapForEvolution : MonoBehaviour, IPointerClickHandler {

    public GameController gc;
    // Event listener 
    public void OnPointerClick(PointerEventData eventData ) 
    {
        double tapValue = GameController.CalTapEvolutionValue();

        AudioController.getSingleton().PlaySFX(SoundClipId.SFX_POP, 1f, 1f, 0f);
        
        UIPopupManager.ShowUIPopup(Calculator.MakeReadableNumber(tapValue, false), eventData.position, CurrencyType.EVO, false);
    }



}
