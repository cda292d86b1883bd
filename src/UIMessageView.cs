/*
 * Fills a message box with text, a button caption that defaults to OK, and an optional sprite.
 */
using UnityEngine;
using UnityEngine.UI;

using TMPro;

public class UIMessageView : MonoBehaviour
{
    public Text btnText;
    public Image image;
    public TextMeshProUGUI textMsg;

    public void Init(string setMsg, string setTextButton = "OK", Sprite setSprite = null)
    {
        textMsg.text = setMsg;
        btnText.text = setTextButton;
        image.sprite = setSprite;
    }

}
