/*
 * Cycles the global purchase amount through 1, 10, 100 and max (-1) on each press and shows it as
 * localized text. Any other value is left unchanged. It hides itself when the HUD layout is
 * hidden.
 */
using TMPro;
using UnityEngine;

public class BtnPurchaseOrder : MonoBehaviour
{
    public UIButtonBase btn;
    public TextMeshProUGUI txt;

    void Start()
    {
        UpdateText();
    }

    private void Awake()
    {
        // Subscribed in Awake and not OnEnable, so a hidden button still hears the layout change
        // that shows it again.
        Hud.OnLayoutChange += OnLayoutChange;
    }

    private void OnDestroy()
    {
        Hud.OnLayoutChange -= OnLayoutChange;
    }

    void NextPurchaseOrderAmount()
    {
        AudioController.getSingleton().PlaySFX(SoundClipId.SFX_BUTTON_CLICK);
        if (Calculator.purchaseOrder == 1)
            Calculator.purchaseOrder = 10;
        else if (Calculator.purchaseOrder == 10)
            Calculator.purchaseOrder = 100;
        else if (Calculator.purchaseOrder == 100)
            Calculator.purchaseOrder = -1;
        else if (Calculator.purchaseOrder == -1)
            Calculator.purchaseOrder = 1;
        UpdateText();
    }

    void OnEnable()
    {
        UpdateText();
        // The press handler is attached only while enabled.
        btn.onButtonDown += NextPurchaseOrderAmount;
    }

    void OnDisable()
    {
        btn.onButtonDown -= NextPurchaseOrderAmount;
    }


    private void OnLayoutChange(LayoutMode mode)
    {
        // Reads Hud.layoutMode instead of the passed mode.
        if (Hud.layoutMode == LayoutMode.Hidden)
            gameObject.SetActive(false);
        else
            gameObject.SetActive(true);
    }

    private void UpdateText()
    {
        if (Calculator.purchaseOrder == -1)
            txt.text = I2.Loc.LocalizationManager.GetTranslation("w_max");
        else
            txt.text = I2.Loc.LocalizationManager.GetTranslation("w_buy") + " " + Calculator.purchaseOrder.ToString() + "X";
    }
}
