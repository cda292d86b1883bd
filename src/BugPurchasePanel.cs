/*
 * Panel that starts in-app coin purchases by reverse lookup of a product id from a coin amount.
 * When the debug flag is set it shows store messages on a debug panel.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class BugPurchasePanel : UIBasePanel
{
    public Text bugCountText;

    public GameObject IAPDebugPanel;
    public bool IAPDebugEnabled;
    public Text IAPDebugText;

    private LorraRexIAP IAP;
    private UIAnimatedButton exitButtonAnim;

    public override void Awake()
    {
        base.Awake();
    }
    
    public override void Start()
    {
        base.Start();

        IAP = LorraRexIAP.Init();

        IAPDebugPanel.SetActive(IAPDebugEnabled);
        // Restores normal time so the panel runs even if the game was paused.
        Time.timeScale = 1;
    }

    public void PurchaseBugs(int numCoins)
    {
        // Finds the product key whose coin amount equals numCoins. With no match, FirstOrDefault
        // gives the key type's default, which the check below catches.
        var IAPids = LorraRexIAP.Buy_Coins_Map.Where(item => item.Value.Equals(numCoins)).Select(item => item.Key);
        var IAPid = IAPids.FirstOrDefault();
        if (IAPid != null)
        {
            IAP.BuyConsumable(IAPid);
        }
        else
        {
            print("The key was null ");
        }
    }

    void DisplayMessage(string msg)
    {
        IAPDebugText.text = "IAP Message: " + msg;
        Debug.Log(msg);
    }

    void UpdateBugCountText(string purchaseType)
    {
    }

    public override void NextButton()
    {
        base.NextButton();
    }

    void OnEnable()
    {
        if (IAPDebugEnabled)
        {
            // The message hook is attached only in debug mode.
            LorraRexIAP.onIAPMessage += DisplayMessage;
        }
    }

    void OnDisable()
    {
        if (IAPDebugEnabled)
        {
            LorraRexIAP.onIAPMessage -= DisplayMessage;
        }
    }
}
