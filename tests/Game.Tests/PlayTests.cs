/*
 * Plays the game through HostRun on a new data directory; every test goes through Play, which
 * always prepends the intro start and expands shorthand before a single host run. Play keeps only
 * the show segments, so shows[0] is the first snapshot a test asks for. Evolution reads the
 * evolution amount from a snapshot so tests can compare the bank across snapshots. FirstLife is a
 * shared opening that reaches the first earning item, and tests append their own commands to it.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// The play jobs through the host on a fresh data folder: tapping, idle income, the stores, the
/// tech tree, the gardens and the boosts.
/// </summary>
public class PlayTests
{
    /// <summary>
    /// Substituted for every "$" in Play commands.
    /// </summary>
    const string Dash = "Game/UI/Hud/Portrait/Slide/Dashboard/";

    /// <summary>
    /// Runs the intro, then the commands; "tap N PATH" clicks N times, "ok" closes the messages
    /// that are open, "$" stands for the dashboard's path. Returns the output of each `show`.
    /// </summary>
    static string[] Play(params string[] commands)
    {
        List<string> all = new List<string> { "click Game/Views/Intro/BtnStart", "wait 10" };
        foreach (string c in commands)
        {
            // Only "tap" uses the pieces; every other command passes on whole.
            string[] p = c.Split(' ');
            if (p[0] == "tap")
            {
                // "tap 40 X" becomes forty identical clicks.
                all.AddRange(Enumerable.Repeat("click " + p[2], int.Parse(p[1])));
            }
            else if (c == "ok")
            {
                // Three rounds, each closing the #1 clone before the first panel, one second
                // apart.
                for (int i = 0; i < 3; i++)
                {
                    all.AddRange(new[] { "wait 1", "click Game/UI/UIMessagePanel(Clone)#1/Panel/BtnExit", "click Game/UI/UIMessagePanel(Clone)/Panel/BtnExit" });
                }
                all.Add("wait 1");
            }
            else
            {
                // "$" may appear anywhere in the command.
                all.Add(c.Replace("$", Dash));
            }
        }
        string output = HostRun.Run(HostRun.NewDataDir(), all.ToArray());
        // The host echoes each command after "> " at a line start; keeping the pieces that start
        // with "show" drops other commands' text and anything before the first command.
        return output.Split("\n> ").Where(s => s.StartsWith("show")).ToArray();
    }

    static double Evolution(string show)
    {
        // The trailing space in the pattern ends the number; invariant parsing accepts commas as
        // thousands separators, so "100,000" reads as 100000.
        return double.Parse(Regex.Match(show, "bank: evolution ([0-9.,]+) ").Groups[1].Value, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Reaches the first life form: 40 taps, Planet Earth and Primordial Soup from the research
    /// tab, then the first Amino Acid from the life tab.
    /// </summary>
    static readonly string[] FirstLife = { "tap 40 Game/Views/Earth/Planet", "ok", "click $Research/Row(Clone)/BtnBuy", "ok",
        "click $Research/Row(Clone)/BtnBuy", "ok", "click $BtnLife", "click $Life/Row(Clone)/BtnBuy", "ok" };

    [Fact]
    public void TapsOnPlanetSpaceHudAndTreeRaiseTheBankWithPopups()
    {
        // Snapshots: 0 after one planet tap, 1 after four taps on different targets, 2 on the
        // tree, 3 after the auto tapper's boost.
        string[] shows = Play("click Game/Views/Earth/Planet", "ok", "show", "click Game/Views/Earth/Planet",
            "click Game/Views/Earth/Space", "click Game/UI/Hud/TapBar/TapEvo", "click Game/UI/Hud/TapBar/TapIdea", "show",
            "key T", "wait 1", "click Game/Views/Tree/Space", "show",
            "click Game/UI/Hud/AutoTap/BtnBoost", "wait 3", "show");
        Assert.Contains("bank: evolution 1 | ideas 0 |", shows[0]);
        // Planet, space and TapEvo add 1 evolution each (1 + 3 = 4), TapIdea adds one idea; four
        // popups of 1.
        Assert.Contains("bank: evolution 4 | ideas 1 |", shows[1]);
        Assert.Contains("Game/UI/Hud/Bank/Idea/Amount: 1", shows[1]);
        Assert.Equal(4, Regex.Matches(shows[1], "UIPopup\\(Clone\\)(#\\d)?/Text: 1").Count);
        Assert.Contains("view: TREE", shows[2]);
        // A tap on the tree's space adds an idea.
        Assert.Contains("bank: evolution 4 | ideas 2 |", shows[2]);
        // The auto tapper taps about three times a second while its boost runs.
        Assert.Contains("Game/UI/Hud/AutoTap/Timer: 27", shows[3]);
        // Nine taps in three seconds: 4 + 9 = 13.
        Assert.Contains("bank: evolution 13 | ideas 2 |", shows[3]);
    }

    [Fact]
    public void OwnedItemsEarnEveryStepAndTheBankShowsTheRate()
    {
        string[] shows = Play(FirstLife.Concat(new[] { "show", "wait 10", "show" }).ToArray());
        // One Amino Acid at 0.05 a second for 10 seconds earns 0.5.
        Assert.Equal(0.5, Evolution(shows[1]) - Evolution(shows[0]), 2);
        Assert.Contains("income/sec: evolution 0.05 |", shows[1]);
        Assert.Contains("Game/UI/Hud/Bank/Evo/PerSecond: 0.05 / sec", shows[1]);
    }

    [Fact]
    public void StoreRowsBuyFollowTheOrderButtonAndRefuseWhatTheBankCannotPay()
    {
        // Snapshots: 0 after 100 taps, 1 after Planet Earth, 2 on the life tab, 3 after three
        // Amino Acids, 4 after the 10X order and refused buy, 5 after two more order presses, 6
        // after one more buy.
        string[] shows = Play("tap 100 Game/Views/Earth/Planet", "ok", "show", "click $Research/Row(Clone)/BtnBuy", "ok", "show",
            "click $Research/Row(Clone)/BtnBuy", "ok", "click $BtnLife", "show", "click $Life/Row(Clone)/BtnBuy", "ok",
            "click $Life/Row(Clone)/BtnBuy", "click $Life/Row(Clone)/BtnBuy", "ok", "show",
            "click $Order/BtnOrder", "click $Life/Row(Clone)/BtnBuy", "wait 1", "show",
            "click $Order/BtnOrder", "click $Order/BtnOrder", "wait 1", "show", "click $Life/Row(Clone)/BtnBuy", "ok", "show");
        string row = Dash + "Life/Row(Clone)/";
        Assert.Contains(Dash + "Research/Row(Clone)/Name: Planet Earth", shows[0]);
        // Planet Earth at 8 leaves 92 of the 100 taps.
        Assert.Contains(Dash + "Research/Row(Clone)/BtnBuy/Cost: 8", shows[0]);
        // A research row hides once it is owned; the ones it unlocks show.
        Assert.DoesNotContain("Planet Earth", shows[1]);
        Assert.Contains(Dash + "Research/Row(Clone)/Name: Primordial Soup", shows[1]);
        Assert.Contains(Dash + "Research/Row(Clone)#1/Name: Moon", shows[1]);
        Assert.Contains(row + "Name: Amino Acid", shows[2]);
        Assert.Contains(row + "Owned: X0", shows[2]);
        Assert.Contains(row + "BtnBuy/Cost: 15", shows[2]);
        Assert.Contains(row + "Owned: X3", shows[3]);
        Assert.Contains(row + "IncomeRate: +0.15/sec", shows[3]);
        // The asserted costs fit a factor of 1.15 per owned: 15 × 1.15³ ≈ 22.81, and 15 × 1.15⁴ ≈
        // 26.24 below.
        Assert.Contains(row + "BtnBuy/Cost: 22.81", shows[3]);
        // Ten cost 463, more than the bank holds: the row shows the order and nothing is bought.
        Assert.Contains("Order/BtnOrder/Text: Buy 10X", shows[4]);
        Assert.Contains(row + "BtnBuy/Text: X10", shows[4]);
        Assert.Contains(row + "BtnBuy/Cost: 463", shows[4]);
        Assert.Contains(row + "Owned: X3", shows[4]);
        // Nothing was bought, so the bank still grows from income.
        Assert.True(Evolution(shows[4]) > Evolution(shows[3]));
        Assert.Contains("Order/BtnOrder/Text: Max", shows[5]);
        // With Max selected the row shows X1 here.
        Assert.Contains(row + "BtnBuy/Text: X1", shows[5]);
        Assert.Contains(row + "Owned: X4", shows[6]);
        Assert.Contains(row + "BtnBuy/Cost: 26.24", shows[6]);
        // The bank falls by one unit's price less the income earned meanwhile.
        Assert.InRange(Evolution(shows[5]) - Evolution(shows[6]), 15, 22.81);
    }

    [Fact]
    public void TreeTilesBuyShowWhatTheyUnlockAndNextUnlockMovesTheCamera()
    {
        string tree = "Game/Views/Tree/";
        // Snapshots: 0 on the tree, 1 after buying Planet Earth, 2 to 4 after each next unlock, 5
        // after more buys and the info button.
        string[] shows = Play("tap 30 Game/Views/Earth/Planet", "ok", "key T", "wait 1", "show",
            "click Game/Views/Tree/item_moon/Card/BtnBuy", "click Game/Views/Tree/item_earth/Card/BtnBuy", "ok", "show",
            "click Game/UI/Hud/BtnNextUnlock", "wait 1", "show", "click Game/UI/Hud/BtnNextUnlock", "wait 1", "show",
            "click Game/UI/Hud/BtnNextUnlock", "wait 1", "show",
            "click Game/Views/Tree/item_moon/Card/BtnBuy", "click Game/Views/Tree/item_primordial_soup/Card/BtnBuy", "ok",
            "click Game/Views/Tree/item_earth/Card/BtnInfo", "wait 1", "show");
        Assert.Contains(tree + "item_earth/Card/Owned: X0", shows[0]);
        // The moon card is not shown before Planet Earth is owned.
        Assert.DoesNotContain("item_moon", shows[0]);
        // 30 taps less Planet Earth's 8 leaves 22; its next cost is 8 × 1.15 = 9.20.
        Assert.Contains("bank: evolution 22 |", shows[1]);
        Assert.Contains(tree + "item_earth/Card/Owned: X1", shows[1]);
        Assert.Contains(tree + "item_earth/Card/BtnBuy/Cost: 9.20", shows[1]);
        // Cards of the tiles Planet Earth unlocked show, wherever the next unlock takes the camera.
        string moved = shows[2] + shows[3] + shows[4];
        Assert.Contains(tree + "item_primordial_soup/Card/BtnBuy/Cost: 13", moved);
        Assert.Contains(tree + "item_moon/Card/BtnBuy/Cost: 240", moved);
        // The first two next unlocks leave the camera in different places.
        Assert.NotEqual(Regex.Match(shows[2], "camera \\S+ \\S+").Value, Regex.Match(shows[3], "camera \\S+ \\S+").Value);
        // 22 less Primordial Soup's 13 is 9, short of the moon's 240, so the moon stays at X0.
        Assert.Contains("bank: evolution 9 |", shows[5]);
        Assert.Contains(tree + "item_primordial_soup/Card/Owned: X1", shows[5]);
        Assert.Contains(tree + "item_moon/Card/Owned: X0", shows[5]);
        Assert.Contains("UIDetailPanel(Clone)/Panel/Title: Planet Earth", shows[5]);
        Assert.Contains("UIDetailPanel(Clone)/Panel/Owned: 1 owned", shows[5]);
    }

    [Fact]
    public void GardensPlaceWhatIsBoughtAndThePlanetFollowsTheMilestones()
    {
        // Snapshots: 0 right after Primordial Soup, 1 in the micro garden, 2 on Earth, 3 in the
        // Mars garden, 4 after unlocking everything.
        string[] shows = Play("tap 40 Game/Views/Earth/Planet", "ok", "click $Research/Row(Clone)/BtnBuy", "ok",
            "click $Research/Row(Clone)/BtnBuy", "wait 1", "show", "ok", "click $BtnLife", "click $Life/Row(Clone)/BtnBuy", "ok",
            "click $Life/Row(Clone)/BtnBuy", "click Game/UI/Hud/Garden/BtnMicro", "wait 1", "show",
            "click Game/UI/Hud/Garden/BtnEarth", "wait 1", "show", "click Game/UI/Hud/Garden/BtnMars", "wait 1", "show",
            "click Game/UI/Debug/BtnShowHide", "click Game/UI/Debug/View/BtnUnlockAll", "ok", "wait 1", "show");
        Assert.Contains("Game/UI/Hud/Notifications/PopNote(Clone)/Text: New unlock!", shows[0]);
        Assert.Contains("Sight/View: planet materials/earth_hadean -, glow 1.00 0.45 0.10, Mars hidden", shows[0]);
        Assert.Contains("view: GARDEN_MICRO", shows[1]);
        Assert.Contains("Sight/View: models: item_amino_acid x1", shows[1]);
        // Two clicks but one owned: 40 - 8 - 13 - 15 leaves about 4, short of the second's 15 ×
        // 1.15 = 17.25.
        Assert.Contains(Dash + "Life/Row(Clone)/Owned: X1", shows[1]);
        Assert.Contains("view: EARTH", shows[2]);
        Assert.Contains("Sight/View: planet materials/earth textures/earth_600ma, glow 0.30 0.60 1.00, Mars hidden", shows[2]);
        Assert.Contains("view: GARDEN_MARS", shows[3]);
        Assert.Contains("Sight/View: models: none", shows[3]);
        // Unlocking everything places a rover in the Mars garden.
        Assert.Contains("Sight/View: models: model/mars/rover(Clone) x1", shows[4]);
    }

    [Fact]
    public void BoostsPayOutRechargeAndSendAnEmptyBankToTheGemShop()
    {
        string boost = Dash + "Boost/";
        // Snapshots: 0 after a time warp with no gems, 1 after the auto tap boost ran out, 2 at
        // the recharge offer, 3 after the free recharge, 4 after debug money and two boosts, 5
        // after a paid recharge.
        string[] shows = Play(FirstLife.Concat(new[] { "click $BtnBoost", "click $Boost/RowTimeWarp/BtnBuy", "wait 1", "show",
            "click Game/UI/CanvasBuyGems(Clone)/Panel/BtnExit", "click Game/UI/Hud/AutoTap/BtnBoost", "wait 31", "show",
            "click Game/UI/Hud/AutoTap/BtnRecharge", "wait 1", "click Game/UI/UIMessagePanel(Clone)/Panel/BtnConfirm", "wait 1", "show",
            "click Game/UI/CanvasBuyGems(Clone)/Panel/BtnExit", "click Game/UI/UIMessagePanel(Clone)/Panel/BtnConfirmSecond", "wait 1", "show",
            "click Game/UI/Debug/BtnShowHide", "click Game/UI/Debug/View/BtnMoney", "click Game/UI/Debug/BtnShowHide",
            "click $Boost/RowTimeWarp/BtnBuy", "click $Boost/RowBuyIdeas/BtnBuy", "wait 1", "show",
            "click Game/UI/Hud/AutoTap/BtnBoost", "wait 31", "click Game/UI/Hud/AutoTap/BtnRecharge", "wait 1",
            "click Game/UI/UIMessagePanel(Clone)/Panel/BtnConfirm", "wait 1", "show" }).ToArray());
        Assert.Contains(boost + "RowTimeWarp/Description: Collect at once what you would earn in 1 Hour", shows[0]);
        Assert.Contains(boost + "RowTimeWarp/BtnBuy/Price: 10", shows[0]);
        Assert.Contains(boost + "RowBuyCurrency/Description: Receive at once: 100", shows[0]);
        // With 0 gems the boost opens the gem shop instead of paying.
        Assert.Contains("Game/UI/CanvasBuyGems(Clone)/Panel/Title: Buy Gems", shows[0]);
        Assert.Contains("gems 0 |", shows[0]);
        // Ready, then 30 s active, then a ten-minute cooldown that the recharge offer can end.
        Assert.Contains("Game/UI/Hud/AutoTap/Timer: 9:5", shows[1]);
        Assert.Contains("Panel/BtnConfirmSecond/Text: Recharge / for free", shows[2]);
        Assert.Contains("Game/UI/CanvasBuyGems(Clone)", shows[2]);
        Assert.Contains("Game/UI/Hud/AutoTap/Timer: 9:5", shows[2]);
        // The free recharge ends the cooldown and closes the offer.
        Assert.DoesNotContain("AutoTap/Timer", shows[3]);
        Assert.DoesNotContain("UIMessagePanel", shows[3]);
        // One hour of 0.05 a second, and a burst of 100 ideas, for 10 and 4 gems.
        Assert.Contains("gems 86 |", shows[4]);
        // 0.05 a second for 3600 seconds is 180.
        Assert.Contains("UIPopup(Clone)/Text: 180 /", shows[4]);
        Assert.Matches("UIPopup\\(Clone\\)(#\\d+)?/Text: 100", shows[4]);
        // The paid recharge costs 2 gems: 86 - 84.
        Assert.Contains("gems 84 |", shows[5]);
        Assert.DoesNotContain("AutoTap/Timer", shows[5]);
    }
}
