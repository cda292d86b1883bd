using System;
using UnityEngine;

/// <summary>
/// Root of the in-game HUD: the store dashboard, the garden menu, the notifications and one layout
/// per orientation. The layout mode is shared by every part and announced through OnLayoutChange.
/// </summary>
public class Hud : MonoBehaviour
{
    /// <summary>
    /// Set before OnLayoutChange is raised, so listeners may read it.
    /// </summary>
    public static LayoutMode layoutMode { get; private set; }
    public static event Action<LayoutMode> OnLayoutChange;

    public LandscapeLayout landscape;
    public PortraitLayout portrait;

    /// <summary>
    /// Shown by TimeManager while offline production waits to be collected.
    /// </summary>
    public GameObject offlineProductionIndicator;

    public DashboardUI Dashboard { get; private set; }
    public NotificationsUI Notifications { get; private set; }

    private GardenUI garden;
    private HudLayout currentLayout;
    private LayoutMode modeBeforeUnload = LayoutMode.Split;

    /// <summary>
    /// Finds the parts among the children (inactive ones included) and inits them. The dashboard
    /// comes last, because its opening tab already sets the layout mode.
    /// </summary>
    public void Init()
    {
        layoutMode = LayoutMode.Split;

        landscape = GetComponentInChildren<LandscapeLayout>(true);
        portrait = GetComponentInChildren<PortraitLayout>(true);
        Dashboard = GetComponentInChildren<DashboardUI>(true);
        Notifications = GetComponentInChildren<NotificationsUI>(true);
        garden = GetComponentInChildren<GardenUI>(true);

        Notifications.Init();
        garden.Init();
        // The bank views hide themselves while empty, so their tagged rects are cached first.
        GetComponentInChildren<BankGroupUI>(true).Init();
        Dashboard.Init();
    }

    /// <summary>
    /// Brings the store panel back in the mode it had before Unload.
    /// </summary>
    public void Load()
    {
        if (layoutMode == LayoutMode.Cutscene)
        {
            SetLayoutMode(modeBeforeUnload);
        }
    }

    /// <summary>
    /// Slides the store panel fully out so the view gets the whole screen.
    /// </summary>
    public void Unload()
    {
        if (layoutMode != LayoutMode.Cutscene)
        {
            modeBeforeUnload = layoutMode;
            SetLayoutMode(LayoutMode.Cutscene);
        }
    }

    public void SetLayoutMode(LayoutMode mode, float duration = -1)
    {
        layoutMode = mode;
        if (currentLayout)
        {
            currentLayout.SetLayoutMode(mode, duration);
        }
        if (OnLayoutChange != null)
        {
            OnLayoutChange(mode);
        }
    }

    public void SetLandscape()
    {
        UseLayout(landscape, portrait);
    }

    public void SetPortrait()
    {
        UseLayout(portrait, landscape);
    }

    /// <summary>
    /// Shows one layout, moves the dashboard into its slide panel, hides the other layout and
    /// applies the current mode at once.
    /// </summary>
    private void UseLayout(HudLayout show, HudLayout hide)
    {
        show.gameObject.SetActive(true);
        Dashboard.transform.SetParent(show.slidePanel, false);
        hide.gameObject.SetActive(false);
        currentLayout = show;
        SetLayoutMode(layoutMode, 0f);
    }
}
