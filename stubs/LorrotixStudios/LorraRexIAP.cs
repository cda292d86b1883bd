// Stand-in for the LorraRexIAP billing helper (global namespace). There is no store here: every
// purchase is refused as unpaid, reported through onIAPMessage, and nothing is granted.
using System;
using System.Collections.Generic;
using UnityEngine;

public class LorraRexIAP
{
    static LorraRexIAP instance;

    // Product id -> coins the pack holds (the game's four consumable packs).
    public static Dictionary<string, int> Buy_Coins_Map = new Dictionary<string, int>
    {
        { "consumable100", 100 },
        { "consumable300", 300 },
        { "consumable600", 600 },
        { "consumable4000", 4000 }
    };

    public static event Action<string> onIAPMessage;

    public static LorraRexIAP Init()
    {
        if (instance == null)
        {
            instance = new LorraRexIAP();
        }
        return instance;
    }

    public void BuyConsumable(string productId)
    {
        string msg = "Purchase of " + productId + " failed: unpaid (PaymentDeclined)";
        Debug.Log(msg);
        if (onIAPMessage != null)
        {
            onIAPMessage(msg);
        }
    }
}
