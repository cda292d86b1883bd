/*
 * A debug panel wired to on-screen buttons. OnEnable subscribes a handler to each button and
 * OnDisable removes the same set. The handlers set the shared Constants.DEBUG_TIME_SCALE, add
 * currency to Calculator.instance.bank, change the owned counts of ItemInfo entries, or forward to
 * the ADController singleton. UpdateView rewrites the speed label and the OS console text after
 * each change that affects them. The panel starts hidden, and the show/hide button toggles it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class DebugController : MonoBehaviour
{

    public GameObject view;

    public Text txtSpeed;
    public Text debugCosole;

    public UIButtonBase btn1;
    public UIButtonBase btn2;
    public UIButtonBase btn3;
    public UIButtonBase btn4;
    public UIButtonBase btn5;
    public UIButtonBase btn1ad;
    public UIButtonBase btn2ad;
    public UIButtonBase btn3ad;
    public UIButtonBase btn4ad;
    public UIButtonBase btn5ad;
    public UIButtonBase btnReward;
    public UIButtonBase btn5Mars;
    public UIButtonBase btnGiveMoney;
    public UIButtonBase btnShowHide;
    public UIButtonBase btnUnlockAll;


    public Canvas rewardCanvas;


    /// <summary>
    /// UpdateView runs before the view is hidden, so the labels already hold values the first time
    /// the panel is shown.
    /// </summary>
    private void Start()
    {
        UpdateView();
        view.SetActive(false);
      
    }

    private void Update()
    {
    }

    void ShowHideView()
    {
        view.SetActive(!view.activeSelf);
    }
    

    /// <summary>
    /// The first console line replaces any earlier text and the second is appended, so after each
    /// call the console holds exactly the two OS lines.
    /// </summary>
    void UpdateView()
    {
        txtSpeed.text = "SPEED: " + Constants.DEBUG_TIME_SCALE.ToString();
        debugCosole.text = "OS Raw: " + Constants.CheckOperatingSystemRaw()+"\n";
        debugCosole.text += "OS:" + Constants.CheckOperatingSystem() + "\n";
    }


    void OpenReward()
    {
        rewardCanvas.gameObject.SetActive(true);
    }


    /// <summary>
    /// Each time handler writes a fixed value into the shared static scale and refreshes the label.
    /// For example, Time60 makes it read "SPEED: 60".
    /// </summary>
    void Time1()
    {
        Constants.DEBUG_TIME_SCALE = 1;
        UpdateView();
    }


    void Time60()
    {

        Constants.DEBUG_TIME_SCALE = 60;
        UpdateView();
    }

    void Time600()
    {
        Constants.DEBUG_TIME_SCALE = 600;
        UpdateView();
    }



    /// <summary>
    /// Adds a Cry built from four components to the bank through Cry's + operator, rather than
    /// replacing the balance.
    /// </summary>
    void GiveAShitTonOfCash()
    {
    
        Calculator.instance.bank +=  new Cry(1e33, 1e33, 100.0, 100000.0);

    
    }

    /// <summary>
    /// Depends on an object tagged FPS existing in the scene with at least one child, because it
    /// activates that first child.
    /// </summary>
    void SpawnFPSCounter()
    {
        GameObject fpsCanvas = GameObject.FindWithTag("FPS");
        fpsCanvas.transform.GetChild(0).gameObject.SetActive(true);
    }


    /// <summary>
    /// Walks every registered item except "item_error". It raises only counts that are 0 up to 1,
    /// so items already owned several times keep their counts.
    /// </summary>
    void UnlockAll()
    {
        
      
        foreach (KeyValuePair<string, ItemInfo> entry in ItemInfo.items)
        {
            if (entry.Key != "item_error")
            {
                ItemInfo item = ItemInfo.FindItem(entry.Key);
                if (item.owned == 0)
                {
                    item.owned = 1;
                }
            }
        }
    }

    /// <summary>
    /// Sets owned to 1 on a fixed list of techs and achievements, overwriting whatever count they
    /// had. It then runs UnlockCulture, which adds money and refreshes the view.
    /// </summary>
    void UnlockMars()
    {
        ItemInfo item = ItemInfo.FindItem("tech_information_technoligy");
        item.owned = 1;

        item = ItemInfo.FindItem("tech_atomic_bomb");
        item.owned = 1;

        item = ItemInfo.FindItem("tech_computer");
        item.owned = 1;

        item = ItemInfo.FindItem("tech_emergent_technoligy");
        item.owned = 1;

        item = ItemInfo.FindItem("tech_internet");
        item.owned = 1;

        item = ItemInfo.FindItem("t_mars_mission");
        item.owned = 1;

        item = ItemInfo.FindItem("t_space_station");
        item.owned = 1;

        item = ItemInfo.FindItem("tech_drones");
        item.owned = 1;
        item = ItemInfo.FindItem("t_man_space");
        item.owned = 1;

        item = ItemInfo.FindItem("achievement_empire");
        item.owned = 1;

        item = ItemInfo.FindItem("achievement_soup");
        item.owned = 1;

        item = ItemInfo.FindItem("achievement_thinking");
        item.owned = 1;

        UnlockCulture();
    }
    /// <summary>
    /// Marks the listed items as owned, but explicitly sets monkey and lizard back to 0. It then
    /// grants Cry(1e13, 0, 0, 0).
    /// </summary>
    void UnlockCulture()
    {
        ItemInfo brain25 = ItemInfo.FindItem("item_brain_25");
        brain25.owned = 1;

        ItemInfo brain = ItemInfo.FindItem("item_brain");
        brain.owned = 1;

        ItemInfo primate = ItemInfo.FindItem("item_primate");
        primate.owned = 1;

   
        ItemInfo monkey = ItemInfo.FindItem("item_monkey");
        monkey.owned = 0;

        ItemInfo lizard = ItemInfo.FindItem("item_lizard");
        lizard.owned = 0;

        ItemInfo tetrapods = ItemInfo.FindItem("item_tetropods");
        tetrapods.owned = 1;

        Calculator.instance.bank += new Cry(1e13, 0, 0, 0);

        ItemInfo earth = ItemInfo.FindItem("item_earth");
        earth.owned = 1;


        UpdateView();
    }

    /// <summary>
    /// Because UnlockCulture runs first, the bank receives both grants, Cry(1e13, 0, 0, 0) and then
    /// Cry(1e13, 1e13, 0, 0).
    /// </summary>
    void UnlockEnding()
    {
        UnlockCulture();

        ItemInfo item = ItemInfo.FindItem("tech_emergent_technoligy");
        item.owned = 1;

        item = ItemInfo.FindItem("t_genome");
        item.owned = 1;


        Calculator.instance.bank += new Cry(1e13, 1e13, 0, 0);
        UpdateView();
    }


    /// <summary>
    /// These public ad handlers only forward to the ADController singleton, so they require that
    /// instance to exist when a button is pressed.
    /// </summary>
    public void ShowInterstialAd()
    {
        ADController.instance.ShowInterstitial();
    }

    public void ShowRewardVideoAd()
    {
        ADController.instance.ShowRewardVideo();
    }

    public void ReLoadAds()
    {
        ADController.instance.RequestAds();
    }


    public void BannerAds()
    {
        ADController.instance.RequestBanner();
    }


    /// <summary>
    /// Opens the ad plugin's integration test suite.
    /// </summary>
    public void ShowADDebug()
    {
        FyberPlugin.IntegrationAnalyzer.ShowTestSuite();
    }


    /// <summary>
    /// Each subscription here has a matching removal in OnDisable, so disabling and re-enabling the
    /// object does not register handlers twice.
    /// </summary>
    void OnEnable()
    {
        btn1.onButtonDown += Time1;
        btn2.onButtonDown += Time60;
        btn3.onButtonDown += Time600;

        btn4.onButtonDown += UnlockCulture;
        btn5.onButtonDown += UnlockEnding;
        btn5Mars.onButtonDown += UnlockMars;

        btnReward.onButtonDown += OpenReward;

        btn1ad.onButtonDown += ShowInterstialAd;
        btn2ad.onButtonDown += ShowRewardVideoAd;
        btn3ad.onButtonDown += ReLoadAds;
        btn4ad.onButtonDown += BannerAds;
        btn5ad.onButtonDown += ShowADDebug;
        btnGiveMoney.onButtonDown += GiveAShitTonOfCash;
        btnShowHide.onButtonDown += SpawnFPSCounter;
        // The show/hide button carries two handlers. Every press both enables the FPS counter and
        // toggles the panel.
        btnShowHide.onButtonDown += ShowHideView;
        btnUnlockAll.onButtonDown += UnlockAll;
    }

    void OnDisable()
    {
        btn1.onButtonDown -= Time1;
        btn2.onButtonDown -= Time60;
        btn3.onButtonDown -= Time600;

        btn4.onButtonDown -= UnlockCulture;
        btn5.onButtonDown -= UnlockEnding;

        btn5Mars.onButtonDown -= UnlockMars;
        
        btnReward.onButtonDown -= OpenReward;


        btn1ad.onButtonDown -= ShowInterstialAd;
        btn2ad.onButtonDown -= ShowRewardVideoAd;
        btn3ad.onButtonDown -= ReLoadAds;
        btn4ad.onButtonDown -= BannerAds;
        btn5ad.onButtonDown -= ShowADDebug;



        btnGiveMoney.onButtonDown -= GiveAShitTonOfCash;
        btnShowHide.onButtonDown -= ShowHideView;
        btnShowHide.onButtonDown -= SpawnFPSCounter;


        btnUnlockAll.onButtonDown -= UnlockAll;
    }

}
