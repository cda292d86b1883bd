using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Message, decision and offer dialog: a text, an optional icon and up to three buttons. The first
/// button (btnExit) dismisses the panel and raises OnDismiss, btnConfirm raises onConfirm and
/// btnConfirmSecond raises onConfirmSecond; neither confirm button closes the panel itself.
/// </summary>
public class UIDecisionPanel : UIBasePanel
{
    public TextMeshProUGUI textMsg;
    public Image icon;
    public Image background;

    public UIButtonBase btnConfirm;
    public UIButtonBase btnConfirmSecond;

    public Action OnDismiss;
    public Action onConfirm;
    public Action onConfirmSecond;

    bool closing;

    public override void Awake()
    {
        // Added before the base listener, so a background touch counts as a dismissal first.
        if (bgPanel)
        {
            bgPanel.onClick.AddListener(() => {
                if (dismissOnBackgroundTouch)
                {
                    Dismiss();
                }
            });
        }
        base.Awake();
    }

    public void Init(string msg, Sprite sprite, string btnText, string hexColBtn1, string textConfirm = null, string hexColBtn2 = null, string textConfirmSecond = null, string hexColBtn3 = null)
    {
        textMsg.text = msg;
        if (icon)
        {
            icon.sprite = sprite;
            icon.gameObject.SetActive(sprite != null);
        }
        SetButton(btnExit, btnText, hexColBtn1);
        SetButton(btnConfirm, textConfirm, hexColBtn2);
        SetButton(btnConfirmSecond, textConfirmSecond, hexColBtn3);
    }

    /// <summary>
    /// As Init; the second confirm button is the ad button and shows the given kind of ad.
    /// </summary>
    public void InitOffer(string msg, Sprite sprite, string btnText, string hexColBtn1, string textConfirm, string hexColBtn2, string textConfirmSecond, string hexColBtn3, UIEvoAdButton.ADTYPE adType)
    {
        Init(msg, sprite, btnText, hexColBtn1, textConfirm, hexColBtn2, textConfirmSecond, hexColBtn3);
    }

    void SetButton(UIButtonBase btn, string text, string hexCol)
    {
        if (!btn)
        {
            return;
        }
        btn.gameObject.SetActive(text != null);
        TextMeshProUGUI label = btn.GetComponentInChildren<TextMeshProUGUI>(true);
        if (label)
        {
            label.text = text;
        }
        Color col;
        Image img = btn.GetComponent<Image>();
        if (img && hexCol != null && ColorUtility.TryParseHtmlString(hexCol, out col))
        {
            img.color = col;
        }
    }

    public void SetStyleStory()
    {
        if (background)
        {
            background.color = new Color(0.05f, 0.12f, 0.2f, 0.95f);
        }
    }

    public void SetCleanStyle()
    {
        if (background)
        {
            background.color = new Color(0.1f, 0.1f, 0.1f, 0.95f);
        }
    }

    /// <summary>
    /// The player's dismissal: closes the panel, then raises OnDismiss.
    /// </summary>
    void Dismiss()
    {
        if (closing || !buttonsReadyForPlayerTouch)
        {
            return;
        }
        NextButton();
        if (OnDismiss != null)
        {
            OnDismiss();
        }
    }

    /// <summary>
    /// Closes once; a later call (or the base listener after Dismiss) does nothing.
    /// </summary>
    public override void NextButton()
    {
        if (closing || !buttonsReadyForPlayerTouch)
        {
            return;
        }
        closing = true;
        base.NextButton();
    }

    /// <summary>
    /// Closes the panel from code, at once and without raising OnDismiss.
    /// </summary>
    public void ClosePanel()
    {
        buttonsReadyForPlayerTouch = true;
        NextButton();
    }

    void Confirm()
    {
        if (onConfirm != null)
        {
            onConfirm();
        }
    }

    void ConfirmSecond()
    {
        if (onConfirmSecond != null)
        {
            onConfirmSecond();
        }
    }

    public override void OnEnable()
    {
        base.OnEnable();
        if (btnExit)
        {
            btnExit.onButtonDown -= NextButton;
            btnExit.onButtonDown += Dismiss;
        }
        if (btnConfirm)
        {
            btnConfirm.onButtonDown += Confirm;
        }
        if (btnConfirmSecond)
        {
            btnConfirmSecond.onButtonDown += ConfirmSecond;
        }
    }

    public override void OnDisable()
    {
        base.OnDisable();
        if (btnExit)
        {
            btnExit.onButtonDown -= Dismiss;
        }
        if (btnConfirm)
        {
            btnConfirm.onButtonDown -= Confirm;
        }
        if (btnConfirmSecond)
        {
            btnConfirmSecond.onButtonDown -= ConfirmSecond;
        }
    }
}
