/*
 * Bootstraps the game scene and switches between its views. Awake gathers child managers into
 * static fields, applies the saved graphics quality, and initializes item definitions, the
 * calculator, the UI and the save system. It then puts every active child GameView into a
 * dictionary keyed by view ID and runs localization. Start picks the first view, LoadView swaps
 * views and raises OnViewChange, and the tap methods credit Calculator.instance.bank from
 * purchased item effects. The tap methods also build a per-second total that FixedUpdate publishes
 * once a second.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using I2.Loc;


public class GameController : MonoBehaviour {
    public static GameController instance;
    public static bool updating = true;
    /// <summary>
    /// Raised by LoadView with the new view ID after the new view has loaded.
    /// </summary>
    public static System.Action<GameViewID> OnViewChange;
    public static CinemaController cinema;
    public static PhotoManager photos;
    public static UIManager UI;
    public static SaveSystem saveSystem;
    public static CameraHandler camHandler;
    public Light lightSun;

    /// <summary>
    /// Each viewID may appear only once, because Dictionary.Add in Awake throws on a duplicate key.
    /// </summary>
    public Dictionary<GameViewID, GameView> gameViews;

    /// <summary>
    /// GraphicQuality also stores this value in PlayerPrefs under PrefKey_Quality.
    /// </summary>
    public static bool Quality { get; private set; }
    private static string PrefKey_Quality = "quality";

    private UIDecisionPanel view;

    /// <summary>
    /// Running sum of tap value within the current second. FixedUpdate copies it to
    /// curTapValuePerSec and then clears it.
    /// </summary>
    private static Cry clickValuePerSec;
    private float timeDelta;
    public static int TapCount = 0;
    public static Cry curTapValuePerSec; //acculmulated value tapped in one seconds

    /// <summary>
    /// LoadView copies the old value into prevViewID before replacing it.
    /// </summary>
    public static GameViewID currentViewID = GameViewID.NONE;
    public static GameViewID prevViewID = GameViewID.NONE;

    public TimeManager timeManager;
    public CameraHandler cameraHandler;

    /// <summary>
    /// When set, Start opens the ascension view instead of the normal startup path.
    /// </summary>
    public static bool isAscending = false;

    /// <summary>
    /// Order matters: child managers are fetched before they are used, ItemDefs.InitDefs runs
    /// before Calculator.instance.Setup, and views are initialized before Start calls LoadView.
    /// </summary>
    void Awake() {
        instance = this;
        // Passing true includes inactive children, so managers on disabled objects are still
        // found.
        cinema = GetComponentInChildren<CinemaController>(true);
        saveSystem = GetComponentInChildren<SaveSystem>(true);
        UI = GetComponentInChildren<UIManager>(true);
        photos = GetComponentInChildren<PhotoManager>(true);
        camHandler = GetComponentInChildren<CameraHandler>(true);
        photos.Init();
        // Defaults to high quality when no preference has been saved. GraphicQuality then writes
        // the value back.
        Quality = PlayerPrefsUtil.readBoolPref(PrefKey_Quality, true);
        RenderSettings.fog = false;
        GraphicQuality(Quality);
        var c = Calculator.instance;
        ItemDefs.InitDefs();
        Calculator.instance.Setup();
        UI.Init();
        saveSystem.InitSave();
        // Sets LeanTween's capacity for simultaneous tweens to 800.
        LeanTween.init(800);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // This search omits inactive children, unlike the manager lookups above, so only active
        // GameViews are registered.
        var views = GetComponentsInChildren<GameView>();
        gameViews = new Dictionary<GameViewID, GameView>(views.Length);
        for (int i = 0; i < views.Length; i++) {
            gameViews.Add(views[i].viewID, views[i]);
            views[i].Init();
        }


        LocalizationManager.InitializeIfNeeded();
        // Forces every Localize component, including inactive ones, to apply the current language
        // immediately.
        var localizers = GetComponentsInChildren<I2.Loc.Localize>(true);
        for (int i = 0; i < localizers.Length; i++) {
            localizers[i].OnLocalize(true);
        }
    }

    /// <summary>
    /// High quality syncs to every vertical blank and targets 60 fps. Low quality turns vSync off
    /// and targets 30 fps. The choice is saved on each call.
    /// </summary>
    public static void GraphicQuality(bool highQuality) {
        Quality = highQuality;
        PlayerPrefsUtil.writeBoolPref(PrefKey_Quality, Quality);
        if (Quality) {
            QualitySettings.vSyncCount = 1;
            Application.targetFrameRate = 60;
        }
        else {
            QualitySettings.vSyncCount = 0;
            Application.targetFrameRate = 30;
        }
    }

    private void Start() {
        Analytics.getSingleton();// instantiate analytics singleton, so it's there right from beginning the app
        // Reset here so the first LoadView never returns early because the requested view already
        // counts as current.
        currentViewID = GameViewID.NONE;

        if (isAscending) {
            LoadView(GameViewID.ASCENSION);
            AudioController.getSingleton().PlaySFX(SoundClipId.SFX_COMPUTER_ON, 1, 1, 0);
            AudioController.getSingleton().StopBG();
            LeanTween.delayedCall(3, () => AudioController.getSingleton().PlayBGSoundClip(SoundClipId.MUS_BACKGROUND_6, 1, true, 0));
            GameController.instance.timeManager.ResetIdleTimer();
        }
        else if (PlayerPrefs.GetInt("FirstRun", 0) == 0) {
            LoadView(GameViewID.INTRO);
            Analytics.getSingleton().LogNewGame();
            PlayerPrefs.SetInt("FirstRun", 1);
            saveSystem.timeManager.hasOfferedDouble = true;//no double idea at first creation
        }
        else {
            LoadView(GameViewID.EARTH);

            UI.black.gameObject.SetActive(true);
            // Fades the black overlay to transparent over 2 seconds, then deactivates it so it
            // stops covering the screen.
            LeanTween.alpha(UI.black.rectTransform, 0, 2).setOnComplete(() => {
                UI.black.gameObject.SetActive(false);
            });
            AudioController.getSingleton().StartMainBackgroundMusic();
        }
        updating = true;
        // Resets time to normal speed on every Start.
        Time.timeScale = 1;
    }

    public void LanguageChange() {
        Calculator.CallOnUpdate();
    }

    public void Update() {
        KeyCommands();
    }

    public void ChangeLanguage() {
        UI.hud.Dashboard.RefreshStore(null);
    }

    public void FixedUpdate() {
        timeDelta += Time.fixedDeltaTime;
        // Once more than a second has accumulated, the tap total is published and cleared. The
        // timer restarts from zero, so any time past one second is dropped.
        if (timeDelta > 1) {
            curTapValuePerSec = clickValuePerSec;
            clickValuePerSec.a = 0;
            clickValuePerSec.b = 0;
            clickValuePerSec.c = 0;
            clickValuePerSec.d = 0;
            timeDelta = 0;
        }
    }

    /// <summary>
    /// T or 2 opens the tree view, Q triggers the dashboard life action, and Escape asks whether to
    /// quit.
    /// </summary>
    private void KeyCommands() {
        if (Input.GetKeyDown(KeyCode.T) || Input.GetKeyDown(KeyCode.Alpha2)) {
            LoadView(GameViewID.TREE);
        }
        if (Input.GetKeyDown(KeyCode.Q)) {
            UI.hud.Dashboard.OnLifePressed();
        }
        if (Input.GetKeyDown(KeyCode.Escape)) {
            ShowExitGame();
        }
    }

    public void ShowExitGame() {
        // The view field prevents a second dialog from stacking. RemoveView clears it on
        // dismissal, and ExitGame clears it on confirm.
        if (view == null) {
            string message = "<b><size=200%>" + LocalizationManager.GetTranslation("w_exit_game") + "</size>\n" + LocalizationManager.GetTranslation("w_exit_msg");
            message += "\n\n";
            view = UIManager.ShowDecision(message, "sprites/goodbye", LocalizationManager.GetTranslation("w_no"), "#999999", LocalizationManager.GetTranslation("w_exit"), "#dd0000");
            view.btnConfirm.onButtonDown += ExitGame;
            view.dismissOnBackgroundTouch = true;
            view.OnDismiss += RemoveView;
        }
    }

    void RemoveView() {
        if (view) {
            view.OnDismiss -= RemoveView;
            view = null;
        }
    }

    void ExitGame() {
        if (view) {
            view.btnConfirm.onButtonDown -= ExitGame;
            view = null;
        }
        Application.Quit();
    }

    /// <summary>
    /// Computes one tap's idea gain from the production effects of every purchased item.
    /// effect_idea_tap multiplies by 1 + production, effect_idea_tap_precent adds that fraction of
    /// CalculateAddedIncome(1), and effect_idea_offer adds a flat amount. Example with base 1, an
    /// offer of 4 and a tap effect of 0.5: (1 + 4) × 1.5 = 7.5, or 225 while the click boost is on.
    /// The gain goes to the bank and the per-second sum, and TapCount increments.
    /// </summary>
    public static double CalTapIdeaValue() { //value derived when tapping
        double baseTap = 1 * Constants.DEBUG_TIME_SCALE;
        double addIdea = baseTap;
        double multiPrecent = 1;

        foreach (KeyValuePair<string, ItemInfo> kvp in ItemInfo.items) {
            if (kvp.Value.purchased) {
                Effect[] effects = kvp.Value.effects;
                if (effects != null) {
                    for (int j = 0; j < effects.Length; j++) {
                        if (effects[j] is EffectProduction) {
                            EffectProduction effect = effects[j] as EffectProduction;
                            if (effect.id == "effect_idea_tap") {
                                multiPrecent *= (1 + effect.production);
                            }
                            else if (effect.id == "effect_idea_tap_precent") {
                                addIdea += Calculator.instance.CalculateAddedIncome(1).b * effect.production; //idea tap % = idea Persec * %
                            }
                            else if (effect.id == "effect_idea_offer") {
                                addIdea += effect.production;
                            }
                        }
                    }
                }
            }
        }
        // Multipliers apply after all additive bonuses, so they scale the flat and percentage
        // gains too.
        addIdea *= multiPrecent;


        Cry addCry = new Cry(0, addIdea, 0, 0);
        if (ShootingStarController.isClickBoosted)
            addCry *= 30;
        clickValuePerSec += addCry;
        TapCount++;
        Calculator.instance.bank += addCry;
        return addCry.b;
    }

    /// <summary>
    /// Mirrors CalTapIdeaValue, using the evo effect IDs and the first Cry constructor argument.
    /// The same worked numbers apply.
    /// </summary>
    public static double CalTapEvolutionValue() {
        double baseTap = 1 * Constants.DEBUG_TIME_SCALE;
        double addEvo = baseTap;
        double multiPrecent = 1;

        foreach (KeyValuePair<string, ItemInfo> kvp in ItemInfo.items) {
            if (kvp.Value.purchased) {
                Effect[] effects = kvp.Value.effects;
                if (effects != null) {
                    for (int j = 0; j < effects.Length; j++) {
                        if (effects[j] is EffectProduction) {
                            EffectProduction effect = effects[j] as EffectProduction;
                            if (effect.id == "effect_evo_tap")
                                multiPrecent *= (1 + effect.production);
                            else if (effect.id == "effect_evo_tap_precent")
                                addEvo += Calculator.instance.CalculateAddedIncome(1).a * effect.production;
                            else if (effect.id == "effect_evo_offer")
                                addEvo += effect.production;
                        }
                    }
                }
            }
        }
        addEvo *= multiPrecent;
        Cry addCry = new Cry(addEvo, 0, 0, 0);
        if (ShootingStarController.isClickBoosted)
            addCry *= 30;
        Calculator.instance.bank += addCry;
        clickValuePerSec += addCry;
        TapCount++;

        return addCry.a;
    }

    public void RebootUniverse() {
        LoadView(GameViewID.EARTH);
        Analytics.getSingleton().LogGameRestartPrestigeLevel();
    }

    /// <summary>
    /// Null when currentViewID, such as NONE, has no registered view.
    /// </summary>
    public GameView CurrentState {
        get {
            return gameViews.ContainsKey(currentViewID) ? gameViews[currentViewID] : null;
        }
    }

    public GameView GetView(GameViewID viewID) {
        return gameViews.ContainsKey(viewID) ? gameViews[viewID] : null;
    }

    /// <summary>
    /// An unknown view only logs a warning, and requesting the current view does nothing. Otherwise
    /// the old view unloads first, the new one loads with the optional item info, and OnViewChange
    /// fires last.
    /// </summary>
    public void LoadView(GameViewID newView, ItemInfo info = null) {
        if (gameViews.ContainsKey(newView)) {
            if (currentViewID == newView) return;
            prevViewID = currentViewID;
            if (gameViews.ContainsKey(prevViewID)) {
                gameViews[prevViewID].Unload();
            }
            currentViewID = newView;
            gameViews[newView].Load(info);
            if (OnViewChange != null) OnViewChange(currentViewID);
        }
        else {
            Debug.LogWarning(newView + " not found");
        }
    }

    /// <summary>
    /// LoadView stores the view being left, so two successive calls switch back and forth between
    /// the same two views.
    /// </summary>
    public void RestoreLastView() {
        LoadView(prevViewID);
    }
}
