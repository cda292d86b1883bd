using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// The progress jobs through the host, each on a data folder made for it: saving and loading,
/// offline earnings, achievements, deleting the save and ascension.
/// </summary>
public class ProgressTests
{
    const string Msg = "Game/UI/UIMessagePanel(Clone)/Panel/";

    /// <summary>
    /// A returning player's folder: a save with these values and every achievement done (unless
    /// the values say otherwise), and PlayerPrefs that left the game minutesAway ago.
    /// </summary>
    internal static string MakeDir(double minutesAway, params string[] values)
    {
        string dir = HostRun.NewDataDir();
        WriteSave(Path.Combine(dir, "savedGames.gd"), new SaveFile());
        EditSave(dir, "savedGames.gd", Achieved().Concat(values).ToArray());
        File.WriteAllText(Path.Combine(dir, "playerprefs.txt"), "i\tFirstRun\t1\n");
        SetAway(dir, minutesAway);
        return dir;
    }

    /// <summary>
    /// Every achievement done, as save values.
    /// </summary>
    static IEnumerable<string> Achieved()
    {
        AchievementSystem.InitAchievementDefs();
        string[] done = Achievement.achievements.Keys.Select(type => type + "=1").ToArray();
        Achievement.Clean();
        return done;
    }

    /// <summary>
    /// Sets PlayDate as TimeManager writes it, minutes ago.
    /// </summary>
    static void SetAway(string dir, double minutes)
    {
        string path = Path.Combine(dir, "playerprefs.txt");
        IEnumerable<string> lines = File.ReadAllLines(path).Where(l => !l.StartsWith("s\tPlayDate\t"));
        File.WriteAllLines(path, lines.Concat(new[] { "s\tPlayDate\t" + DateTime.Now.AddMinutes(-minutes).ToString("o") }));
    }

    static void WriteSave(string path, SaveFile save)
    {
        using (Stream s = File.Create(path))
        {
            new BinaryFormatter().Serialize(s, save);
        }
    }

    static Dictionary<string, string> ReadSave(string dir, string file = "savedGames.gd")
    {
        using (Stream s = File.OpenRead(Path.Combine(dir, file)))
        {
            return ((SaveFile)new BinaryFormatter().Deserialize(s)).customVars;
        }
    }

    static void EditSave(string dir, string file, params string[] values)
    {
        SaveFile save = new SaveFile();
        save.customVars = ReadSave(dir, file);
        foreach (string v in values)
        {
            save.customVars[v.Split('=')[0]] = v.Split('=')[1];
        }
        WriteSave(Path.Combine(dir, file), save);
    }

    /// <summary>
    /// What each show printed, in turn (index 1 is the first), up to the next command.
    /// </summary>
    static string[] Shows(string output)
    {
        return output.Split("> show").Select(s => s.Split("\n> ")[0]).ToArray();
    }

    /// <summary>
    /// The evolution part of the n-th printed bank (or income, when income is set), from the end.
    /// </summary>
    static double Evolution(string output, int fromEnd = 1, bool income = false)
    {
        MatchCollection m = Regex.Matches(output, (income ? "income/sec" : "bank") + @": evolution ([\d,.]+) ");
        return double.Parse(m[m.Count - fromEnd].Groups[1].Value.Replace(",", ""), CultureInfo.InvariantCulture);
    }

    [Fact]
    public void SavesAlternateSlotsAndLoadFallsBackThroughTheBackups()
    {
        // Saved in a culture that writes 92,5 for 92.5, and read back in another.
        string dir = MakeDir(0, "bank=100.5", "bank_c=7");
        string first = HostRun.Run(new[] { "LANG=de_DE.UTF-8" }, dir, "wait 1", "click Game/UI/Hud/Portrait/Slide/Dashboard/Research/Row(Clone)/BtnBuy",
            "wait 1", "show", "wait 95");
        Assert.Contains("File Current loaded", first);
        Assert.Contains("Research/Row(Clone)/Name: Primordial Soup", first);
        // The purchase saves at once, then autosaves at 30 s (second slot), 60 s (first slot) and
        // 90 s (deep backup).
        foreach (string slot in new[] { "savedGames.gd", "savedGames2.gd", "savedGamesDeepBackup.gd" })
        {
            Dictionary<string, string> save = ReadSave(dir, slot);
            Assert.Equal(new[] { "92.5", "7", "1" }, new[] { save["bank"], save["bank_c"], save["item_earth"] });
        }
        Assert.Contains("i\tksaveslot\t0", File.ReadAllText(Path.Combine(dir, "playerprefs.txt")));

        string restart = HostRun.Run(dir, "wait 1", "show");
        Assert.Contains("bank: evolution 92.50 | ideas 0 | gems 7 |", restart);
        Assert.DoesNotContain("Planet Earth", restart);

        // A damaged current slot loads the backup, both main slots the deep backup with its message,
        // and all three a new file.
        EditSave(dir, "savedGames2.gd", "bank=50");
        File.WriteAllText(Path.Combine(dir, "savedGames.gd"), "damaged");
        string fromBackup = HostRun.Run(dir, "wait 1", "show");
        Assert.Contains("ERROR:Could not deserialize file use backup\nFile Backup loaded", fromBackup);
        Assert.Contains("bank: evolution 50 | ideas 0 | gems 7 |", fromBackup);

        File.WriteAllText(Path.Combine(dir, "savedGames.gd"), "damaged");
        File.WriteAllText(Path.Combine(dir, "savedGames2.gd"), "damaged");
        string fromDeep = HostRun.Run(dir, "wait 1", "show");
        Assert.Contains("FAR Backup loaded", fromDeep);
        Assert.Contains("Panel/Message: Hello. Your save file got messed up.", fromDeep);
        Assert.Contains("bank: evolution 92.50 | ideas 0 | gems 7 |", fromDeep);

        foreach (string slot in new[] { "savedGames.gd", "savedGames2.gd", "savedGamesDeepBackup.gd" })
        {
            File.WriteAllText(Path.Combine(dir, slot), "damaged");
        }
        string fresh = HostRun.Run(dir, "wait 1", "show");
        Assert.Contains("New file created", fresh);
        Assert.Contains("bank: evolution 0 | ideas 0 | gems 0 |", fresh);
    }

    [Fact]
    public void OfflineEarningsAreOfferedAfterTwoMinutesAndCollectedOnceOrTwice()
    {
        string dir = MakeDir(1, "bank=1000", "bank_c=2", "item_earth=1", "item_primordial_soup=1", "item_amino_acid=10");
        // One minute away: the idle checks (every 2 s, the fifth one opens it without an ad) offer
        // nothing.
        Assert.DoesNotContain("Welcome back", HostRun.Run(new[] { "LANG=ko_KR.UTF-8" }, dir, "wait 12", "show"));
        // The date that a Korean session left reads the same in another culture.
        string otherCulture = HostRun.Run(dir, "wait 12", "show");
        Assert.DoesNotContain("Welcome back", otherCulture);
        Assert.DoesNotContain("Exception", otherCulture);

        string[] offer = { "wait 1", "show", "wait 10", "show" };
        SetAway(dir, 10);
        string collect = HostRun.Run(dir, offer.Concat(new[] { "click " + Msg + "BtnExit", "wait 0.5", "show" }).ToArray());
        Assert.Contains("Message: Welcome back! / You were away for 10 Mins.", collect);
        // 600 s at the offline rate (20%) of 0.51/s, about 61.
        string earnedText = Regex.Match(collect, @"You earned / ([\d.]+) ").Groups[1].Value;
        double earned = double.Parse(earnedText, CultureInfo.InvariantCulture);
        Assert.InRange(earned, 55, 65);
        Assert.Contains("UIPopup(Clone)/Text: Collect / " + earnedText, collect);
        Assert.InRange(Evolution(collect) - Evolution(collect, 2), earned - 1, earned + 1.5);

        // Double through the ad, then the premium double for 2 gems, then with no gems left the
        // purchase panel and nothing added.
        SetAway(dir, 10);
        string ad = HostRun.Run(dir, offer.Concat(new[] { "click " + Msg + "BtnConfirmSecond", "wait 0.5", "show" }).ToArray());
        Assert.Contains("Ads: showing a rewarded video", ad);
        Assert.InRange(Evolution(ad) - Evolution(ad, 2), 2 * earned - 2, 2 * earned + 2);

        SetAway(dir, 10);
        string premium = HostRun.Run(dir, offer.Concat(new[] { "click " + Msg + "BtnConfirm", "wait 0.5", "show" }).ToArray());
        Assert.Contains("Analytics: upgrade type=store_ad_double", premium);
        Assert.Contains("UIPopup(Clone)/Text: 2XCollect", premium);
        Assert.Contains("| gems 0 |", premium);
        Assert.InRange(Evolution(premium) - Evolution(premium, 2), 2 * earned - 2, 2 * earned + 2);

        SetAway(dir, 10);
        string unpaid = HostRun.Run(dir, offer.Concat(new[] { "click " + Msg + "BtnConfirm", "wait 0.5", "show" }).ToArray());
        Assert.Contains("CanvasBuyGems(Clone)/Panel/Title: Buy Gems", unpaid);
        Assert.DoesNotContain("2XCollect", unpaid);
        Assert.InRange(Evolution(unpaid) - Evolution(unpaid, 2), 0, 1);
    }

    /// <summary>
    /// The achievement panel's tile of an achievement: the grid holds one per ACHIEVEMENT item, in
    /// the items' order.
    /// </summary>
    static string Tile(string type)
    {
        ItemDefs.InitDefs();
        int index = ItemInfo.items.Values.Where(i => i.category == CategoryType.ACHIEVEMENT).Select(i => i.type).ToList().IndexOf(type);
        ItemInfo.Clean();
        return "click Game/UI/UIAchievement(Clone)/Panel/Grid/GridItem(Clone)#" + index;
    }

    [Fact]
    public void AchievementsCompleteOnceWithTheirMessageAndShowInThePanel()
    {
        string dir = MakeDir(0, "bank=1000", "item_earth=1", "item_amino_acid=25",
            "achievement_first_life=0", "achievement_soup=0", "ac_acid_1=0", "achievement_first_human=0");
        // 25 amino acids complete the first amino acid tier (no message); buying the Primordial
        // Soup (the second research row, after Protein) completes the first life, whose message
        // follows a second later.
        string output = HostRun.Run(dir, "wait 1", "click Game/UI/Hud/Portrait/Slide/Dashboard/Research/Row(Clone)#1/BtnBuy",
            "wait 0.5", "show", "wait 1", "show", "click " + Msg + "BtnExit", "wait 2", "show",
            "click Game/UI/Hud/Achievements/BtnAchievements", "wait 1",
            Tile("achievement_first_human"), "wait 1", "show", Tile("achievement_first_life"), "wait 1", "show",
            Tile("ac_acid_1"), "wait 1", "show");
        string[] shows = Shows(output);
        Assert.DoesNotContain("Panel/Message:", shows[1]);
        Assert.Contains("UIMessagePanel(Clone)/Panel/Message: Life has begun in the Primordial Soup.", shows[2]);
        Assert.DoesNotContain("Panel/Message:", shows[3]);
        // Nothing to show for the first human (not reached); the first life and the tier show their
        // texts, and the first look at each pays two minutes of income.
        Assert.DoesNotContain("ItemTitle", shows[4]);
        Assert.Contains("ItemTitle: Life first\n  Game/UI/UIAchievement(Clone)/Panel/ItemDescription: Life Created. Not so easy", shows[5]);
        Assert.Contains("UIPopup(Clone)", shows[5]);
        Assert.Contains("ItemTitle: Amino Acid I\n  Game/UI/UIAchievement(Clone)/Panel/ItemDescription: Own 25 Amino Acids", shows[6]);
        Assert.True(Evolution(shows[6]) > Evolution(shows[4]) + 100);
    }

    [Fact]
    public void SingularityOffersTheRebootAndTheRealityMachineTellsItsEndInThreeMessages()
    {
        ItemDefs.InitDefs();
        double refund = ItemInfo.FindItem("tech_singularity").baseCost.b;
        ItemInfo.Clean();
        string dir = MakeDir(0, "tech_singularity=1", "achievement_singularity=0");
        // No: the tech and the achievement stay reset, the refund stays in the bank.
        string no = HostRun.Run(dir, "wait 1", "show", "click " + Msg + "BtnExit", "wait 1", "show");
        Assert.Contains("Panel/Message: Reboot the Simulation? /  / Your progress in this simulation will be reset.", no);
        Dictionary<string, string> save = ReadSave(dir);
        Assert.Equal(new[] { "0", "0" }, new[] { save["tech_singularity"], save["achievement_singularity"] });
        Assert.InRange(double.Parse(save["bank_b"], CultureInfo.InvariantCulture), refund, refund * 1.01);
        Assert.DoesNotContain("Reboot the Simulation?", no.Substring(no.LastIndexOf("> show")));

        // Yes: the ending adds 2 MetaBits and keeps the achievement.
        EditSave(dir, "savedGames.gd", "tech_singularity=1");
        string yes = HostRun.Run(dir, "wait 1", "click " + Msg + "BtnConfirm", "wait 1", "show");
        Assert.Contains("| metabits 2 ", yes);
        save = ReadSave(dir);
        Assert.Equal(new[] { "0", "1", "2" }, new[] { save["tech_singularity"], save["achievement_singularity"], save["bank_d"] });
        Assert.InRange(double.Parse(save["bank_b"], CultureInfo.InvariantCulture), 2 * refund, 2 * refund * 1.01);

        // The Reality Engine's achievement: three messages, each after the last is dismissed.
        EditSave(dir, "savedGames.gd", "a_ascension=1", "achievement_reality_machine=0");
        string chain = HostRun.Run(dir, "wait 1.5", "show", "wait 1", "show", "click " + Msg + "BtnExit", "wait 1", "show",
            "click " + Msg + "BtnExit", "wait 1", "show", "click " + Msg + "BtnExit", "wait 1", "show");
        string[] shows = Shows(chain);
        Assert.DoesNotContain("Panel/Message", shows[1]);
        Assert.Contains("Message: The simulation has reached the Singularity.\n  Game/UI/UIMessagePanel(Clone)/Panel/BtnExit/Text: uh...", shows[2]);
        Assert.Contains("Message: The simulation could not handle all the calculations and crashed.\n  Game/UI/UIMessagePanel(Clone)/Panel/BtnExit/Text: continue...", shows[3]);
        Assert.Contains("Message: Reboot the simulation to go beyond the Singularity.\n  Game/UI/UIMessagePanel(Clone)/Panel/BtnExit/Text: OK", shows[4]);
        Assert.DoesNotContain("Panel/Message", shows[5]);
    }

    [Fact]
    public void DeleteSaveAsksThreeTimesThenStartsANewGameKeepingTheGems()
    {
        string dir = MakeDir(0, "bank=5000", "bank_c=7", "item_earth=1");
        string open = "click Game/UI/CanvasPause(Clone)/Panel/BtnDeleteSave";
        string output = HostRun.Run(dir, "wait 1", "click Game/UI/Hud/BtnOptions", "wait 1",
            // No at the first, the second and the third question (there the buttons swap sides).
            open, "wait 1", "click " + Msg + "BtnExit", "wait 1",
            open, "wait 1", "click " + Msg + "BtnConfirm", "wait 1", "show", "click " + Msg + "BtnExit", "wait 1",
            open, "wait 1", "click " + Msg + "BtnConfirm", "wait 1", "click " + Msg + "BtnConfirm", "wait 1.5", "show",
            "click " + Msg + "BtnConfirm", "wait 1", "show",
            // Yes, Delete Save, Delete Save.
            open, "wait 1", "click " + Msg + "BtnConfirm", "wait 1", "click " + Msg + "BtnConfirm", "wait 1.5",
            "click " + Msg + "BtnExit", "wait 4", "show");
        string[] shows = Shows(output);
        Assert.Contains("Message: Are you sure? / This cannot be undone.", shows[1]);
        Assert.Contains("Message: Delete Save? / This cannot be undone.", shows[2]);
        Assert.Contains("Panel/BtnExit/Text: Delete Save\n  Game/UI/UIMessagePanel(Clone)/Panel/BtnConfirm/Text: No", shows[2]);
        Assert.DoesNotContain("UIMessagePanel", shows[3]);
        Assert.Contains("bank: evolution 5,000 | ideas 0 | gems 7 |", shows[3]);
        Assert.Single(Regex.Matches(output, "SAVE DELETED, GOOD BYE"));

        // The DeleteSave scene reloads Main: a new game on the intro, the gems kept.
        Assert.Contains("view: INTRO\nbank: evolution 0 | ideas 0 | gems 7 |", shows[4]);
        Assert.Contains("Game/Views/Intro/BtnStart", shows[4]);
        Dictionary<string, string> save = ReadSave(dir);
        Assert.Equal(new[] { "0", "7", "0" }, new[] { save["bank"], save["bank_c"], save["item_earth"] });
        Assert.DoesNotContain("PlayDate", File.ReadAllText(Path.Combine(dir, "playerprefs.txt")));
    }

    [Fact]
    public void AscensionCollectsTheRoundsMetaBitsAndTheirBonusRaisesIncome()
    {
        string[] life = { "item_earth=1", "item_primordial_soup=1", "item_amino_acid=10" };
        // 6.4e13 resources reach prestige rank 3.
        string dir = MakeDir(0, life.Concat(new[] { "bank=1000000", "bank_c=5", "statTotal=64000000000100",
            "stat_ascend=1", "achievement_reality_machine=0" }).ToArray());
        string output = HostRun.Run(dir, "wait 1", "show", "click Game/UI/Hud/Bank", "wait 1", "show",
            "click Game/UI/Ascension/BtnReboot", "wait 1", "show", "click " + Msg + "BtnExit", "wait 1", "show",
            "click Game/UI/Ascension/BtnReboot", "wait 1", "click " + Msg + "BtnConfirm", "wait 4", "show",
            "click Game/UI/Ascension/BtnContinue", "wait 1", "show");
        string[] shows = Shows(output);
        double income = Evolution(shows[1], 1, true);
        Assert.Contains("view: ASCENSION", shows[2]);
        Assert.Contains("Ascension/Stats/w_stat_metabits_collected/Value: 3\n", shows[2]);
        Assert.Contains("Ascension/Stats/w_stat_reboots/Value: 1\n", shows[2]);
        Assert.Contains("Message: Reboot Simulation / Collect3 MetaBits.", shows[3]);
        // No keeps the round.
        Assert.DoesNotContain("UIMessagePanel", shows[4]);
        Assert.Contains("bank: evolution 1.00m | ideas 0 | gems 5 | metabits 0 ", shows[4]);

        // Yes: the Ascension scene, then Main again on the ascension view with the round's MetaBits.
        Assert.Contains("view: ASCENSION\nbank: evolution 0 | ideas 0 | gems 5 | metabits 3 ", shows[5]);
        Assert.Contains("Ascension/Stats/w_stat_metabits_collected/Value: 0\n", shows[5]);
        Assert.Contains("Ascension/Stats/w_stat_reboots/Value: 2\n", shows[5]);
        Assert.Contains("Ascension/Stats/w_stat_multiplier_upgrades/Value: x1.03\n", shows[5]);
        Assert.Contains("view: EARTH", shows[6]);
        Assert.Contains("Research/Row(Clone)/Name: Planet Earth", shows[6]);
        Dictionary<string, string> save = ReadSave(dir);
        Assert.Equal(new[] { "3", "3", "0" }, new[] { save["prestige"], save["bank_d"], save["item_amino_acid"] });

        // The same life earns 3% more with the prestige bonus.
        EditSave(dir, "savedGames.gd", Achieved().Concat(life).ToArray());
        double raised = Evolution(HostRun.Run(dir, "wait 2", "show"), 1, true);
        Assert.InRange(raised, income * 1.02, income * 1.05);
    }
}
