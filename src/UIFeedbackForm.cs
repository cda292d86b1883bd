/*
 * Shows a feedback panel that sends the typed text by SMTP mail. When the bound submit button
 * fires, SubmitPressed swaps the form object for the thank-you object and then calls SendEmail
 * synchronously. SendEmail builds the message from the input field, sends it, and writes either a
 * thanks line or the innermost exception message into the thank-you text. The button hook is added
 * in OnEnable and removed in OnDisable, so the handler is registered only while the component is
 * active.
 */
using System.Net;
using System.Net.Mail;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIFeedbackForm : MonoBehaviour, IPointerClickHandler
{
    public GameObject fromGO;
    public GameObject thankyouGO;
    public Text textThankyou;
    public TMP_InputField input;
    public UIButtonBase btnSubmit;

    void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
    {
    }

    /// <summary>
    /// The form is hidden before sending, so the thank-you panel is what displays either the
    /// success text or the error text.
    /// </summary>
    void SubmitPressed()
    {
        
        fromGO.SetActive(false);          
        thankyouGO.SetActive(true);
        SendEmail();
    }

    public void SendEmail()
    {
        try
        {
            MailMessage mail = new MailMessage();
            // Host and port come from environment variables when they are set and fall back to
            // fixed defaults otherwise. A non-numeric port variable makes int.Parse throw, and the
            // catch below handles that.
            SmtpClient smtpClient = new SmtpClient(System.Environment.GetEnvironmentVariable("FEEDBACK_SMTP_HOST") ?? "smtp.gmail.com");

            mail.From = new MailAddress("feedback@sender.example");
            mail.To.Add("support@studio.example");
            mail.Body = input.text;
            mail.Subject = "TechTree Feedback from WebGL";

            smtpClient.Port = int.Parse(System.Environment.GetEnvironmentVariable("FEEDBACK_SMTP_PORT") ?? "587");
            smtpClient.Credentials = new System.Net.NetworkCredential("feedback@sender.example", "SMTP_PASSWORD_PLACEHOLDER") as ICredentialsByHost;

            smtpClient.EnableSsl = true;
            smtpClient.Send(mail);
            textThankyou.text = "Thanks for the feedback.";
            Debug.Log("Message sent successfully");
        }
        catch(System.Exception e)
        {
// GetBaseException follows InnerException down to the root cause, so the player sees that message
// rather than a wrapping exception's message.
textThankyou.text = e.GetBaseException().Message;
            Debug.Log(e.GetBaseException());
        }
    }

    void OnEnable()
    {
        // Unity's bool test on an Object is false when the reference is unassigned or destroyed,
        // so a missing button just skips the hook.
        if (btnSubmit)
        {
            btnSubmit.onButtonDown += SubmitPressed;
        }
    }
    void OnDisable()
    {
        if (btnSubmit)
        {
            btnSubmit.onButtonDown -= SubmitPressed;
        }
    }

}
