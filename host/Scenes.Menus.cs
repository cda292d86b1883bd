// What the scene holds for the menus, the outside services (ads, store, rewards), the camera, the
// debug panel and the scene's moving parts, each on an object as Unity's scene would have it.
using System.Globalization;
using System.Linq;
using ProBuilder2.Common;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using static GameResources;

public static partial class Scenes
{
    static partial void AddMenus(Transform game)
    {
        Transform ui = game.Find("UI");
        Transform hud = ui.Find("Hud");

        CompleteProject.Purchaser shop = Node("Shop", ui).AddComponent<CompleteProject.Purchaser>();
        shop.btnShowPanel = Btn<UIButtonBase>(shop.transform, "BtnGems", "Gems");

        PhotoManager photos = ui.Find("Photo").GetComponent<PhotoManager>();
        photos.photoBtn.GetComponent<Button>().onClick.AddListener(photos.fadeInPhotoTaker);
        Btn<Button>(photos.photoGroup.transform, "BtnClose", "Close").onClick.AddListener(photos.fadeOutPhotoTaker);
        photos.photoBtn.AddComponent<UIOrientationChange>();

        AddDebugPanel(ui, shop);
        AddCamera(game);

        // The HUD fills the canvas; each layout's panel sits at the bottom (portrait) or the left
        // (landscape) and the viewport fills the rest from the top or the right.
        Anchor(hud, Vector2.zero, Vector2.one, new Vector2(0.5f, 0.5f));
        Anchor(hud.Find("Portrait"), Vector2.zero, Vector2.one, new Vector2(0.5f, 0.5f));
        Anchor(hud.Find("Portrait/Slide"), Vector2.zero, Vector2.right, new Vector2(0.5f, 0));
        Anchor(hud.Find("Portrait/Viewport"), Vector2.zero, Vector2.one, new Vector2(0.5f, 1));
        Anchor(hud.Find("Landscape"), Vector2.zero, Vector2.one, new Vector2(0.5f, 0.5f));
        Anchor(hud.Find("Landscape/Slide"), Vector2.zero, Vector2.up, new Vector2(1, 0.5f)).sizeDelta = new Vector2(LandscapeLayout.slideWidth, 0);
        Anchor(hud.Find("Landscape/Viewport"), Vector2.zero, Vector2.one, new Vector2(1, 0.5f));
        SlideDragHandle portrait = Node("Handle", hud.Find("Portrait/Slide")).AddComponent<SlideDragHandle>();
        portrait.slideRect = portrait.transform.parent as RectTransform;
        portrait.viewportRect = hud.Find("Portrait/Viewport") as RectTransform;
        SlideDragHandleLandscape landscape = Node("Handle", hud.Find("Landscape/Slide")).AddComponent<SlideDragHandleLandscape>();
        landscape.slideRect = landscape.transform.parent as RectTransform;
        landscape.viewPortRect = hud.Find("Landscape/Viewport") as RectTransform;
        landscape.handle = landscape.gameObject.AddComponent<Image>();

        AddMovingParts(game, hud);
    }

    static RectTransform Anchor(Transform t, Vector2 min, Vector2 max, Vector2 pivot)
    {
        RectTransform rect = (RectTransform)t;
        rect.anchorMin = min;
        rect.anchorMax = max;
        rect.pivot = pivot;
        rect.sizeDelta = Vector2.zero;
        return rect;
    }

    /// <summary>
    /// The tester panel: a show/hide button, the FPS counter it reveals, and the panel's buttons;
    /// the reward canvas it opens holds the daily-rewards button. The store's test buttons buy the
    /// gem packs through the Purchaser.
    /// </summary>
    static void AddDebugPanel(Transform ui, CompleteProject.Purchaser shop)
    {
        DebugController debug = Node("Debug", ui).AddComponent<DebugController>();
        Transform t = debug.transform;
        debug.gameObject.AddComponent<DebugStuff.ConsoleToGUI>();
        debug.btnShowHide = Btn<UIButtonBase>(t, "BtnShowHide", "Debug");
        GameObject fps = Node("FPS", t);
        fps.tag = "FPS";
        Label<TextMeshProUGUI>(fps.transform, "Counter", "60 FPS").gameObject.AddComponent<DebugHIdeGameObject>();

        debug.view = Node("View", t);
        Transform v = debug.view.transform;
        debug.txtSpeed = Node("Speed", v).AddComponent<Text>();
        debug.debugCosole = Node("Console", v).AddComponent<Text>();
        debug.btn1 = Btn<UIButtonBase>(v, "BtnTime1", "x1");
        debug.btn2 = Btn<UIButtonBase>(v, "BtnTime60", "x60");
        debug.btn3 = Btn<UIButtonBase>(v, "BtnTime600", "x600");
        debug.btnGiveMoney = Btn<UIButtonBase>(v, "BtnMoney", "Money");
        debug.btnUnlockAll = Btn<UIButtonBase>(v, "BtnUnlockAll", "Unlock all");
        debug.btn5Mars = Btn<UIButtonBase>(v, "BtnMars", "Mars");
        debug.btn4 = Btn<UIButtonBase>(v, "BtnCulture", "Culture");
        debug.btn5 = Btn<UIButtonBase>(v, "BtnEnding", "Ending");
        debug.btnReward = Btn<UIButtonBase>(v, "BtnReward", "Reward");
        debug.btn1ad = Btn<UIButtonBase>(v, "BtnInterstitial", "Interstitial");
        debug.btn2ad = Btn<UIButtonBase>(v, "BtnRewardVideo", "Reward video");
        debug.btn3ad = Btn<UIButtonBase>(v, "BtnReloadAds", "Reload ads");
        debug.btn4ad = Btn<UIButtonBase>(v, "BtnBanner", "Banner");
        debug.btn5ad = Btn<UIButtonBase>(v, "BtnAdTest", "Ad test suite");
        foreach (string id in new[] { "consumable100", "consumable300", "consumable600", "consumable4000" })
        {
            Btn<Button>(v, "BtnBuy" + id.Substring(10), "Buy " + id.Substring(10)).onClick.AddListener(() => shop.userBuyConsumable(id));
        }

        // The demo panel of death animations, toggled from the tester panel.
        PanelControll deaths = Node("Deaths", v).AddComponent<PanelControll>();
        Btn<Button>(v, "BtnDeaths", "Deaths").onClick.AddListener(deaths.PanelToggle);
        DeathButtonControl buttons = deaths.gameObject.AddComponent<DeathButtonControl>();
        buttons.countOfAnimations = 3;
        buttons.button = Btn<Button>(deaths.transform, "BtnDeath", "Death");
        deaths.gameObject.SetActive(false);

        debug.rewardCanvas = Node("Rewards", ui).AddComponent<Canvas>();
        OpenReward reward = debug.rewardCanvas.gameObject.AddComponent<OpenReward>();
        reward.btn = Btn<UIButtonBase>(reward.transform, "BtnCalendar", "Daily rewards");
        debug.rewardCanvas.gameObject.SetActive(false);
    }

    /// <summary>
    /// The camera's own scripts, the tree view's pan bounds, mouse scroll and backdrop, and a
    /// readout of the camera and HUD layout that `show` prints (nothing is drawn here).
    /// </summary>
    static void AddCamera(Transform game)
    {
        Transform rig = game.Find("CameraRig");
        rig.gameObject.AddComponent<PeriodicShake>();
        rig.Find("Offset/Main Camera").gameObject.AddComponent<CameraResolution>();

        GameView tree = game.Find("Views/Tree").GetComponent<GameView>();
        tree.BoundsX = new float[] { -20, 220 };
        tree.BoundsZ = new float[] { -20, 120 };
        tree.allowMouseScroll = true;
        // The tree's backdrop follows vertical drags (within its own -10..10).
        Obj("Backdrop", tree.transform).AddComponent<DragCamera>();

        Readout readout = Obj("Readout").AddComponent<Readout>();
        readout.text = Label<TextMeshProUGUI>(readout.transform, "Camera");
    }

    /// <summary>
    /// "Demo": the two scripts that drive Camera.main by themselves, in a scene of their own: an
    /// orthographic camera that the mouse drags and the object that HighlightNearestFace moves over
    /// its plane, with the camera readout.
    /// </summary>
    static void BuildDemo()
    {
        Obj("Highlight").AddComponent<HighlightNearestFace>();
        GameObject camera = Obj("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>().orthographic = true;
        camera.AddComponent<CameraDragMove>();
        Readout readout = Obj("Readout").AddComponent<Readout>();
        readout.text = Label<TextMeshProUGUI>(readout.transform, "Camera");
    }

    /// <summary>
    /// The scene's animated objects: on the planet's view, the Mars view, the ascension view and
    /// the HUD.
    /// </summary>
    static void AddMovingParts(Transform game, Transform hud)
    {
        Transform earth = game.Find("Views/Earth");
        earth.Find("Planet").gameObject.AddComponent<EarthBounce>();
        Obj("Moon", earth).AddComponent<SinMovement>().axis = Vector3.up * 2;
        Obj("Glow", earth).AddComponent<Billboard>();
        Swim fish = Obj("Fish", earth).AddComponent<Swim>();
        fish.pivot = Obj("Pivot", fish.transform).transform;
        GameObject human = Obj("Human", earth);
        human.AddComponent<Animator>();
        human.AddComponent<AnimationControl>();
        human.AddComponent<KillSwitch>();
        ManOrWoman who = human.AddComponent<ManOrWoman>();
        who.man = Obj("Man", human.transform);
        who.woman = Obj("Woman", human.transform);

        Transform mars = game.Find("Views/GARDEN_MARS");
        Droneblades drone = Obj("Drone", mars).AddComponent<Droneblades>();
        drone.blade1 = Obj("Blade1", drone.transform);
        drone.blade2 = Obj("Blade2", drone.transform);
        drone.blade3 = Obj("Blade3", drone.transform);
        drone.blade4 = Obj("Blade4", drone.transform);

        BallTalk ball = Obj("BallTalk", game.Find("Views/Ascension")).AddComponent<BallTalk>();
        ball.ball = Obj("Ball", ball.transform);
        ball.ballRa = ball.ball.AddComponent<RotationAxis>();
        ball.ballNoise = ball.ball.AddComponent<NoiseAround>();
        ball.wire = Obj("Wire", ball.transform);
        ball.colors = new[] { Color.cyan, Color.green };
        ball.colWires = new[] { Color.white, Color.yellow };

        Node("Logo", hud).AddComponent<Image>().gameObject.AddComponent<UIHideLogo>();
        hud.Find("Garden").gameObject.AddComponent<UIMenuController>();
        hud.Find("BtnOptions").gameObject.AddComponent<UIButtonBounce>();
        hud.Find("BtnNextUnlock").gameObject.AddComponent<BrainAnimation>();
        UIMessageView message = Node("MessageView", hud).AddComponent<UIMessageView>();
        message.textMsg = Label<TextMeshProUGUI>(message.transform, "Message");
        message.btnText = Node("BtnText", message.transform).AddComponent<Text>();
        message.image = Node("Image", message.transform).AddComponent<Image>();

        Transform start = game.Find("Views/Intro/BtnStart");
        UIAnimatedButton animated = start.gameObject.AddComponent<UIAnimatedButton>();
        animated.top = Node("Top", start).GetComponent<RectTransform>();
        animated.bot = Node("Bottom", start).GetComponent<RectTransform>();
    }
}

/// <summary>
/// Host readout, not the game's: the camera rig's place and zoom, Camera.main's own place and the
/// HUD's orientation and layout mode, as a text that `show` prints; in "Demo", Camera.main and the
/// plane's blue faces.
/// </summary>
public class Readout : MonoBehaviour
{
    public TextMeshProUGUI text;

    void LateUpdate()
    {
        Vector3 m = Camera.main.transform.position;
        string main = string.Format(CultureInfo.InvariantCulture, "Camera.main {0:0.00} {1:0.00} {2:0.00}", m.x, m.y, m.z);
        CameraHandler cam = GameController.camHandler;
        if (!cam)
        {
            // "Demo" has no game and no rig: the plane is the one HighlightNearestFace made.
            text.text = main + " | blue faces " + FindObjectOfType<pb_Object>().faces.Count(f => f.color == Color.blue);
            return;
        }
        Vector3 p = cam.transform.position;
        text.text = string.Format(CultureInfo.InvariantCulture, "camera {0:0.0} {1:0.0} zoom {2:0.0}, {3} | {4} {5}",
            p.x, p.y, cam.FocalDist, main, UIManager.Orientation, Hud.layoutMode);
    }
}
