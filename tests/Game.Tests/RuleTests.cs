/*
 * Each test runs against the game's static state: the constructor loads the item definitions, the
 * tests set owned counts, banks and prestige directly, and they read prices, income and tap values
 * back. Dispose puts that state back, so tests do not depend on the order they run in.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>
/// The rules the play jobs rest on, in process: prices, requirements, income and tap effects, the
/// prestige bonus, readable numbers, the boost payout and the empty-space tap's limits.
/// </summary>
public class RuleTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test starts with freshly loaded
    /// definitions and a tap count of zero.
    /// </summary>
    public RuleTests()
    {
        ItemDefs.InitDefs();
        GameController.TapCount = 0;
    }

    /// <summary>
    /// Resets every static value the tests change (bank, prestige, total stat, tap count, the
    /// player loop and the item table). Without it, one test's owned counts or bank would carry
    /// into the next.
    /// </summary>
    public void Dispose()
    {
        Calculator.instance.bank = new Cry();
        Calculator.prestige = 0;
        Calculator.statTotal = 0;
        GameController.TapCount = 0;
        PlayerLoop.Reset();
        ItemInfo.Clean();
    }

    /// <summary>
    /// Sets the owned count on the item that FindItem returns, so later lookups see it:
    /// requirements, income and tap values all read the same instance.
    /// </summary>
    static ItemInfo Item(string type, double owned)
    {
        ItemInfo item = ItemInfo.FindItem(type);
        item.owned = owned;
        return item;
    }

    [Fact]
    public void PriceGrowsBy15PercentAndBulkOrdersSumTheUnits()
    {
        ItemInfo amino = Item("item_amino_acid", 0);
        // At 0 owned the price is 15. An order of 10 is the geometric sum 15 × (1.15^10 − 1) /
        // 0.15, which is about 304.56.
        Assert.Equal(15, amino.cost.a, 6);
        Assert.Equal(15 * (Math.Pow(1.15, 10) - 1) / 0.15, amino.costOrder(10).a, 2);
        amino.owned = 3;
        // At 3 owned the unit price is 15 × 1.15^3 = 22.81, and an order of one costs exactly
        // that.
        Assert.Equal(22.81, amino.cost.a, 2);
        Assert.Equal(amino.cost.a, amino.costOrder(1).a, 9);
        Assert.Equal(0, amino.costOrder(0).a);

        // The largest order the bank pays: bank 1000 buys 14 more at owned 3, not 15.
        Calculator.instance.bank = new Cry(1000, 0);
        // At 3 owned, 14 units cost about 924 and 15 units about 1085, so a bank of 1000 stops at
        // 14.
        Assert.Equal(14, amino.MaxPlayerCanBuy());
        Assert.True(amino.costOrder(14).a <= 1000 && amino.costOrder(15).a > 1000);
        Assert.True(Calculator.instance.CanPlayerAffordItem(amino, 14));
        Assert.False(Calculator.instance.CanPlayerAffordItem(amino, 15));

        // An item priced in ideas is bought from the ideas bank.
        ItemInfo stoneTools = Item("tech_stone_tool", 0);
        // The bank still holds 1000 evolution and no ideas, so nothing can be bought here. The Cry
        // below with 15 in its second field is the ideas bank that pays.
        Assert.Equal(0, stoneTools.MaxPlayerCanBuy());
        Calculator.instance.bank = new Cry(0, 15);
        Assert.Equal(1, stoneTools.MaxPlayerCanBuy());
        Assert.True(Calculator.instance.CanPlayerAffordItem(stoneTools));
    }

    [Fact]
    public void AnItemStaysLockedUntilEachRequirementIsOwnedBeyondItsNeed()
    {
        ItemInfo volcano = ItemInfo.FindItem("item_volcano");
        Item("item_primordial_soup", 1);
        Item("item_amino_acid", 1);
        // One amino acid does not unlock the volcano. It needs two, with the soup owned as well,
        // and dropping the soup to 0 locks it again.
        Assert.True(volcano.locked);
        Item("item_amino_acid", 2);
        Assert.False(volcano.locked);
        Item("item_primordial_soup", 0);
        Assert.True(volcano.locked);
        Assert.False(ItemInfo.FindItem("item_sun").locked);
    }

    [Fact]
    public void ResearchEffectsRaiseIncomeAndTaps()
    {
        ItemInfo dna = Item("item_dna", 2);
        // Two DNA earn 0.5 a second together. Owning Protein doubles that to 1.0, so each further
        // DNA then adds 0.5.
        Assert.Equal(0.5, dna.incomeRate.a, 6);
        Item("item_protein", 1);
        Assert.Equal(1.0, dna.incomeRate.a, 6);
        Assert.Equal(0.5, dna.incomeIncreaseFromPurchase(1).a, 6);

        // Each CalTap call adds its value to the bank and counts a tap. Taps of 1, 6 and 9
        // evolution and one idea tap leave 16 evolution, 1 idea and 4 taps.
        Assert.Equal(1, GameController.CalTapEvolutionValue());
        Item("item_nucleotides", 1);
        Item("item_moon", 1);
        Assert.Equal(6, GameController.CalTapEvolutionValue());
        Item("item_brain_74", 1);
        Assert.Equal(9, GameController.CalTapEvolutionValue());
        Assert.Equal(1, GameController.CalTapIdeaValue());
        Assert.Equal(16, Calculator.instance.bank.a, 6);
        Assert.Equal(1, Calculator.instance.bank.b, 6);
        Assert.Equal(4, GameController.TapCount);
    }

    [Fact]
    public void PrestigeBonusSlowsInThreeBandsAndScalesIncome()
    {
        // The bands are read from the table: the first 500 points add 5, the next 1500 add 5.1 and
        // the next 199000 add 10. The last bonus multiplies income, so two DNA earn 0.5 × 21.1.
        double[] points = { 0, 500, 2000, 201000 };
        double[] bonus = { 1, 6, 11.1, 21.1 };
        for (int i = 0; i < points.Length; i++)
        {
            Calculator.prestige = points[i];
            Assert.Equal(bonus[i], Calculator.instance.CalPrestigeBonus(), 4);
        }
        Assert.Equal(0.5 * 21.1, Item("item_dna", 2).incomeRate.a, 3);
    }

    [Fact]
    public void NumbersReadWithScaleNamesAndCurrencyIcons()
    {
        // Whole numbers print without decimals, fractions with two places, and commas run up to
        // 999,999. Above that comes a scale name, or a short suffix when the second argument is
        // true.
        Assert.Equal("3", Calculator.MakeReadableNumber(3));
        Assert.Equal("3.50", Calculator.MakeReadableNumber(3.5));
        Assert.Equal("1,500", Calculator.MakeReadableNumber(1500.4));
        Assert.Equal("999,999", Calculator.MakeReadableNumber(999999));
        Assert.Equal("2.50 <size=80%>billion</size>", Calculator.MakeReadableNumber(2.5e9));
        Assert.Equal("2.50b", Calculator.MakeReadableNumber(2.5e9, true));
        Assert.Equal("1.00Dc", Calculator.MakeReadableNumber(1e33, true));
        // Each nonzero currency gets its sprite icon, and an empty Cry prints nothing. In the
        // flagged call the zero ideas are skipped and every value ends with a newline; carriage
        // returns are stripped before the comparison.
        Assert.Equal("<sprite=0>1,500<sprite=1>2", Calculator.MakeReadableCry(new Cry(1500, 2)));
        Assert.Equal("1.00m\n4\n", Calculator.MakeReadableCry(new Cry(1e6, 0, 4), false, true, false, true).Replace("\r", ""));
        Assert.Equal("", Calculator.MakeReadableCry(new Cry()));
    }

    [Fact]
    public void BurstPaysTheNextPowerOfTenOfAQuarterHoursIncome()
    {
        GameObject go = new GameObject("Row");
        go.SetActive(false);
        RowBuyCurrency row = go.AddComponent<RowBuyCurrency>();
        Action refresh = () => { };
        // The handler is removed in the finally block, so the static event keeps nothing from this
        // test.
        Calculator.OnUpdate += refresh;
        try
        {
            // Amino acids earn 0.05 each a second, 45 each in a quarter hour.
            double[] owned = { 0, 3, 100, 1000 };
            double[] payout = { 100, 1000, 1e4, 1e5 };
            for (int i = 0; i < owned.Length; i++)
            {
                Item("item_amino_acid", owned[i]);
                Calculator.CallOnUpdate();
                Assert.Equal(payout[i], row.CurrentPayOut(CurrencyType.EVO));
                Assert.Equal(100, row.CurrentPayOut(CurrencyType.IDEA));
            }
        }
        finally
        {
            Calculator.OnUpdate -= refresh;
        }
    }

    [Fact]
    public void EmptySpaceTapIsRefusedWhenHeldDraggedOrOfTypeNone()
    {
        TapEmptySpace space = new GameObject("Space").AddComponent<TapEmptySpace>();
        PointerEventData data = new PointerEventData(null);

        ((IPointerDownHandler)space).OnPointerDown(data);
        // Half a second passes between press and click, so the press counts as held and the click
        // is refused.
        PlayerLoop.Run(0.5f);
        ((IPointerClickHandler)space).OnPointerClick(data);

        ((IPointerDownHandler)space).OnPointerDown(data);
        // A nonzero drag delta between press and click refuses the click.
        data.delta = new Vector2(1, 0);
        space.OnDrag(data);
        ((IPointerClickHandler)space).OnPointerClick(data);

        space.type = TapEmptySpace.ClickerType.None;
        ((IPointerDownHandler)space).OnPointerDown(data);
        ((IPointerClickHandler)space).OnPointerClick(data);

        // A pointer marked as dragging is refused even with the Evolution type restored.
        data.dragging = true;
        space.type = TapEmptySpace.ClickerType.Evolution;
        ((IPointerDownHandler)space).OnPointerDown(data);
        ((IPointerClickHandler)space).OnPointerClick(data);

        Assert.Equal(0, GameController.TapCount);
    }

    [Fact]
    public void MarsGardenGivesAnItemsFirstModelOnlyOnceOwned()
    {
        GardenLandscape mars = new GameObject("Mars").AddComponent<GardenLandscape>();
        // The rover gives no model at 0 owned and gives one at 1.
        Assert.Null(mars.GetGoFromType(Item("m_rover", 0)));
        Assert.NotNull(mars.GetGoFromType(Item("m_rover", 1)));
    }

    [Fact]
    public void AButtonThatIsNotInteractableRaisesNothing()
    {
        UIButtonBase button = new GameObject("Btn", typeof(RectTransform)).AddComponent<UIButtonBase>();
        int raised = 0;
        button.onButtonDown += () => raised++;
        button.interactable = false;
        button.OnPointerClick(new PointerEventData(null));
        Assert.Equal(0, raised);
        button.interactable = true;
        button.OnPointerClick(new PointerEventData(null));
        Assert.Equal(1, raised);
    }

    [Fact]
    public void AnActiveMenuItemShowsTheActiveIconColourAndAnInactiveOneTheInactive()
    {
        GameObject go = new GameObject("Tab", typeof(RectTransform));
        UIButtonNew tab = go.AddComponent<UIButtonNew>();
        tab.icon = go.AddComponent<UnityEngine.UI.Image>();
        tab.SetActiveMenuItem(true);
        Assert.Equal(tab.activeIconColor, tab.icon.color);
        tab.SetActiveMenuItem(false);
        Assert.Equal(tab.inactiveIconColor, tab.icon.color);
    }
}
