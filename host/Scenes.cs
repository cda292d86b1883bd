// The scenes the game loads by name, made as briefly as they can be from the game's own classes:
// what Unity's scene files would hold. Art is a blank placeholder; nothing is drawn.
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Tree tiles: the items the tech tree shows, named as the scene's tile placeholders are.
    /// </summary>
    static string[] treeItems, ascensionItems;

    public static void RegisterAll()
    {
        GameResources.RegisterAll();
        Resources.Register("StoreRow", StoreRow);
        Resources.Register("AchievementTile", AchievementTile);
        ItemDefs.InitDefs();
        treeItems = ItemsOf(CategoryType.UPGRADE, CategoryType.UPGRADE_TECH, CategoryType.RESEARCH, CategoryType.RESEARCH_TECH);
        ascensionItems = ItemsOf(CategoryType.ASCENSION);
        ItemInfo.Clean();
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
        return ItemInfo.items.Values.Where(i => categories.Contains(i.category) && !(i.baseCost <= new Cry()))
            .Select(i => i.type).ToArray();
    }

    static void BuildMain()
    {
        GameController game = Obj("Game").AddComponent<GameController>();
        Transform root = game.transform;
        game.lightSun = Obj("Sun", root).AddComponent<Light>();

        CameraHandler rig = Obj("CameraRig", root).AddComponent<CameraHandler>();
        rig.offsetTransform = Obj("Offset", rig.transform).transform;
        rig.offsetTransform.localPosition = new Vector3(0, 0, -50);
        GameObject camera = Obj("Main Camera", rig.offsetTransform);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        game.cameraHandler = rig;

        CinemaController cinema = Obj("Cinema", root).AddComponent<CinemaController>();
        cinema.glitch = camera.AddComponent<MobileGlitchCameraShader>();
        cinema.glitch.enabled = false;

        SaveSystem save = Obj("Save", root).AddComponent<SaveSystem>();
        save.timeManager = game.timeManager = save.gameObject.AddComponent<TimeManager>();

        BuildUI(root, cinema);
        BuildViews(Obj("Views", root).transform, cinema);

        GameObject events = Obj("EventSystem");
        events.AddComponent<EventSystem>();
        events.AddComponent<StandaloneInputModuleV2>();

        AddPlay(root);
        AddProgress(root);
        AddMenus(root);
    }

    // What the scene holds for each group of jobs, in a file of its own: tapping, boosts and
    // gardens; saving, achievements and ascension; menus, camera, debug panel and moving parts.
    static partial void AddPlay(Transform game);
    static partial void AddProgress(Transform game);
    static partial void AddMenus(Transform game);

    static void BuildUI(Transform root, CinemaController cinema)
    {
        GameObject ui = Ui("UI", root);
        ui.AddComponent<Canvas>();
        ui.AddComponent<CanvasScaler>();
        UIManager manager = ui.AddComponent<UIManager>();

        GameObject hud = Ui("Hud", ui.transform);
        hud.AddComponent<Hud>().offlineProductionIndicator = Ui("Offline", hud.transform);
        hud.AddComponent<CanvasGroup>();
        hud.AddComponent<HudCanvasGroupController>();
        Layout<LandscapeLayout>(hud.transform, "Landscape");
        Layout<PortraitLayout>(hud.transform, "Portrait");
        BuildDashboard(Ui("Dashboard", hud.transform).AddComponent<DashboardUI>());
        Ui("Notifications", hud.transform).AddComponent<NotificationsUI>();

        GardenUI garden = Ui("Garden", hud.transform).AddComponent<GardenUI>();
        garden.btnGardenEarth = Btn<UIButtonNew>(garden.transform, "BtnEarth", "Earth");
        garden.btnGardenMicro = Btn<UIButtonNew>(garden.transform, "BtnMicro", "Micro");
        garden.btnGardenOcean = Btn<UIButtonNew>(garden.transform, "BtnOcean", "Ocean");
        garden.btnGardenLand = Btn<UIButtonNew>(garden.transform, "BtnLand", "Land");
        garden.btnGardenMan = Btn<UIButtonNew>(garden.transform, "BtnMan", "Man");
        garden.btnGardenMiddle = Btn<UIButtonNew>(garden.transform, "BtnMiddle", "Middle");
        garden.btnGardenAtom = Btn<UIButtonNew>(garden.transform, "BtnAtom", "Atom");
        garden.btnGardenMars = Btn<UIButtonNew>(garden.transform, "BtnMars", "Mars");

        BankGroupUI bank = Ui("Bank", hud.transform).AddComponent<BankGroupUI>();
        bank.evoUI = BankView(bank.transform, "Evo", "Bank");
        bank.ideaUI = BankView(bank.transform, "Idea", "BankIdea");
        Ui("Premium", bank.transform).tag = "BankPremium";

        Btn<Button>(hud.transform, "BtnOptions", "Options").gameObject.AddComponent<UIOptionsButton>();
        CallAchivmentPanel achievements = Ui("Achievements", hud.transform).AddComponent<CallAchivmentPanel>();
        Btn<Button>(achievements.transform, "BtnAchievements", "Achievements").onClick.AddListener(achievements.ShowAchievement);
        manager.btnCivTreeAlt = Btn<UIButtonBase>(hud.transform, "BtnNextUnlock", "Next");

        manager.ascension = Ui("Ascension", ui.transform).AddComponent<AscensionUI>();
        Ui("ToolTip", ui.transform).AddComponent<UIToolTip>();

        PhotoManager photos = Ui("Photo", ui.transform).AddComponent<PhotoManager>();
        photos.photoGroup = Ui("PhotoGroup", photos.transform).AddComponent<CanvasGroup>();
        photos.photoBtn = Btn<Button>(photos.transform, "BtnPhoto", "Photo").gameObject;
        photos.overlay = Ui("Overlay", photos.transform);

        manager.vignette = Ui("Vignette", ui.transform).AddComponent<Image>();
        manager.black = Ui("Black", ui.transform).AddComponent<Image>();
        manager.black.gameObject.SetActive(false);
    }

    static void BuildDashboard(DashboardUI dashboard)
    {
        Transform t = dashboard.transform;
        dashboard.btnMenuLife = Btn<UIButtonNew>(t, "BtnLife", "Life");
        dashboard.btnMenuCiv = Btn<UIButtonNew>(t, "BtnCiv", "Civ");
        dashboard.btnMenuBoost = Btn<UIButtonNew>(t, "BtnBoost", "Boost");
        dashboard.btnMenuResearch = Btn<UIButtonNew>(t, "BtnResearch", "Research");
        dashboard.btnMenuAchievement = Btn<UIButtonNew>(t, "BtnAchievement", "Achievements");

        BtnPurchaseOrder order = Ui("Order", t).AddComponent<BtnPurchaseOrder>();
        order.btn = Btn<UIButtonBase>(order.transform, "BtnOrder", null);
        order.txt = order.btn.GetComponentInChildren<TextMeshProUGUI>();

        GameObject row = (GameObject)Resources.Load("StoreRow");
        LifeStore life = Ui("Life", t).AddComponent<LifeStore>();
        life.lifeContainer = life.transform;
        life.lifePrefab = row;
        CivStore civ = Ui("Civ", t).AddComponent<CivStore>();
        civ.civContainer = civ.transform;
        civ.civPrefab = row;
        Ui("Boost", t).AddComponent<BoostStore>();
        ResearchStore research = Ui("Research", t).AddComponent<ResearchStore>();
        research.upgradeContainer = research.transform;
        research.upgradePrefab = row;

        GridToolTip grid = Ui("Achievements", t).AddComponent<GridToolTip>();
        grid.gridContainer = Ui("Grid", grid.transform).transform;
        grid.gridContainer.gameObject.AddComponent<GridLayoutGroup>();
        grid.gridItemPrefab = (GameObject)Resources.Load("AchievementTile");
        grid.textTitle = Label(grid.transform, "Title", null);
        grid.textDescription = Label(grid.transform, "Description", null);
    }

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
            GameView garden = View<GameView>(views, gardens[i].ToString(), gardens[i], 4 + i);
            Obj("Spawner", garden.transform).AddComponent<SpawnOnPlanet>();
        }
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
        for (int i = 0; i < items.Length; i++)
        {
            Obj(items[i], parent).AddComponent<InstantiateTile>().transform.localPosition = new Vector3(i % 20 * 10f, i / 20 * 10f, 0);
        }
    }

    static void Layout<T>(Transform hud, string name) where T : HudLayout
    {
        T layout = Ui(name, hud).AddComponent<T>();
        layout.slidePanel = Ui("Slide", layout.transform).GetComponent<RectTransform>();
        layout.viewportPanel = Ui("Viewport", layout.transform).GetComponent<RectTransform>();
    }

    static UIBankView BankView(Transform parent, string name, string tag)
    {
        UIBankView view = Ui(name, parent).AddComponent<UIBankView>();
        view.tag = tag;
        view.textBankAmount = Label(view.transform, "Amount", null);
        view.textIncomePerSecond = Label(view.transform, "PerSecond", null);
        return view;
    }

    /// <summary>
    /// The store row prefab that LifeStore, CivStore and ResearchStore fill: name, effect, income,
    /// owned count, the buy button with cost and gain, and the button that centres the tree.
    /// </summary>
    static Object StoreRow()
    {
        UIEvolutionItem row = Ui("Row", null).AddComponent<UIEvolutionItem>();
        Transform t = row.transform;
        row.canvasGroup = row.gameObject.AddComponent<CanvasGroup>();
        row.icon = Ui("Icon", t).AddComponent<Image>();
        row.textDisplayName = Label(t, "Name", null);
        row.textDisc = Label(t, "Effect", null);
        row.textIncomeRate = Label(t, "Income", null);
        row.textOwned = Label(t, "Owned", null);
        row.btnBuy = Btn<UIButtonNew>(t, "BtnBuy", null);
        row.textBuy = row.btnBuy.GetComponentInChildren<TextMeshProUGUI>();
        row.textCost = Label(row.btnBuy.transform, "Cost", null);
        row.textIncomeIncreaseFromPurchase = Label(row.btnBuy.transform, "Gain", null);
        row.btnCenterMap = Btn<UIButtonBase>(t, "BtnTree", "Tree");
        // The info button calls the row's showInfo, as a persistent call names it.
        Btn<Button>(t, "BtnInfo", "Info").onClick.AddListener((UnityEngine.Events.UnityAction)System.Delegate.CreateDelegate(typeof(UnityEngine.Events.UnityAction), row, "showInfo"));
        return row.gameObject;
    }

    /// <summary>
    /// The achievement grid's tile prefab: icon, frame and a button that picks it.
    /// </summary>
    static Object AchievementTile()
    {
        UIGridItem tile = Ui("Tile", null).AddComponent<UIGridItem>();
        tile.icon = tile.gameObject.AddComponent<Image>();
        tile.frame = Ui("Frame", tile.transform).AddComponent<Image>();
        tile.expl = Ui("Explosion", tile.transform);
        tile.gameObject.AddComponent<Button>().onClick.AddListener(tile.ButtonClick);
        return tile.gameObject;
    }

    static GameObject Obj(string name, Transform parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent) go.transform.SetParent(parent, false);
        return go;
    }

    static GameObject Ui(string name, Transform parent)
    {
        GameObject go = new GameObject(name, typeof(RectTransform));
        if (parent) go.transform.SetParent(parent, false);
        return go;
    }

    static TextMeshProUGUI Label(Transform parent, string name, string text)
    {
        TextMeshProUGUI label = Ui(name, parent).AddComponent<TextMeshProUGUI>();
        label.text = text ?? "";
        return label;
    }

    static T Btn<T>(Transform parent, string name, string text) where T : Component
    {
        GameObject go = Ui(name, parent);
        go.AddComponent<Image>();
        T button = go.AddComponent<T>();
        Label(go.transform, "Text", text);
        return button;
    }
}
