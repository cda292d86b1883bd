using UnityEngine;
using UnityEngine.EventSystems;


/**
 * @class SunTile 
 * @brief click tile on the main screen when clicked it calls the right clicker method depening on type
 */
public class SunTile : MonoBehaviour, IPointerClickHandler {

    public enum ClickerType 
    { 
        Evolution,
        Idea
    };

    public ClickerType type;

    // Event listener 
    void IPointerClickHandler.OnPointerClick(PointerEventData eventData) 
    {
        Vector3 position = eventData.position;
        Cry popupValue = new Cry();
        CurrencyType currencyType;
        if(type == ClickerType.Idea)
        {
            popupValue.b = GameController.CalTapIdeaValue();
            currencyType = CurrencyType.IDEA;
        }
        else
        {
            popupValue.a              = GameController.CalTapEvolutionValue();
            currencyType = CurrencyType.EVO;
        }
        AudioController.getSingleton().PlaySFX(SoundClipId.SFX_POP, 1f, 1f, 0f);
        
        UIPopupManager.ShowUIPopup(Calculator.MakeReadableCry(popupValue), position, currencyType, false);
    }
}
