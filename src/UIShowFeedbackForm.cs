using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using I2.Loc;

/*
	This class is used by UI buttons to send signals to various components.
*/
public class UIShowFeedbackForm : MonoBehaviour, IPointerClickHandler
{
    UIDecisionPanel view;
	void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
	{
        var message = "<b><size=200%>"+LocalizationManager.GetTranslation("w_feedback")+"?</size>\n"+LocalizationManager.GetTranslation("w_feedback_msg")+"\n";
        view = UIManager.ShowDecision(message, "sprites/noun_24834_cc", LocalizationManager.GetTranslation("w_later"), "#999999", LocalizationManager.GetTranslation("w_send_mail"), "#36b5d0", LocalizationManager.GetTranslation("w_review"), "#36b5d0");
        view.btnConfirm.onButtonDown += SendEmail;
        view.btnConfirmSecond.onButtonDown += GotoReviewPage;
    }

    void GotoReviewPage()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=APP_PACKAGE_ID_PLACEHOLDER");
    }

	void SendEmail()
	{
        UIManager.ShowFeedbackForm();
        string os="unknown";

        #if UNITY_EDITOR
            os = "unity";
        #elif UNITY_ANDROID
            os = "Android";
        #elif UNITY_IPHONE
            os = "iOS";
        #elif UNITY_STANDALONE_OSX
             os = "steamOSX";
        #endif


		string email = "hello@studio.example";
		string subject = MyEscapeURL("Feedback: Cell to Singularity - v 1.08")+" "+Constants.CheckOperatingSystemRaw();
		string body = MyEscapeURL("");
		Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
	}
	string MyEscapeURL(string url)
	{
		return WWW.EscapeURL(url).Replace("+", "%20");
	}
}
