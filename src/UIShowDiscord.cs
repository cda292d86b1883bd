/*
 * On click, opens a decision panel with localized invitation text and an icon loaded from
 * Resources. It then hooks the panel's confirm button to open the invite link with
 * Application.OpenURL.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using I2.Loc;

/*
	This class is used by UI buttons to send signals to various components.
*/
public class UIShowDiscord : MonoBehaviour, IPointerClickHandler
{
    UIDecisionPanel view;
    void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
    {
        var message = "<b><size=200%>"+LocalizationManager.GetTranslation("w_join")+" Discord</size>\n"+LocalizationManager.GetTranslation("w_discord")+"\n\n";

        view = UIManager.ShowDecision(message, "sprites/discord", LocalizationManager.GetTranslation("w_later"), "#999999", LocalizationManager.GetTranslation("w_join_btn"), "#36b5d0");
        // The handler is attached to this panel's own button, so it lives only as long as that
        // panel.
        view.btnConfirm.onButtonDown += OpenDiscordInvite;

    }

    void OpenDiscordInvite()
    {
        Application.OpenURL("https://discord.gg/INVITE_CODE_PLACEHOLDER");
    }
    string MyEscapeURL(string url)
    {
        return WWW.EscapeURL(url).Replace("+", "%20");
    }
}
