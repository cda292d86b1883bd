/*
 * Runs a tabbed dashboard of five panels (life, civ, boost, research and achievement). It shows
 * one panel at a time and highlights the matching menu button. Init finds the child panels,
 * including inactive ones, initializes each, opens the research tab and subscribes RefreshStore to
 * Calculator.OnNeedRefresh. Init has to run before any button press, because SetPanelState uses
 * the panels it finds. Each menu press goes through SetPanelState. Button handlers are attached
 * only while the component is enabled, but the refresh subscription lasts until the component is
 * destroyed.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class DashboardUI : MonoBehaviour
{
    private enum PanelState { Life, Civ, Boost, Research, Achievement };
    private PanelState lastPanelState;

    private Hud hud;

    public GridLayoutGroup gridLayoutGroup { get; private set; }
    public LifeStore LifeStore { get; private set; }
    public CivStore CivStore { get; private set; }
    public BoostStore BoostStore { get; private set; }
    public ResearchStore ResearchStore { get; private set; }
    public GridToolTip AchievementStore { get; private set; }

    public UIButtonNew btnMenuLife;
    public UIButtonNew btnMenuCiv;
    public UIButtonNew btnMenuBoost;
    public UIButtonNew btnMenuResearch;
    public UIButtonNew btnMenuAchievement;


    public void Init()
    {
        // Passing true also searches inactive parents, and index 0 is the nearest Hud; the
        // indexing throws if no Hud is found above this object.
        hud = GetComponentsInParent<Hud>(true)[0];
        gridLayoutGroup = GetComponentInChildren<GridLayoutGroup>(true);

        LifeStore = GetComponentInChildren<LifeStore>(true);
        LifeStore.Init();

        CivStore = GetComponentInChildren<CivStore>(true);
        CivStore.Init();

        BoostStore = GetComponentInChildren<BoostStore>(true);
        BoostStore.Init();

        ResearchStore = GetComponentInChildren<ResearchStore>(true);
        ResearchStore.Init();

        // The achievement panel is a GridToolTip rather than a store, and RefreshStore does not
        // refresh it.
        AchievementStore = GetComponentInChildren<GridToolTip>(true);
        AchievementStore.Init();

        SetPanelState(PanelState.Research);
        Calculator.OnNeedRefresh += RefreshStore;
    }

    private void OnDestroy()
    {
        // The event is static, so it would keep calling into this destroyed component unless the
        // handler is removed here.
        Calculator.OnNeedRefresh -= RefreshStore;
    }

    private void Load()
    {
        gameObject.SetActive(true);
    }

    private void Unload()
    {
        gameObject.SetActive(false);
    }

    private void SetPanelState(PanelState state)
    {
        // If the HUD is hidden, it is switched to split layout so the panel about to be shown can
        // be seen.
        if (Hud.layoutMode == LayoutMode.Hidden)
        {
            GameController.UI.hud.SetLayoutMode(LayoutMode.Split, -1f);
        }

        // Every panel and button is reset first, so exactly one panel and one highlighted button
        // remain after the switch below.
        LifeStore.gameObject.SetActive(false);
        CivStore.gameObject.SetActive(false);
        BoostStore.gameObject.SetActive(false);
        ResearchStore.gameObject.SetActive(false);
        AchievementStore.gameObject.SetActive(false);

        btnMenuLife.SetActiveMenuItem(false);
        btnMenuCiv.SetActiveMenuItem(false);
        btnMenuBoost.SetActiveMenuItem(false);
        btnMenuResearch.SetActiveMenuItem(false);
        btnMenuAchievement.SetActiveMenuItem(false);

        switch (state)
        {
            case PanelState.Civ:
                CivStore.gameObject.SetActive(true);
                btnMenuCiv.SetActiveMenuItem(true);
                break;  
            case PanelState.Boost:
                BoostStore.gameObject.SetActive(true);
                btnMenuBoost.SetActiveMenuItem(true);
                break;
            case PanelState.Life:
                LifeStore.gameObject.SetActive(true);
                btnMenuLife.SetActiveMenuItem(true);
                break;
            case PanelState.Research:
                ResearchStore.gameObject.SetActive(true);
                btnMenuResearch.SetActiveMenuItem(true);
                break;
            case PanelState.Achievement:
                AchievementStore.gameObject.SetActive(true);
                btnMenuAchievement.SetActiveMenuItem(true);
                break;
            // The five enum values are all handled above, so this fallback to research only runs
            // for a value cast from outside the enum.
            default:
                ResearchStore.gameObject.SetActive(true);
                btnMenuResearch.SetActiveMenuItem(true);
                break;
        }

        // An update is requested after the new panel is active, so the visible panel receives it.
        Calculator.CallOnUpdate();
        lastPanelState = state;
    }

    public void OnLifePressed()
    {
        SetPanelState(PanelState.Life);
    }

    public void OnCivPressed()
    {
        SetPanelState(PanelState.Civ);
    }

    public void OnBoostPressed()
    {
        SetPanelState(PanelState.Boost);
    }

    public void OnResearchPressed()
    {
        SetPanelState(PanelState.Research);
    }

    public void OnAchievementPressed()
    {
        SetPanelState(PanelState.Achievement);
    }

    /// <summary>
    /// The info argument is ignored; its null default lets this method be called without an
    /// argument. The calculator state is recomputed first so that the four stores refresh against
    /// current values.
    /// </summary>
    public void RefreshStore(ItemInfo info = null)
    {
        PerfectSingleton<Calculator>.instance.RefreshCalculatorSystemReadOnly();

        LifeStore.Refresh();
        CivStore.Refresh();
        BoostStore.Refresh();
        ResearchStore.Refresh();
    }


    private void OnEnable()
    {
        // These subscriptions are undone in OnDisable, so disabling and re-enabling the component
        // never adds duplicate handlers.
        btnMenuCiv.onButtonDown += OnCivPressed;
        btnMenuLife.onButtonDown += OnLifePressed;
        btnMenuBoost.onButtonDown += OnBoostPressed;
        btnMenuResearch.onButtonDown += OnResearchPressed;
        btnMenuAchievement.onButtonDown += OnAchievementPressed;
    }

    private void OnDisable()
    {
        btnMenuCiv.onButtonDown -= OnCivPressed;
        btnMenuLife.onButtonDown -= OnLifePressed;
        btnMenuBoost.onButtonDown -= OnBoostPressed;
        btnMenuResearch.onButtonDown -= OnResearchPressed;
        btnMenuAchievement.onButtonDown -= OnAchievementPressed;
    }
}
