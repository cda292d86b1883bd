using I2.Loc;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builders of the options menu and the panels it opens.
/// </summary>
public static partial class GameResources
{
    /// <summary>
    /// "CanvasPause": the options menu; pauses the game while open.
    /// </summary>
    static Object PauseMenu()
    {
        UIBasePanel p = Panel<UIBasePanel>("CanvasPause", "w_options");
        p.pause = true;
        Transform t = p.panel.transform;
        Btn<UIShowLanguagePanel>(t, "BtnLanguage", "w_language");
        Btn<Button>(t, "BtnQuality", "w_quality").onClick.AddListener(() => GameController.GraphicQuality(!GameController.Quality));
        Btn<UIShowStats>(t, "BtnStats", "w_stats");
        Button achievements = Btn<Button>(t, "BtnAchievements", "w_achievements");
        achievements.onClick.AddListener(achievements.gameObject.AddComponent<CallAchivmentPanel>().ShowAchievement);
        Btn<UIShowCredits>(t, "BtnCredits", "w_credits");
        Btn<UIShowTermsPanel>(t, "BtnTerms", "w_ad_terms");
        Btn<UIShowDiscord>(t, "BtnDiscord", "w_discord_btn");
        Btn<UIShowFeedbackForm>(t, "BtnFeedback", "w_feedback");
        Btn<DeleteSave>(t, "BtnDeleteSave", "w_delete_save");
        return Done(p);
    }

    /// <summary>
    /// "UILanguage": one button for each language of the translations table.
    /// </summary>
    static Object LanguagePanel()
    {
        UIBasePanel p = Panel<UIBasePanel>("UILanguage", "w_language");
        foreach (string language in LocalizationManager.GetAllLanguages())
        {
            string lang = language;
            Button button = Btn<Button>(p.panel.transform, "Btn" + lang);
            button.GetComponentInChildren<TextMeshProUGUI>().text = lang;
            button.onClick.AddListener(() => {
                LocalizationManager.CurrentLanguage = lang;
                GameController.instance.ChangeLanguage();
                GameController.instance.LanguageChange();
            });
        }
        return Done(p);
    }

    /// <summary>
    /// "ui/UIAchievement": the achievement grid (GridToolTip) with its tooltip texts and row prefab.
    /// </summary>
    static Object AchievementPanel()
    {
        UIBasePanel p = Panel<UIBasePanel>("UIAchievement", "w_achievements");
        AchievementGrid(p.panel);
        return Done(p);
    }

    /// <summary>
    /// The achievement grid (GridToolTip) on go: its tooltip texts, container and tile prefab. The
    /// panel's and the dashboard's.
    /// </summary>
    public static GridToolTip AchievementGrid(GameObject go)
    {
        Transform t = go.transform;
        GridToolTip grid = go.AddComponent<GridToolTip>();
        grid.textTitle = Label<TextMeshProUGUI>(t, "ItemTitle");
        grid.textDescription = Label<TextMeshProUGUI>(t, "ItemDescription");
        grid.gridContainer = Node("Grid", t).transform;

        GameObject row = Node("GridItem");
        UIGridItem item = row.AddComponent<UIGridItem>();
        item.frame = row.AddComponent<Image>();
        item.icon = Add<Image>(row.transform, "Icon");
        item.expl = Node("Explosion");
        row.AddComponent<Button>().onClick.AddListener(item.ButtonClick);
        grid.gridItemPrefab = row;
        return grid;
    }

    /// <summary>
    /// "ui/UIStatPanel": the prestige statistics, one captioned row per value.
    /// </summary>
    static Object StatPanel()
    {
        UIBasePanel p = Panel<UIBasePanel>("UIStatPanel", "w_stats");
        PrestigeStats(p.panel);
        return Done(p);
    }

    /// <summary>
    /// The prestige statistics (UIPrestiageStats) on go, one captioned row per value. The stats
    /// panel's and the ascension screen's.
    /// </summary>
    public static UIPrestiageStats PrestigeStats(GameObject go)
    {
        Transform t = go.transform;
        UIPrestiageStats stats = go.AddComponent<UIPrestiageStats>();
        stats.resourcesTotal = StatRow(t, "w_stat_resources_total");
        stats.resourcesToNext = StatRow(t, "w_stat_resources_next");
        stats.metabitsTotal = StatRow(t, "w_stat_metabits_total");
        stats.metabitsCollected = StatRow(t, "w_stat_metabits_collected");
        stats.reboots = StatRow(t, "w_stat_reboots");
        stats.multiplierTotal = StatRow(t, "w_stat_multiplier_total");
        stats.multiplierUpgrades = StatRow(t, "w_stat_multiplier_upgrades");
        stats.offlineRateTotal = StatRow(t, "w_stat_offline_total");
        stats.offlineRatebase = StatRow(t, "w_stat_offline_base");
        stats.offlineRateUpgrades = StatRow(t, "w_stat_offline_upgrades");
        return stats;
    }

    static TextMeshProUGUI StatRow(Transform parent, string term)
    {
        Transform row = Node(term, parent).transform;
        Label<TextMeshProUGUI>(row, "Caption", term);
        return Label<TextMeshProUGUI>(row, "Value");
    }

    /// <summary>
    /// "UIFeedback": the feedback form (text input, send button) and its thank-you view.
    /// </summary>
    static Object FeedbackPanel()
    {
        UIBasePanel p = Panel<UIBasePanel>("UIFeedback", "w_feedback");
        UIFeedbackForm form = p.panel.AddComponent<UIFeedbackForm>();
        form.fromGO = Node("Form", p.panel.transform);
        form.input = Add<TMP_InputField>(form.fromGO.transform, "Input");
        form.btnSubmit = Btn<UIButtonBase>(form.fromGO.transform, "BtnSubmit", "w_send");
        form.thankyouGO = Node("Thanks", p.panel.transform);
        form.textThankyou = Label<Text>(form.thankyouGO.transform, "Text");
        form.thankyouGO.SetActive(false);
        return Done(p);
    }

    /// <summary>
    /// "CanvasBuyGems": one button per coin pack of the store; the debug panel stays hidden.
    /// </summary>
    static Object BuyGemsPanel()
    {
        BugPurchasePanel p = Panel<BugPurchasePanel>("CanvasBuyGems", "w_buy_gems");
        // BugPurchasePanel's own OnEnable hides the base one that hooks btnExit.
        p.btnExit.onClick.AddListener(p.NextButton);
        foreach (int coins in LorraRexIAP.Buy_Coins_Map.Values)
        {
            int amount = coins;
            Button b = Btn<Button>(p.panel.transform, "BtnBuy" + amount);
            b.GetComponentInChildren<TextMeshProUGUI>().text = amount + " <sprite=4>";
            // A wired listener is copied as it is, so it finds the live panel rather than this asset.
            b.onClick.AddListener(() => Object.FindObjectOfType<BugPurchasePanel>().PurchaseBugs(amount));
        }
        p.IAPDebugPanel = Node("IAPDebug", p.panel.transform);
        p.IAPDebugText = Label<Text>(p.IAPDebugPanel.transform, "Text");
        return Done(p);
    }

    /// <summary>
    /// "ui/CanvasCredits": a canvas of its own with the credits text.
    /// </summary>
    static Object CreditsPanel()
    {
        UIBasePanel p = Panel<UIBasePanel>("CanvasCredits", "w_credits", "w_close", true);
        Label<TextMeshProUGUI>(p.panel.transform, "Text", "w_credits_text");
        return Done(p);
    }

    /// <summary>
    /// "ui/CanvasPublicPolicyOptions": a canvas of its own with the ad terms.
    /// </summary>
    static Object PolicyPanel()
    {
        UIBasePanel p = Panel<UIBasePanel>("CanvasPublicPolicyOptions", "w_ad_terms", "w_close", true);
        Label<TextMeshProUGUI>(p.panel.transform, "Text", "w_ad_terms_text");
        return Done(p);
    }
}
