using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builders of the dialogs, notes and tiles the game loads by name.
/// </summary>
public static partial class GameResources
{
    /// <summary>
    /// "UIMessagePanel": UIDecisionPanel with icon, message and three buttons (dismiss, confirm,
    /// second confirm). A background touch does not dismiss unless the caller turns it on.
    /// </summary>
    static Object MessagePanel()
    {
        UIDecisionPanel p = Panel<UIDecisionPanel>("UIMessagePanel", null, null);
        p.dismissOnBackgroundTouch = false;
        Transform t = p.panel.transform;
        p.background = p.panel.GetComponent<Image>();
        p.icon = Add<Image>(t, "Icon");
        p.textMsg = Label<TextMeshProUGUI>(t, "Message");
        p.btnExit.transform.SetAsLastSibling();
        p.btnConfirm = Btn<UIButtonBase>(t, "BtnConfirm");
        p.btnConfirmSecond = Btn<UIButtonBase>(t, "BtnConfirmSecond");
        return p.gameObject;
    }

    /// <summary>
    /// "PopNote": icon and text of one notification.
    /// </summary>
    static Object PopNoteView()
    {
        GameObject root = Node("PopNote");
        root.AddComponent<Image>();
        PopNote note = root.AddComponent<PopNote>();
        note.icon = Add<Image>(root.transform, "Icon");
        note.text = Label<TextMeshProUGUI>(root.transform, "Text");
        return root;
    }

    /// <summary>
    /// "UIPopup": the floating reward text with its CanvasGroup.
    /// </summary>
    static Object PopupView()
    {
        GameObject root = Node("UIPopup");
        UIPopup popup = root.AddComponent<UIPopup>();
        popup.canvasGroup = root.AddComponent<CanvasGroup>();
        popup.text = Label<TextMeshProUGUI>(root.transform, "Text");
        return root;
    }

    /// <summary>
    /// "UIDetailPanel": a closable panel holding the UIDetailView of an item.
    /// </summary>
    static Object DetailPanel()
    {
        UIBasePanel p = Panel<UIBasePanel>("UIDetailPanel", null);
        Transform t = p.panel.transform;
        UIDetailView view = p.panel.AddComponent<UIDetailView>();
        view.icon = Add<Image>(t, "Icon");
        view.textTitle = Label<Text>(t, "Title");
        view.textDisc = Label<Text>(t, "Description");
        view.textIncomePerSecond = Label<Text>(t, "IncomePerSecond");
        view.textOwned = Label<Text>(t, "Owned");
        return Done(p);
    }

    /// <summary>
    /// "LifeTile": the item tree's tile (LifeTile, a BtnTile) with the item's card: icon, name,
    /// effect, income, owned count, the buy, centre and info buttons; the tech badge and life link.
    /// </summary>
    static Object LifeTileView()
    {
        GameObject root = Node("LifeTile");
        root.AddComponent<LifeTile>();
        Card(Node("Card", root.transform));
        // Shown once the first tech is researched, and once Planet Earth is.
        Add<Image>(root.transform, "TechBadge").gameObject.AddComponent<UITechUnlock>().itemdef = "achievement_first_tech";
        Add<Image>(root.transform, "LifeLink").gameObject.AddComponent<UILifeFromUpgradeButton>();
        return root;
    }

    /// <summary>
    /// An item's card (UIEvolutionItem) on card: icon, name, effect, income, owned count, the buy
    /// button with cost and gain, the centre and info buttons. The tree's tiles and the stores' rows.
    /// </summary>
    public static UIEvolutionItem Card(GameObject card)
    {
        UIEvolutionItem item = card.AddComponent<UIEvolutionItem>();
        Transform t = card.transform;
        item.canvasGroup = card.AddComponent<CanvasGroup>();
        item.icon = Add<Image>(t, "Icon");
        item.textDisplayName = Label<TextMeshProUGUI>(t, "Name");
        item.textDisc = Label<TextMeshProUGUI>(t, "Effect");
        item.textIncomeRate = Label<TextMeshProUGUI>(t, "IncomeRate");
        item.textOwned = Label<TextMeshProUGUI>(t, "Owned");
        item.btnBuy = Btn<UIButtonNew>(t, "BtnBuy");
        item.textBuy = item.btnBuy.GetComponentInChildren<TextMeshProUGUI>();
        item.textCost = Label<TextMeshProUGUI>(item.btnBuy.transform, "Cost");
        item.textIncomeIncreaseFromPurchase = Label<TextMeshProUGUI>(item.btnBuy.transform, "IncomeIncrease");
        item.btnCenterMap = Btn<UIButtonBase>(t, "BtnCenterMap");
        // The info button calls the card's private showInfo, as a persistent call names it.
        Btn<Button>(t, "BtnInfo").onClick.AddListener((UnityAction)System.Delegate.CreateDelegate(typeof(UnityAction), item, "showInfo"));
        return item;
    }
}
