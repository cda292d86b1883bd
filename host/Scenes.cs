// The scenes the game loads by name, made as briefly as they can be from the game's own classes
// and its view builders (GameResources): what Unity's scene files would hold. Art is a blank
// placeholder; nothing is drawn.
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static GameResources;

public static partial class Scenes
{
    /// <summary>
    /// Tree tiles: the items the tech tree shows, named as the scene's tile placeholders are.
    /// </summary>
    static string[] treeItems, ascensionItems;

    /// <summary>
    /// The order matters. The game's resources and the StoreRow prefab come first. Then the item
    /// definitions load, and ItemsOf reads them into the tile name lists before ItemInfo.Clean is
    /// called. The scene builders are registered last, and BuildMain's Tiles calls use those lists.
    /// </summary>
    public static void RegisterAll()
    {
        GameResources.RegisterAll();
        // The stores' row prefab: an item's card, as the tree's tiles have it.
        Resources.Register("StoreRow", () => Card(Node("Row")).gameObject);
        // ItemsOf reads ItemInfo.items, so the definitions have to be initialised first.
        ItemDefs.InitDefs();
        treeItems = ItemsOf(CategoryType.UPGRADE, CategoryType.UPGRADE_TECH, CategoryType.RESEARCH, CategoryType.RESEARCH_TECH);
        ascensionItems = ItemsOf(CategoryType.ASCENSION);
        ItemInfo.Clean();
        // Registers a builder for each name that LoadScene can be given; "reboot" and "Ascension"
        // both build a single RebootControler object, each under its own name.
        SceneManager.RegisterScene("Main", BuildMain);
        SceneManager.RegisterScene("reboot", () => new GameObject("Reboot").AddComponent<RebootControler>());
        SceneManager.RegisterScene("Ascension", () => new GameObject("Ascension").AddComponent<RebootControler>());
        SceneManager.RegisterScene("DeleteSave", () => new GameObject("DeleteSave").AddComponent<DeleteSaveController>());
        SceneManager.RegisterScene("Demo", BuildDemo);
    }

    /// <summary>
    /// The items of those categories that have a price (the free shark is a pet, not a tile).
    /// </summary>
    static string[] ItemsOf(params CategoryType[] categories)
    {
        // Leaves out any item whose baseCost compares <= a new Cry(). The remaining types keep the
        // order in which items.Values yields them, and Tiles turns that order into grid positions.
        return ItemInfo.items.Values.Where(i => categories.Contains(i.category) && !(i.baseCost <= new Cry()))
            .Select(i => i.type).ToArray();
    }

    /// <summary>
    /// Builds Main's object tree in this order: the Game root with its sun, camera rig, cinema and
    /// save objects, then the UI and the views, then the event system. The three Add steps come
    /// last.
    /// </summary>
    static void BuildMain()
    {
        GameController game = Obj("Game").AddComponent<GameController>();
        Transform root = game.transform;
        game.lightSun = Obj("Sun", root).AddComponent<Light>();

        CameraHandler rig = Obj("CameraRig", root).AddComponent<CameraHandler>();
        rig.offsetTransform = Obj("Offset", rig.transform).transform;
        // The camera sits 50 units back along z from the rig it is parented under.
        rig.offsetTransform.localPosition = new Vector3(0, 0, -50);
        GameObject camera = Obj("Main Camera", rig.offsetTransform);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        game.cameraHandler = rig;

        CinemaController cinema = Obj("Cinema", root).AddComponent<CinemaController>();
        // The glitch effect is put on the camera but starts disabled, and CinemaController holds
        // the reference to it.
        cinema.glitch = camera.AddComponent<MobileGlitchCameraShader>();
        cinema.glitch.enabled = false;

        SaveSystem save = Obj("Save", root).AddComponent<SaveSystem>();
        // A single TimeManager on the Save object is assigned to both the save system and the game
        // controller.
        save.timeManager = game.timeManager = save.gameObject.AddComponent<TimeManager>();

        // Both builders take the cinema, so buttons such as the intro's start can call it.
        BuildUI(root, cinema);
        BuildViews(Obj("Views", root).transform, cinema);

        GameObject events = Obj("EventSystem");
        events.AddComponent<EventSystem>();
        events.AddComponent<StandaloneInputModuleV2>();

        // These steps look up objects by path, such as "UI/Hud", "Views/Earth" and "UI/Ascension",
        // so they have to run after BuildUI and BuildViews have created those objects.
        AddPlay(root);
        AddProgress(root);
        AddMenus(root);
    }

    // What the scene holds for each group of jobs, in a file of its own: tapping, boosts and
    // gardens; saving, achievements and ascension; menus, camera, debug panel and moving parts.
    static partial void AddPlay(Transform game);
    static partial void AddProgress(Transform game);
    static partial void AddMenus(Transform game);

    /// <summary>
    /// The object names matter here: the Add steps later find "UI/Hud", "Hud/Garden",
    /// "Hud/BtnOptions", "Hud/BtnNextUnlock", "UI/Photo", "UI/Ascension" and "Hud/Dashboard/Boost"
    /// by path.
    /// </summary>
    static void BuildUI(Transform root, CinemaController cinema)
    {
        GameObject ui = Node("UI", root);
        ui.AddComponent<Canvas>();
        ui.AddComponent<CanvasScaler>();
        UIManager manager = ui.AddComponent<UIManager>();

        GameObject hud = Node("Hud", ui.transform);
        hud.AddComponent<Hud>().offlineProductionIndicator = Node("Offline", hud.transform);
        hud.AddComponent<CanvasGroup>();
        hud.AddComponent<HudCanvasGroupController>();
        // Each layout gets Slide and Viewport children; AddMenus later anchors them and adds drag
        // handles.
        Layout<LandscapeLayout>(hud.transform, "Landscape");
        Layout<PortraitLayout>(hud.transform, "Portrait");
        BuildDashboard(Node("Dashboard", hud.transform).AddComponent<DashboardUI>());
        Node("Notifications", hud.transform).AddComponent<NotificationsUI>();

        GardenUI garden = Node("Garden", hud.transform).AddComponent<GardenUI>();
        garden.btnGardenEarth = Btn<UIButtonNew>(garden.transform, "BtnEarth", "Earth");
        garden.btnGardenMicro = Btn<UIButtonNew>(garden.transform, "BtnMicro", "Micro");
        garden.btnGardenOcean = Btn<UIButtonNew>(garden.transform, "BtnOcean", "Ocean");
        garden.btnGardenLand = Btn<UIButtonNew>(garden.transform, "BtnLand", "Land");
        garden.btnGardenMan = Btn<UIButtonNew>(garden.transform, "BtnMan", "Man");
        garden.btnGardenMiddle = Btn<UIButtonNew>(garden.transform, "BtnMiddle", "Middle");
        garden.btnGardenAtom = Btn<UIButtonNew>(garden.transform, "BtnAtom", "Atom");
        garden.btnGardenMars = Btn<UIButtonNew>(garden.transform, "BtnMars", "Mars");

        BankGroupUI bank = Node("Bank", hud.transform).AddComponent<BankGroupUI>();
        bank.evoUI = BankView(bank.transform, "Evo", "Bank");
        bank.ideaUI = BankView(bank.transform, "Idea", "BankIdea");
        // The premium bank gets only a tag and no UIBankView, unlike the Evo and Idea views above.
        Node("Premium", bank.transform).tag = "BankPremium";

        Btn<Button>(hud.transform, "BtnOptions", "Options").gameObject.AddComponent<UIOptionsButton>();
        CallAchivmentPanel achievements = Node("Achievements", hud.transform).AddComponent<CallAchivmentPanel>();
        Btn<Button>(achievements.transform, "BtnAchievements", "Achievements").onClick.AddListener(achievements.ShowAchievement);
        manager.btnCivTreeAlt = Btn<UIButtonBase>(hud.transform, "BtnNextUnlock", "Next");

        manager.ascension = Node("Ascension", ui.transform).AddComponent<AscensionUI>();
        Node("ToolTip", ui.transform).AddComponent<UIToolTip>();

        PhotoManager photos = Node("Photo", ui.transform).AddComponent<PhotoManager>();
        photos.photoGroup = Node("PhotoGroup", photos.transform).AddComponent<CanvasGroup>();
        photos.photoBtn = Btn<Button>(photos.transform, "BtnPhoto", "Photo").gameObject;
        photos.overlay = Node("Overlay", photos.transform);

        manager.vignette = Node("Vignette", ui.transform).AddComponent<Image>();
        manager.black = Node("Black", ui.transform).AddComponent<Image>();
        // The black overlay starts hidden; the vignette stays active.
        manager.black.gameObject.SetActive(false);
    }

    /// <summary>
    /// The three item stores share the single StoreRow prefab registered in RegisterAll, and each
    /// store uses its own transform as its container.
    /// </summary>
    static void BuildDashboard(DashboardUI dashboard)
    {
        Transform t = dashboard.transform;
        dashboard.btnMenuLife = Btn<UIButtonNew>(t, "BtnLife", "Life");
        dashboard.btnMenuCiv = Btn<UIButtonNew>(t, "BtnCiv", "Civ");
        dashboard.btnMenuBoost = Btn<UIButtonNew>(t, "BtnBoost", "Boost");
        dashboard.btnMenuResearch = Btn<UIButtonNew>(t, "BtnResearch", "Research");
        dashboard.btnMenuAchievement = Btn<UIButtonNew>(t, "BtnAchievement", "Achievements");

        BtnPurchaseOrder order = Node("Order", t).AddComponent<BtnPurchaseOrder>();
        // The button is made with a null label; its TextMeshProUGUI child, if one exists, becomes
        // order.txt.
        order.btn = Btn<UIButtonBase>(order.transform, "BtnOrder", null);
        order.txt = order.btn.GetComponentInChildren<TextMeshProUGUI>();

        GameObject row = (GameObject)Resources.Load("StoreRow");
        LifeStore life = Node("Life", t).AddComponent<LifeStore>();
        life.lifeContainer = life.transform;
        life.lifePrefab = row;
        CivStore civ = Node("Civ", t).AddComponent<CivStore>();
        civ.civContainer = civ.transform;
        civ.civPrefab = row;
        // The Boost store gets no fields here; AddPlay finds it as "UI/Hud/Dashboard/Boost" and
        // fills in its container and rows.
        Node("Boost", t).AddComponent<BoostStore>();
        ResearchStore research = Node("Research", t).AddComponent<ResearchStore>();
        research.upgradeContainer = research.transform;
        research.upgradePrefab = row;

        AchievementGrid(Node("Achievements", t)).gridContainer.gameObject.AddComponent<GridLayoutGroup>();
    }

    /// <summary>
    /// Each view is placed at x = slot × 1000: Tree is at 0, Earth at 1000, Intro at 2000,
    /// Ascension at 3000, and the gardens start at 4000. For example, GARDEN_OCEAN, the second
    /// garden, takes slot 5 at x = 5000, and GARDEN_MARS takes slot 4 + 7 = 11 at x = 11000.
    /// </summary>
    static void BuildViews(Transform views, CinemaController cinema)
    {
        GameViewIntro intro = View<GameViewIntro>(views, "Intro", GameViewID.INTRO, 2);
        intro.words = Obj("Words", intro.transform).AddComponent<CharTween.Examples.CharTweenExampleFull>();
        Btn<Button>(intro.transform, "BtnStart", "Start").onClick.AddListener(cinema.WelcomeBoot);

        GameViewEarth earth = View<GameViewEarth>(views, "Earth", GameViewID.EARTH, 1);
        GameObject planet = Obj("Planet", earth.transform);
        planet.tag = "Earth";
        planet.AddComponent<TapForEvolution>();

        GameViewTechTree tree = View<GameViewTechTree>(views, "Tree", GameViewID.TREE, 0);
        tree.allowPan = true;
        // One placeholder tile per item name that RegisterAll computed, and the same for the
        // ascension view below.
        Tiles(tree.transform, treeItems);
        GameViewAscension ascension = View<GameViewAscension>(views, "Ascension", GameViewID.ASCENSION, 3);
        ascension.bg = Obj("Background", ascension.transform).AddComponent<SpriteRenderer>();
        ascension.ascendedParticles = Obj("AscendedParticles", ascension.transform);
        ascension.grayParticles = Obj("GrayParticles", ascension.transform);
        Tiles(ascension.transform, ascensionItems);

        GameViewID[] gardens = { GameViewID.GARDEN_MICRO, GameViewID.GARDEN_OCEAN, GameViewID.GARDEN_LAND,
            GameViewID.GARDEN_MAN, GameViewID.GARDEN_MIDDLE, GameViewID.GARDEN_ATOMIC, GameViewID.GARDEN_SINGULARITY };
        for (int i = 0; i < gardens.Length; i++)
        {
            // Each garden's object is named with its GameViewID's text, for example
            // "GARDEN_MICRO", and gets a SpawnOnPlanet spawner.
            GameView garden = View<GameView>(views, gardens[i].ToString(), gardens[i], 4 + i);
            Obj("Spawner", garden.transform).AddComponent<SpawnOnPlanet>();
        }
        // Mars is built separately under the name "GARDEN_MARS", which AddMenus looks up. It gets
        // a GardenLandscape instead of a spawner and takes the slot after the last garden.
        GameView mars = View<GameView>(views, "GARDEN_MARS", GameViewID.GARDEN_MARS, 4 + gardens.Length);
        Obj("Landscape", mars.transform).AddComponent<GardenLandscape>();
    }

    static T View<T>(Transform parent, string name, GameViewID id, int slot) where T : GameView
    {
        T view = Obj(name, parent).AddComponent<T>();
        view.viewID = id;
        view.transform.position = new Vector3(slot * 1000f, 0, 0);
        return view;
    }

    /// <summary>
    /// One InstantiateTile placeholder per item, named after it, in rows of twenty.
    /// </summary>
    static void Tiles(Transform parent, string[] items)
    {
        // i % 20 gives the column and i / 20 (integer division) gives the row, 10 units apart.
        // Item 0 lands at (0,0), item 19 at (190,0) and item 21 at (10,10).
        for (int i = 0; i < items.Length; i++)
        {
            Obj(items[i], parent).AddComponent<InstantiateTile>().transform.localPosition = new Vector3(i % 20 * 10f, i / 20 * 10f, 0);
        }
    }

    static void Layout<T>(Transform hud, string name) where T : HudLayout
    {
        T layout = Node(name, hud).AddComponent<T>();
        // "Slide" and "Viewport" are the child names that AddMenus looks up to anchor the panels.
        layout.slidePanel = Node("Slide", layout.transform).GetComponent<RectTransform>();
        layout.viewportPanel = Node("Viewport", layout.transform).GetComponent<RectTransform>();
    }

    static UIBankView BankView(Transform parent, string name, string tag)
    {
        UIBankView view = Node(name, parent).AddComponent<UIBankView>();
        view.tag = tag;
        view.textBankAmount = Label<TextMeshProUGUI>(view.transform, "Amount");
        view.textIncomePerSecond = Label<TextMeshProUGUI>(view.transform, "PerSecond");
        return view;
    }

    /// <summary>
    /// SetParent(parent, false) keeps the new object's local values, so it starts at its parent's
    /// origin. Without a parent the object stays a scene root, which is how Game and EventSystem
    /// become roots that Find can start from.
    /// </summary>
    static GameObject Obj(string name, Transform parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent) go.transform.SetParent(parent, false);
        return go;
    }
}
