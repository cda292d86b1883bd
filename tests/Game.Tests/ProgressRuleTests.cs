/*
 * Calls the game's classes directly in the test process instead of through the host. The
 * constructor points GAME_DATA_DIR at a new folder and loads the item definitions; Dispose resets
 * the static state the tests touch (bank, prestige, statTotal, save references, player loop,
 * items, achievements) and restores the variable, since xUnit makes a new instance for each test
 * but statics would otherwise carry over.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the progress jobs rest on, in process: prestige rank and cost, the offline rate and
/// what an ascension keeps.
/// </summary>
public class ProgressRuleTests : IDisposable
{
    /// <summary>
    /// Read before the constructor replaces it, so Dispose can put it back.
    /// </summary>
    readonly string dataDir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");

    public ProgressRuleTests()
    {
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", HostRun.NewDataDir());
        ItemDefs.InitDefs();
    }

    public void Dispose()
    {
        Calculator.instance.bank = new Cry();
        Calculator.prestige = 0;
        Calculator.statTotal = 0;
        GameController.saveSystem = null;
        SaveSystem.save = null;
        AssendReset.dontDeleteVars = null;
        PlayerLoop.Reset();
        ItemInfo.Clean();
        Achievement.Clean();
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", dataDir);
    }

    [Fact]
    public void AchievementsCompleteOnceWhenTheirItemPassesTheLevelAndNotAgainOnceOwned()
    {
        AchievementSystem.InitAchievementDefs();
        // ac_acid_1 is also an item whose owned count records that the achievement is done.
        Achievement tier = Achievement.findAchievement("ac_acid_1");
        Achievement life = Achievement.findAchievement("achievement_first_life");
        int fired = 0;
        double error = ItemInfo.FindItem(ItemDefs.ITEM_ERROR).owned;
        tier.OnAchievementComplete += () => fired++;
        life.OnAchievementComplete += () => fired += 10;

        ItemInfo.FindItem("item_amino_acid").owned = 25;
        ItemInfo.FindItem("ac_acid_1").owned = 1;
        // Already owned, so passing the level fires nothing.
        tier.status();
        Assert.Equal(0, fired);

        ItemInfo.FindItem("ac_acid_1").owned = 0;
        ItemInfo.FindItem("item_amino_acid").owned = 24;
        // 24 is below the level of 25, so it stays locked.
        tier.status();
        Assert.False(tier.isAchievementUnlocked());
        ItemInfo.FindItem("item_amino_acid").owned = 25;
        ItemInfo.FindItem("item_primordial_soup").owned = 1;
        // Three rounds, yet each fires once: 1 + 10 = 11.
        for (int i = 0; i < 3; i++)
        {
            tier.status();
            life.status();
        }
        Assert.Equal(11, fired);
        Assert.Equal(1, ItemInfo.FindItem("ac_acid_1").owned);
        Assert.True(life.isAchievementUnlocked());
        // Completing achievements leaves the error item's count as it was.
        Assert.Equal(error, ItemInfo.FindItem(ItemDefs.ITEM_ERROR).owned);
    }

    [Fact]
    public void PrestigeRankIsTheCubeRootOfAllResourcesAndTheRoundEarnsTheNewRanks()
    {
        Calculator calc = Calculator.instance;
        // Rank n costs ((n + 1) * 10000)^3 resources in total.
        Assert.Equal(new[] { 8e12, 2.7e13, 6.4e13 }, new[] { calc.costNextPrestige(1), calc.costNextPrestige(2), calc.costNextPrestige(3) });
        // The cube root over 10000, less one: 8.01e12 gives about 20016, rank 1; 1.2e14 gives
        // about 49324, rank 3.
        Assert.Equal(new[] { 0, 0, 1, 1, 2, 3 }, new[] { calc.rank(5e11), calc.rank(7.99e12), calc.rank(8.01e12), calc.rank(2.6e13), calc.rank(2.71e13), calc.rank(1.2e14) });

        Calculator.statTotal = 3e13;
        Assert.Equal(2, calc.HowMuchPrestige());
        // 6.4e13 is rank 3's cost.
        Assert.Equal(6.4e13 - 3e13, calc.HowMuchTillNext(), 0);
        // MetaBits of the round: the rank reached less the prestige already counted.
        Calculator.prestige = 1;
        // Rank 2 less prestige 1 is 1; at prestige 2 nothing is left.
        Assert.Equal(1, AscensionBank.prestiageEarnThisRound);
        Calculator.prestige = 2;
        Assert.Equal(0, AscensionBank.prestiageEarnThisRound);
    }

    [Fact]
    public void OfflineRateIsAFifthRaisedTenPercentByEachIdleUpgrade()
    {
        TimeManager time = new GameObject("Save").AddComponent<TimeManager>();
        Assert.Equal(0.2f, time.offlineProdRate, 5);
        ItemInfo.FindItem("item_amino_acid").owned = 10;
        ItemInfo.FindItem("a_speed_1").owned = 1;
        // A speed upgrade leaves the offline rate at 0.2.
        Assert.Equal(0.2f, time.offlineProdRate, 5);

        ItemInfo.FindItem("a_idle_1").owned = 1;
        ItemInfo.FindItem("a_idle_2").owned = 1;
        Assert.Equal(1.21f, time.ascensionIdleRateBoost, 5);
        // Two idle upgrades compound: 1.1 × 1.1 = 1.21, and 0.2 × 1.21 = 0.242.
        Assert.Equal(0.242f, time.offlineProdRate, 5);
    }

    [Fact]
    public void AscensionKeepsAscensionAchievementAndStatItemsAndPaysTheRoundsMetaBits()
    {
        GameController.saveSystem = new GameObject("Save").AddComponent<SaveSystem>();
        SaveSystem.save = new SaveFile();
        SaveSystem.Save();
        string[] types = { "a_speed_1", "ac_acid_1", "achievement_singularity", "achievement_first_money",
            "gs_open_mars", "stat_ascend", "item_shark", "item_amino_acid", "tech_stone_tool" };
        foreach (string type in types)
        {
            ItemInfo.FindItem(type).owned = 3;
        }
        Calculator.instance.bank = new Cry(100, 200, 7, 4);
        Calculator.statTotal = 6.5e13;
        Calculator.prestige = 1;

        AssendReset.BigReset();

        // What the reset saved: ascension, achievement and stat items (one more reboot) and the
        // shark; not the early achievements (no category), game states, life or tech.
        Dictionary<string, string> saved = SaveSystem.save.customVars;
        Assert.Equal(new[] { "3", "3", "3", "0", "0", "4", "3", "0", "0" }, Array.ConvertAll(types, t => saved[t]));
        // The first two bank values are cleared and the third kept; the fourth gains the round's
        // MetaBits, rank 3 of 6.5e13 less prestige 1, so 4 + 2 = 6.
        Assert.Equal(new[] { "0", "0", "7", "6", "3", "65000000000000" },
            new[] { saved["bank"], saved["bank_b"], saved["bank_c"], saved["bank_d"], saved["prestige"], saved["statTotal"] });
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "savedGames.gd")));
        // The reset empties the item list.
        Assert.Empty(ItemInfo.items);
    }
}
