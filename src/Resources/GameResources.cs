using I2.Loc;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The views the game loads by name (Resources.Load), each built in code as a tree of the game's
/// own classes with the children and fields their code reads. Art is a blank placeholder.
/// </summary>
public static partial class GameResources
{
    /// <summary>
    /// Registers every view under the path the code loads; call once at start.
    /// </summary>
    public static void RegisterAll()
    {
        Resources.Register("UIMessagePanel", MessagePanel);
        Resources.Register("PopNote", PopNoteView);
        Resources.Register("UIPopup", PopupView);
        Resources.Register("UIDetailPanel", DetailPanel);
        Resources.Register("LifeTile", LifeTileView);
        Resources.Register("CanvasPause", PauseMenu);
        Resources.Register("ui/UIAchievement", AchievementPanel);
        Resources.Register("UILanguage", LanguagePanel);
        Resources.Register("ui/UIStatPanel", StatPanel);
        Resources.Register("UIFeedback", FeedbackPanel);
        Resources.Register("CanvasBuyGems", BuyGemsPanel);
        Resources.Register("ui/CanvasCredits", CreditsPanel);
        Resources.Register("ui/CanvasPublicPolicyOptions", PolicyPanel);
    }

    /// <summary>
    /// A UI object (with a RectTransform) under parent.
    /// </summary>
    public static GameObject Node(string name, Transform parent = null)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<RectTransform>();
        if (parent)
        {
            go.transform.SetParent(parent, false);
        }
        return go;
    }

    public static T Add<T>(Transform parent, string name) where T : Component
    {
        return Node(name, parent).AddComponent<T>();
    }

    /// <summary>
    /// A Text or TextMeshProUGUI; with a term it shows that translation (I2 Localize), or the term
    /// itself where the table has none (a caption).
    /// </summary>
    public static T Label<T>(Transform parent, string name, string term = null) where T : Component
    {
        T label = Add<T>(parent, name);
        if (term != null)
        {
            TMP_Text tmp = label as TMP_Text;
            Text text = label as Text;
            if (tmp)
            {
                tmp.text = term;
            }
            else
            {
                text.text = term;
            }
            label.gameObject.AddComponent<Localize>().Term = term;
        }
        return label;
    }

    /// <summary>
    /// A button object: Image, the button component T and a TextMeshPro label child.
    /// </summary>
    public static T Btn<T>(Transform parent, string name, string term = null) where T : Component
    {
        GameObject go = Node(name, parent);
        go.AddComponent<Image>();
        T btn = go.AddComponent<T>();
        Label<TextMeshProUGUI>(go.transform, "Text", term);
        return btn;
    }

    /// <summary>
    /// A UIBasePanel root: a backdrop that dismisses on touch, the sliding panel with a title and
    /// an exit button. With canvas the root is a Canvas of its own (opened without a parent).
    /// </summary>
    static T Panel<T>(string name, string titleTerm, string exitTerm = "w_close", bool canvas = false) where T : UIBasePanel
    {
        GameObject root = Node(name);
        if (canvas)
        {
            root.AddComponent<Canvas>();
        }
        T p = root.AddComponent<T>();
        GameObject bg = Node("Background", root.transform);
        bg.AddComponent<Image>();
        p.bgPanel = bg.AddComponent<Button>();
        p.panel = Node("Panel", root.transform);
        p.panel.AddComponent<Image>();
        if (titleTerm != null)
        {
            Label<TextMeshProUGUI>(p.panel.transform, "Title", titleTerm);
        }
        p.btnExit = Btn<UIButtonBase>(p.panel.transform, "BtnExit", exitTerm);
        return p;
    }

    /// <summary>
    /// Puts the exit button below the content the builder added.
    /// </summary>
    static GameObject Done(UIBasePanel p)
    {
        p.btnExit.transform.SetAsLastSibling();
        return p.gameObject;
    }
}
