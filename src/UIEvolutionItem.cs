/*
 * One shop row for an item. Init looks the item up by id, UpdateView shows or hides the row and
 * writes its texts, and FixedUpdate keeps checking affordability to colour and enable the buy
 * button. For upgrade categories, the number of units one purchase buys comes from
 * Calculator.purchaseOrder, where -1 means as many as the player can afford; for everything else
 * it is 1. Cost, button label and buyItem all apply that rule. The row listens to
 * Calculator.OnUpdate and to its two buttons only while enabled.
 */
using UnityEngine;
using UnityEngine.UI;

using TMPro;

public class UIEvolutionItem : MonoBehaviour 
{
    /// <summary>
    /// This is static, so one subscriber hears clicks from every row; it is raised after the tree
    /// view has been loaded for the item.
    /// </summary>
    public static System.Action<ItemInfo> OnClicked;

    public UIButtonNew btnBuy;
    public UIButtonBase btnCenterMap;

    public ItemInfo itemInfo;

    // text
    public TextMeshProUGUI textDisplayName, textCost, textDisc, textOwned, textIncomeRate, textIncomeIncreaseFromPurchase, textBuy;


    [SerializeField]
    private Material matUnlocked;
    [SerializeField]
    private Material matLocked;

    public Image icon;

    public Color colorActive = Color.green;
    public Color colorDisabled = Color.grey;
    public Color colorActiveText = Color.green;
    public Color colorDisabledText = new Color(0.9f, 0.9f, 0.9f, 0.8f);
    public bool hideIfOwned;

    public CanvasGroup canvasGroup;

    /// <summary>
    /// Largest affordable count from MaxPlayerCanBuy, refreshed by FixedUpdate only while
    /// purchaseOrder is -1.
    /// </summary>
    int maxOrder;

    public Sprite techBgTexture;

    /// <summary>
    /// Set by FixedUpdate and read by UpdateBuyButtonText, so the label reflects the last physics
    /// step's check.
    /// </summary>
    private bool canAfford;

    public void Init(string itemId)
    {
        // FindItem's result is used without a null check, so itemId must name an existing item.
        itemInfo = ItemInfo.FindItem(itemId);
        string type = itemInfo.type;

        icon.sprite = itemInfo.icon;

        UpdateView();
    }

    public void UpdateView()
    {
        // Locked items are always hidden; unlocked ones are hidden only when hideIfOwned is set
        // and the item is purchased.
        if (!itemInfo.locked)
        {
            if (hideIfOwned)
            {
                if (itemInfo.purchased)
                {
                    gameObject.SetActive(false);
                }
                else
                {
                    gameObject.SetActive(true);
                }
            }
            else
            {
                gameObject.SetActive(true);

            }
        }
        else
        {
            gameObject.SetActive(false);
            return;
        }

        // Skip text work for a hidden row; hidden, it no longer hears Calculator.OnUpdate, and the
        // stores' and tiles' refresh after each purchase (Calculator.OnNeedRefresh) shows it again.
        if (!gameObject.activeSelf)
            return;

        if (textDisplayName)
        {
            textDisplayName.text = itemInfo.DisplayName;
        }

        if (textDisc) {
			textDisc.text = ItemInfo.GetEffectText(itemInfo);
        }

        if (textIncomeRate)
        {
            // income per second
            textIncomeRate.text = "+" + Calculator.MakeReadableCry(itemInfo.readIncomeRate, true, true) + "/sec" + TextDef.getBoostStatus();


            // textOwned is nested under textIncomeRate, so a row without an income text never
            // shows its owned count.
            if (textOwned)
            {
                textOwned.text = "X" + itemInfo.owned;
            }
        }

        UpdateBuyButton();

    }

    private void UpdateBuyButton()
    {
        if (textCost)
        {
            if ((itemInfo.category == CategoryType.UPGRADE || itemInfo.category == CategoryType.UPGRADE_TECH))
            {

                // -1 is the buy-max mode; if maxOrder is 0, the cost of one unit is shown instead
                // of the cost of zero.
                if (Calculator.purchaseOrder == -1)
                {
                    if (maxOrder == 0)
                    {
                        textCost.text = "" + Calculator.MakeReadableCry(itemInfo.costOrder(1));
                    }
                    else textCost.text = "" + Calculator.MakeReadableCry(itemInfo.costOrder(maxOrder));
                }
                else textCost.text = "" + Calculator.MakeReadableCry(itemInfo.costOrder(Calculator.purchaseOrder));
            }
            else textCost.text = "" + Calculator.MakeReadableCry(itemInfo.costOrder(1));

        }

        // % increase
        if (textIncomeIncreaseFromPurchase)
        {
            // Unlike the cost, the income gain follows purchaseOrder for every category; e.g.
            // order 10 shows incomeIncreaseFromPurchase(10).
            if (Calculator.purchaseOrder == -1)
            {
                if (maxOrder == 0)
                {
                    textIncomeIncreaseFromPurchase.text = "+" + Calculator.MakeReadableCry(itemInfo.incomeIncreaseFromPurchase(1), false, true);
                }
                else textIncomeIncreaseFromPurchase.text = "+" + Calculator.MakeReadableCry(itemInfo.incomeIncreaseFromPurchase(maxOrder), false, true);
            }
            else textIncomeIncreaseFromPurchase.text = "+" + Calculator.MakeReadableCry(itemInfo.incomeIncreaseFromPurchase(Calculator.purchaseOrder), false, true);

        }

       UpdateBuyButtonText();
    }

    void UpdateBuyButtonText()
    {
        

        if (itemInfo != null)
        {
            if (canAfford)
            {
                if (textCost)
                {
                    if ((itemInfo.category == CategoryType.UPGRADE || itemInfo.category == CategoryType.UPGRADE_TECH))
                    {
                        // The label shows the count: buy-max shows X plus maxOrder, order 1 shows
                        // nothing, and any other order n shows Xn; non-upgrades show the
                        // translated unlock word.
                        if (Calculator.purchaseOrder == -1)
                        {
                            textBuy.text = "X" + maxOrder;
                        }
                        else if (Calculator.purchaseOrder == 1)
                        {
                            textBuy.text = string.Empty;
                        }
                        else
                        {
                            textBuy.text = "X" + Calculator.purchaseOrder;
                        }
                    }
                    else textBuy.text = I2.Loc.LocalizationManager.GetTranslation("w_unlock");

                }
            }
            else
            {
                if ((itemInfo.category == CategoryType.UPGRADE || itemInfo.category == CategoryType.UPGRADE_TECH))
                {
                    if (Calculator.purchaseOrder == -1)
                    {
                        // When the player can't afford anything in buy-max mode, the label falls
                        // back to X1.
                        textBuy.text = "X1";
                    }
                    else if (Calculator.purchaseOrder == 1)
                    {
                        textBuy.text = string.Empty;
                    }
                    else
                    {
                        textBuy.text = "X" + Calculator.purchaseOrder;
                    }
                }
                else textBuy.text = I2.Loc.LocalizationManager.GetTranslation("w_unlock");
            }
        }
    }

    void FixedUpdate()
    {
        if (itemInfo != null)
        {
            if (itemInfo.category == CategoryType.UPGRADE || itemInfo.category == CategoryType.UPGRADE_TECH)
            {
                if (Calculator.purchaseOrder == -1)
                {
                    // The texts are refreshed before maxOrder is recomputed, so they use the value
                    // from the previous step.
                    UpdateBuyButton();
                    maxOrder = itemInfo.MaxPlayerCanBuy();
                    canAfford = Calculator.instance.CanPlayerAffordItem(itemInfo, maxOrder);
                }
                else
                {
                    canAfford = Calculator.instance.CanPlayerAffordItem(itemInfo, Calculator.purchaseOrder);

                }

            }
            else
            {
                canAfford = Calculator.instance.CanPlayerAffordItem(itemInfo, 1);
            }

            if (canAfford)
            {
                // Affordable rows are fully opaque and clickable, with the active colours.
                canvasGroup.alpha = 1f;
                btnBuy.Button.interactable = true;
                btnBuy.Color = colorActive;

                if (textCost)
                {
                    textCost.color = Color.white;
                    // Multiplying by (1,1,1,0.5) halves only alpha; e.g. green (0,1,0,1) becomes
                    // (0,1,0,0.5).
                    textBuy.color = colorActiveText * new Color(1, 1, 1, 0.5f);
                }
                if (textIncomeIncreaseFromPurchase)
                {
                    textIncomeIncreaseFromPurchase.color = colorActiveText;
                }



            }
            else
            {
                btnBuy.Color = colorDisabled;
                btnBuy.Button.interactable = false;
                // Unaffordable rows fade the whole group to 60% and block the buy button.
                canvasGroup.alpha = 0.6f;

                if (textCost)
                {
                    textCost.color = colorDisabledText;
                    textBuy.color = colorDisabledText * new Color(1, 1, 1, 0.5f);
                }

                if (textIncomeIncreaseFromPurchase)
                {
                    textIncomeIncreaseFromPurchase.color = Color.white;
                }
            }




        }
    }

    void buyItem()
    {
        int order;
        if (itemInfo.category == CategoryType.UPGRADE || itemInfo.category == CategoryType.UPGRADE_TECH)
        {
            if (Calculator.purchaseOrder == -1)
                order = itemInfo.MaxPlayerCanBuy();
            else
                order = Calculator.purchaseOrder;
        }
        else
            order = 1;

        

        if (PerfectSingleton<Calculator>.instance.BuyItem(itemInfo, order))
        {

            // The item's tile is told only when Calculator accepted the purchase.
            itemInfo.lifeTile.OnBuySuccess();
        }

    }

    void showInfo()
    {
        // Create Detail Menu
        GameObject uiDetailGO = Instantiate(Resources.Load("UIDetailPanel")) as GameObject;
        // worldPositionStays false keeps the prefab's own layout under the UI root.
        uiDetailGO.transform.SetParent(GameController.UI.transform, false);

        // Init it
        UIDetailView detailView = uiDetailGO.GetComponentInChildren<UIDetailView>();
        if (detailView)
        {
            detailView.Init(itemInfo);
        }
    }

    void centerMap()
    {
        AudioController.getSingleton().PlaySFX(SoundClipId.SFX_TILE_ACTIVE, 0.6f);

        // Loads the tree view focused on this item.
        GameController.instance.LoadView(GameViewID.TREE, itemInfo);

        if (OnClicked != null)
            OnClicked.Invoke(itemInfo);
    }

    void OnEnable()
    {
        // Subscriptions exist only while enabled; OnDestroy repeats the removal, which does
        // nothing if the handler is already gone.
        Calculator.OnUpdate += UpdateView;

        // attach events
        btnCenterMap.onButtonDown += centerMap;
        btnBuy.onButtonDown += buyItem;
    }

    void OnDisable()
    {
        Calculator.OnUpdate -= UpdateView;

        // detach events
        btnCenterMap.onButtonDown -= centerMap;
        btnBuy.onButtonDown -= buyItem;
    }

    void OnDestroy()
    {
        Calculator.OnUpdate -= UpdateView;

        // detach events
        btnCenterMap.onButtonDown -= centerMap;
        btnBuy.onButtonDown -= buyItem;
    }

}
