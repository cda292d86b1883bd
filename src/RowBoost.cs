/*
 * Defines a purchasable boost row: BoostItem carries the title, description, cost and type, and
 * RowBoost wires a button to buying it. A button press calls buyProduct, which charges the cost
 * through Calculator and, on success, runs the overridable Payout and saves the game. Every
 * physics step the row enables or disables its button by affordability and redraws itself;
 * subclasses supply bItem in Start and override UpdateView and Payout.
 */
using UnityEngine;
using I2.Loc;
using TMPro;


public class BoostItem
{
    public BoostType type;
    public string title;
    public string description;
    public Cry cost;
    public BoostItem(string setTitle, string setDescription, Cry setCost, BoostType setType)
    {
        title = setTitle;
        description = setDescription;
        cost = setCost;
        type = setType;
    }
}


public class RowBoost : MonoBehaviour
{
    public BoostItem bItem;
    public TextMeshProUGUI txtPrice;
    public TextMeshProUGUI txtTitle;
    public TextMeshProUGUI txtDscr;
    public UIButtonNew btn;



    /// <summary>
    /// When the purchase fails, the coin store opens and the button is disabled; the next
    /// FixedUpdate sets the button again from affordability.
    /// </summary>
    public virtual void buyProduct()
    {
        if (Calculator.instance.BuyPrice(bItem.cost))
        {
            Payout();
            GameController.saveSystem.SaveGame();
        }
        else
        {
            UIManager.ShowBuyCoins();
            btn.SetActiveMenuItem(false);
        }
    }

    /// <summary>
    /// Empty in this class, so a row that does not override it charges the cost and grants nothing.
    /// </summary>
    public virtual void Payout()
    {
    }


    /// <summary>
    /// Needs bItem to be set, which the subclasses do in Start; Start runs before this object's
    /// first FixedUpdate.
    /// </summary>
    private void FixedUpdate()
    {
        if (Calculator.instance.CanPlayerAffordPrice(bItem.cost))
        {
            btn.SetActiveMenuItem(true);
        }
        else
        {
            btn.SetActiveMenuItem(false);
        }

        UpdateView();
    }


    /// <summary>
    /// Rounds projected income up to the next power of ten. Income comes from CalculateAddedIncome
    /// with 0.25*60*60 = 900, read from a for EVO and from b for any other currency. Under 100,
    /// negatives included, gives 100; 4,500 gives 10,000; exactly 1,000 also gives 10,000 because
    /// the tests are strict; anything at or above 1e24 gives 1e25.
    /// </summary>
    public virtual double CurrentPayOut(CurrencyType currencyType)
    {
        double payoutAmount = 0;

        Cry returnedIncome = Calculator.instance.CalculateAddedIncome(0.25 * 60 * 60);

        double currentIncomeAmount;
        if (currencyType == CurrencyType.EVO)
        {
            currentIncomeAmount = returnedIncome.a;
        }
        else
        {
            currentIncomeAmount = returnedIncome.b;
        }


        if (currentIncomeAmount < 100)
        {
            payoutAmount = 1e2;
        }
        else if (currentIncomeAmount < 1000)
        {
            payoutAmount = 1e3;
        }
        else if (currentIncomeAmount < 10000)
        {
            payoutAmount = 1e4;
        }
        else if (currentIncomeAmount < 100000)
        {
            payoutAmount = 1e5;
        }
        else if (currentIncomeAmount < 1e6)
        {
            payoutAmount = 1e6;
        }
        else if (currentIncomeAmount < 1e7)
        {
            payoutAmount = 1e7;
        }
        else if (currentIncomeAmount < 1e8)
        {
            payoutAmount = 1e8;
        }
        else if (currentIncomeAmount < 1e9)
        {
            payoutAmount = 1e9;
        }
        else if (currentIncomeAmount < 1e10)
        {
            payoutAmount = 1e10;
        }
        else if (currentIncomeAmount < 1e11)
        {
            payoutAmount = 1e11;
        }
        else if (currentIncomeAmount < 1e12)
        {
            payoutAmount = 1e12;
        }
        else if (currentIncomeAmount < 1e13)
        {
            payoutAmount = 1e13;
        }
        else if (currentIncomeAmount < (1e14))
        {
            payoutAmount = 1e14;
        }
        else if (currentIncomeAmount < (1e15))
        {
            payoutAmount = 1e15;
        }
        else if (currentIncomeAmount < (1e16))
        {
            payoutAmount = 1e16;
        }
        else if (currentIncomeAmount < (1e17))
        {
            payoutAmount = 1e17;
        }
        else if (currentIncomeAmount < (1e18))
        {
            payoutAmount = 1e18;
        }
        else if (currentIncomeAmount < (1e19))
        {
            payoutAmount = 1e19;
        }
        else if (currentIncomeAmount < (1e20))
        {
            payoutAmount = 1e20;
        }
        else if (currentIncomeAmount < (1e21))
        {
            payoutAmount = 1e21;
        }
        else if (currentIncomeAmount < (1e22))
        {
            payoutAmount = 1e22;
        }
        else if (currentIncomeAmount < (1e23))
        {
            payoutAmount = 1e23;
        }
        else if (currentIncomeAmount < (1e24))
        {
            payoutAmount = 1e24;
        }
        else
        {
            payoutAmount = 1e25;
        }

        return payoutAmount;

    }

    public virtual void UpdateView()
    {
        txtTitle.text = bItem.title;
        txtDscr.text = bItem.description;
        txtPrice.text = Calculator.MakeReadableCry(bItem.cost);
    }

    /// <summary>
    /// Subscribing on enable and removing on disable keeps the handler attached once and stops
    /// disabled rows from buying.
    /// </summary>
    private void OnEnable()
    {
        btn.onButtonDown += buyProduct;
    }
    private void OnDisable()
    {
        btn.onButtonDown -= buyProduct;
    }
}
