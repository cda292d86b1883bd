// The scene's parts for play: the tappers, the auto tapper with its boost timer and recharge, the
// boost store's rows and the look of the planets (EarthController), where the scene would hold them.
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using static GameResources;

public static partial class Scenes
{
    static partial void AddPlay(Transform game)
    {
        Transform hud = game.Find("UI/Hud");
        Transform earth = game.Find("Views/Earth");

        // Tapping: the space around the planet, the tree's background (ideas) and the HUD's tap bar.
        Obj("Space", earth).AddComponent<TapEmptySpace>().type = TapEmptySpace.ClickerType.Evolution;
        TapEmptySpace map = Obj("Space", game.Find("Views/Tree")).AddComponent<TapEmptySpace>();
        map.type = TapEmptySpace.ClickerType.Idea;
        map.isMap = true;
        GameObject bar = Node("TapBar", hud);
        bar.AddComponent<BtnVertTap>();
        Node("TapEvo", bar.transform).AddComponent<SunTile>().type = SunTile.ClickerType.Evolution;
        Node("TapIdea", bar.transform).AddComponent<SunTile>().type = SunTile.ClickerType.Idea;

        // The auto tapper taps while its boost runs; the recharge button offers to end the cooldown.
        GameObject auto = Node("AutoTap", hud);
        BoostTimer timer = auto.AddComponent<BoostTimer>();
        timer.boostTime = 30;
        timer.coolDownTime = 600;
        timer.colActive = Color.green;
        timer.progressBar = Node("Bar", auto.transform).AddComponent<Image>();
        timer.icon = Node("Icon", auto.transform);
        timer.icon.AddComponent<Image>();
        timer.text = Label<TextMeshProUGUI>(auto.transform, "Timer");
        auto.AddComponent<AutoTapper>().boostTimer = timer;
        Btn<Button>(auto.transform, "BtnBoost", "Auto tap").onClick.AddListener(timer.TryBoost);
        Button charge = Btn<Button>(auto.transform, "BtnRecharge", "Recharge");
        BoostRecharge recharge = charge.gameObject.AddComponent<BoostRecharge>();
        recharge.icon = charge.GetComponent<Image>();
        recharge.cg = charge.gameObject.AddComponent<CanvasGroup>();
        recharge.boostTimers = new[] { timer };
        charge.onClick.AddListener(recharge.WouldYouLikeToRecharge);
        // The game's ads, started with the scene so that a rewarded video is loaded before it is asked for.
        Obj("Ads", game).AddComponent<ADController>();

        BoostStore boosts = game.Find("UI/Hud/Dashboard/Boost").GetComponent<BoostStore>();
        boosts.container = boosts.transform;
        boosts.rowTimeWarp = BoostRow<RowTimeWarpBoost>(boosts.container, "RowTimeWarp");
        boosts.rowBuyCurrency = BoostRow<RowBuyCurrency>(boosts.container, "RowBuyCurrency");
        BoostRow<RowBuyIdeas>(boosts.container, "RowBuyIdeas");

        // The planet's look: its renderer and glow, Mars beside it and where Earth moves for Mars.
        EarthController look = Obj("Look", earth).AddComponent<EarthController>();
        look.holderEarth = earth.Find("Planet").gameObject;
        look.r = look.holderEarth.AddComponent<MeshRenderer>();
        look.glow = Obj("Glow", look.holderEarth.transform).AddComponent<SpriteRenderer>();
        look.holderMars = Obj("Mars", earth);
        look.holderMars.transform.localPosition = new Vector3(40, 0, 0);
        look.marsR = look.holderMars.AddComponent<MeshRenderer>();
        look.glowMars = Obj("Glow", look.holderMars.transform).AddComponent<SpriteRenderer>();
        look.tanzEarthAfterMars = Obj("EarthBesideMars", earth).transform;
        look.tanzEarthAfterMars.localPosition = new Vector3(-40, 0, 0);
        look.matHaden = Resources.Load<Material>("materials/earth_hadean");
        look.mat1000MarectAndAfter = Resources.Load<Material>("materials/earth");
        look.map1000Marect = Resources.Load<Texture2D>("textures/earth_1000ma");
        look.map600Marect = Resources.Load<Texture2D>("textures/earth_600ma");
        look.map300Marect = Resources.Load<Texture2D>("textures/earth_300ma");
        look.mapMordern = Resources.Load<Texture2D>("textures/earth_modern");
        look.mapMarsFinished = Resources.Load<Texture2D>("textures/mars_terraformed");
        look.colHaden = new Color(1f, 0.45f, 0.1f);
        look.colBlue = new Color(0.3f, 0.6f, 1f);
        look.colMarsfinish = new Color(0.4f, 0.8f, 0.5f);

        Sight sight = Obj("Sight").AddComponent<Sight>();
        sight.look = look;
        sight.text = Label<TextMeshProUGUI>(sight.transform, "View");
    }

    /// <summary>
    /// A boost store row: title, description and the buy button with its price.
    /// </summary>
    static T BoostRow<T>(Transform parent, string name) where T : RowBoost
    {
        T row = Node(name, parent).AddComponent<T>();
        row.txtTitle = Label<TextMeshProUGUI>(row.transform, "Title");
        row.txtDscr = Label<TextMeshProUGUI>(row.transform, "Description");
        row.btn = Btn<UIButtonNew>(row.transform, "BtnBuy", null);
        row.txtPrice = Label<TextMeshProUGUI>(row.btn.transform, "Price");
        return row;
    }
}

/// <summary>
/// What the player sees of the current view that has no text, for `show`: the planet's material,
/// texture and glow and whether Mars is there, or the models a garden view has placed.
/// </summary>
public class Sight : MonoBehaviour
{
    public EarthController look;
    public TextMeshProUGUI text;

    void LateUpdate()
    {
        GameView view = GameController.instance.CurrentState;
        if (view == null || (view.viewID != GameViewID.EARTH && !view.viewID.ToString().StartsWith("GARDEN")))
        {
            text.text = "";
        }
        else if (view.viewID == GameViewID.EARTH)
        {
            Material m = look.r.sharedMaterial;
            Color g = look.glow.color;
            text.text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "planet {0} {1}, glow {2:0.00} {3:0.00} {4:0.00}, Mars {5}",
                m ? m.name : "-", m && m.mainTexture ? m.mainTexture.name : "-", g.r, g.g, g.b, look.holderMars.activeSelf ? "shown" : "hidden");
        }
        else
        {
            string models = string.Join(", ", view.GetComponentsInChildren<SpawnOnPlanet>().Select(s => s.transform)
                .Concat(view.GetComponentsInChildren<GardenRow>().Select(r => r.transform))
                .SelectMany(t => Enumerable.Range(0, t.childCount).Select(i => t.GetChild(i).name))
                .GroupBy(n => n).Select(n => n.Key + " x" + n.Count()));
            text.text = "models: " + (models.Length > 0 ? models : "none");
        }
    }
}
