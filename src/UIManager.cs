/*
 * Manages the top-level game canvas. Init gathers the HUD, tooltip and canvas components, then
 * initialises the HUD, ascension and canvas-group controllers. Each frame, Update compares screen
 * width with height; when the orientation class changes, it sets the CanvasScaler reference
 * resolution, tells the HUD and raises OnOrientationChanged. The static Show methods load prefabs
 * from Resources and instantiate them, mostly parented under GameController.UI, so that root must
 * exist. A bound button moves the camera to the next tile of the current view's item tree.
 */
using System;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;

/* This class manages the current view and toggling the HUD. */
public class UIManager : MonoBehaviour
{
	/// <summary>
	/// The field is static, so all instances and listeners share one orientation. Init resets it to
	/// Unset, which forces the next Update to apply a layout whichever way the screen faces.
	/// </summary>
	static GameOrientation orientation;
    public static GameOrientation Orientation{get{return orientation;}}

	public Hud hud;
	public AscensionUI ascension;
	public HudCanvasGroupController hudCanvasGroup;
	public UIToolTip tooltip;
	public UIButtonBase btnCivTreeAlt;

	public Image vignette;
	public Image black;
	/// <summary>
	/// Falls back to searching the scene when the static instance is not yet set.
	/// </summary>
	GameController Game	{ get { return GameController.instance ?? FindObjectOfType<GameController>(); } }
	// Top-level UI sub-GameObjects
	public Canvas Canvas { get; private set; }
	public CanvasScaler Scaler { get; private set; }

	// Orientation-change callback
	public static Action<GameOrientation> OnOrientationChanged;

	// Initialization
	public void Init() {

        orientation = GameOrientation.Unset;

       // Passing true includes inactive children, so these components are found even while hidden.
       // The lookups overwrite whatever was assigned in the inspector.
       hud= GetComponentInChildren<Hud>(true);
       hudCanvasGroup = GetComponentInChildren<HudCanvasGroupController>(true);
       tooltip = GetComponentInChildren<UIToolTip >(true);

		// Find other components
		Canvas = GetComponent<Canvas>();
		Scaler = GetComponent<CanvasScaler>();

		// ascension is not looked up above, so it has to be assigned in the inspector before these
		// calls run.
		hud.Init();
		ascension.Init();
		hudCanvasGroup.Init();
	}

	void OnEnable(){
		// The handler is added here and removed in OnDisable, so a disabled manager does not
		// respond to the button.
		btnCivTreeAlt.onButtonDown += ShowNextUnlock;
	}
	void OnDisable(){
		btnCivTreeAlt.onButtonDown -= ShowNextUnlock;
	}

	public void ShowNextUnlock(){

		// Returns quietly when there is no current view, when the view has no ItemTree, or when
		// the tree has no next tile.
		GameView gameView = GameController.instance.CurrentState;
		if (gameView == null)
		{
			return;
		}
		var tree = gameView.GetComponent<ItemTree>();
		if(tree == null)
		{
			return;
		}
		var nextTile = tree.GetNextTile();
		if(nextTile != null)
		{
			AudioController.getSingleton().PlaySFX(SoundClipId.SFX_BUTTON_CLICK, 0.4f);
			AudioController.getSingleton().PlaySFX(SoundClipId.SFX_TILE_ACTIVE, 0.2f);
			// The two sounds and the camera move happen only when a next tile exists, and the
			// camera goes to that tile's world position.
			GameController.camHandler.PlaceAt(nextTile.transform.position);
		}
	}
	void Update() {

		// Reads the window size each frame and switches layout only when the orientation
		// class changes, so a square screen counts as portrait.
		if (Screen.width > Screen.height)
		{
			//state is Landscape
            if(orientation!=GameOrientation.Landscape)
            {
                SetLandscape();
            }
		} else {
			// State is Portrait
            if (orientation != GameOrientation.Portrait)
			{
                SetPortrait();
			}
		}

	}

    void SetLandscape(){
		// Landscape uses a reference resolution of 900x400 when that device check passes and
		// 800x400 otherwise; portrait uses 450x800. The CanvasScaler sizes the UI relative to
		// these values.
		if(Utility.IsIphoneX()){	
			Scaler.referenceResolution=new Vector2(900,400);
		}else{
			Scaler.referenceResolution=new Vector2(800,400);
		}

		// The field is set before the event fires, so listeners that read UIManager.Orientation
		// already see the new value.
		orientation=GameOrientation.Landscape;
		hud.SetLandscape();
		if (OnOrientationChanged != null) {OnOrientationChanged(orientation);}
	}

    void SetPortrait(){
		Scaler.referenceResolution=new Vector2(450,800);
		orientation=GameOrientation.Portrait;
		hud.SetPortrait();
		if (OnOrientationChanged != null) {OnOrientationChanged(orientation);}


	}



	public static void ShowFeedbackForm()
	{
        // SetParent with worldPositionStays false keeps the prefab's local layout relative to the
        // UI root. A prefab path that does not resolve gives null, and Instantiate throws on null.
        GameObject panelObject = Instantiate(Resources.Load("UIFeedback")) as GameObject;
        panelObject.transform.SetParent(GameController.UI.transform, false);
	}


	public static void ShowOptions(){
        GameObject panelObject = Instantiate(Resources.Load("CanvasPause")) as GameObject;
        panelObject.transform.SetParent(GameController.UI.transform, false);
	}

	public static void ShowAchievements(){
        GameObject panelObject = Instantiate(Resources.Load("ui/UIAchievement")) as GameObject;
        panelObject.transform.SetParent(GameController.UI.transform, false);
	}

    public static void ShowLanguage()
    {
        GameObject panelObject = Instantiate(Resources.Load("UILanguage")) as GameObject;
        panelObject.transform.SetParent(GameController.UI.transform, false);
    }

	public static void ShowAdTerms()
	{
		// Unlike the other panels, these two are left at the scene root rather than parented under
		// the UI root.
		Instantiate(Resources.Load("ui/CanvasPublicPolicyOptions"));
	}

    public static void ShowCredits()
    {
        Instantiate(Resources.Load("ui/CanvasCredits"));
    }

    public static void ShowStats()
    {
        GameObject panelObject = Instantiate(Resources.Load("ui/UIStatPanel")) as GameObject;
        panelObject.transform.SetParent(GameController.UI.transform, false);

    }

    /// <summary>
    /// Static callback raised by ShowNote with the same item, which may be null.
    /// </summary>
    public static Action<ItemInfo> OnNotification = null;
    public static void ShowNote(ItemInfo item=null)
    {
        // The note becomes the first sibling of the HUD's notification container, so it comes
        // before the existing notes in sibling order.
        GameObject noteObject = Instantiate(Resources.Load("PopNote")) as GameObject;
        GameObject notifyView = GameController.UI.hud.Notifications.gameObject;
            if (notifyView)
            {
                noteObject.transform.SetParent(notifyView.transform, false);
                noteObject.transform.SetAsFirstSibling();
                PopNote note = noteObject.GetComponentInChildren<PopNote>();
                if (note)
                {
                    note.InitNote(item);

                }
            }
		// The listener call and the sound run even when no note was placed.
		if (OnNotification != null)
		{
            OnNotification(item);
		}
		AudioController.getSingleton().PlaySFX(SoundClipId.SFX_POSTIVE_1, 0.6f);
    }

    public static void ShowMessage(string msg, string btnText="OK", string iconURL=null)
    {
    	// A null iconURL leaves the sprite null, and a path that does not resolve also yields null
    	// from Resources.Load.
    	Sprite sprite=null;
    	if(iconURL!=null)
    	{
    		sprite = Resources.Load<Sprite>(iconURL);
    	}

        GameObject panelObject = Instantiate(Resources.Load("UIMessagePanel")) as GameObject;
        GameObject uiRoot = GameController.UI.gameObject;
            if (uiRoot)
            {
                panelObject.transform.SetParent(uiRoot.transform ,false);
                UIDecisionPanel panel = panelObject.GetComponentInChildren<UIDecisionPanel>();
				panel.SetStyleStory();

                if (panel)
                {
                    panel.Init(msg, sprite,btnText,"#36b5d0");

                    // A time scale of 0 stops scaled time, including physics and Time.deltaTime,
                    // and it stays 0 until other code sets it back.
                    Time.timeScale = 0f;

                }
            }
    }

    /// <summary>
    /// ShowOffer and ShowDecision build the same prefab; they differ only in calling InitOffer with
    /// an ad type rather than Init. Both return the panel so callers can hook its buttons, or null
    /// when the prefab has no UIDecisionPanel.
    /// </summary>
    public static UIDecisionPanel ShowOffer(string setMsg,string iconURL=null, string setTextButton="OK", string hexColBtn1="#FFFFFF",string setTextConfirm=null,string hexColBtn2=null, string setTextConfirmSecond=null, string hexColBtn3 = null, UIEvoAdButton.ADTYPE adType=UIEvoAdButton.ADTYPE.REWARD)
    {
        Sprite sprite = null;
        if (iconURL != null)
        {
            sprite = Resources.Load<Sprite>(iconURL);
        }

        GameObject panelObject = Instantiate(Resources.Load("UIMessagePanel")) as GameObject;
        panelObject.transform.SetParent(GameController.UI.transform,false);
        UIDecisionPanel panel=panelObject.GetComponentInChildren<UIDecisionPanel>();
        if (panel)
        {
            panel.InitOffer(setMsg, sprite, setTextButton, hexColBtn1, setTextConfirm, hexColBtn2, setTextConfirmSecond, hexColBtn3,adType);
            return panel;
        }
        return null;
    }

	public static UIDecisionPanel ShowDecision(string setMsg, string iconURL = null, string setTextButton = "OK", string hexColBtn1 = "#FFFFFF", string setTextConfirm = null, string hexColBtn2 = null, string setTextConfirmSecond = null, string hexColBtn3 = null)
	{
		Sprite sprite = null;
		if (iconURL != null)
		{
			sprite = Resources.Load<Sprite>(iconURL);
		}

		GameObject panelObject = Instantiate(Resources.Load("UIMessagePanel")) as GameObject;
        panelObject.transform.SetParent(GameController.UI.transform, false);
		UIDecisionPanel panel = panelObject.GetComponentInChildren<UIDecisionPanel>();
		if (panel)
		{
            panel.Init(setMsg, sprite, setTextButton, hexColBtn1, setTextConfirm, hexColBtn2, setTextConfirmSecond, hexColBtn3);
			return panel;
		}
		return null;
	}

    public static void ShowBuyCoins() {

        GameObject btnStart = Instantiate(Resources.Load("CanvasBuyGems")) as GameObject;
        btnStart.transform.SetParent(GameController.UI.transform, false);
    }
}
