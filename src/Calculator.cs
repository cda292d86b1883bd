/*
 * Keeps the player's Cry balance and grows it every physics step from a cached per-second income,
 * the sum of incomeRate over all entries in ItemInfo.items. The cache is rebuilt only when
 * hasSystemChanged is set: at start, half a second after Setup, after each BuyItem and on
 * CallOnUpdate. Increases go through the bank setter, which adds gains to statTotal, and rank,
 * HowMuchPrestige and HowMuchTillNext derive prestige levels from that total. Setup creates
 * achievementSystem, which FixedUpdate calls each step. Static helpers turn Cry values and large
 * numbers into display text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class Calculator : PerfectSingleton<Calculator>
{
    public static Action<ItemInfo> OnNeedRefresh;
    public static Action OnUpdate;

    /// <summary>
    /// Current balance. Read and write it through bank so gains reach statTotal; BuyPrice is the
    /// one place that writes it directly.
    /// </summary>
    private Cry _bank;
    public AchievementSystem achievementSystem;
    private float timeDelta;
    public float ascensionBoostValue;
    private static Dictionary<string, int> ne;
    /// <summary>
    /// Income for one second, valid while hasSystemChanged is false.
    /// </summary>
    private Cry _incomePreSecond = default(Cry);

    private static int _purchaseOrder = 1;
    private static double _prestige = 0;
    private static double _prestigeCurGame = 0;
    private static double _statTotal = 0;
    public static Cry curEarnValuePerSec = default(Cry);
    private static Cry EarnValuePerSec = default(Cry);
    /// <summary>
    /// Starts true so the first CalculateAddedIncome fills the rate cache.
    /// </summary>
    private static bool hasSystemChanged = true;
    private static StringBuilder sb = new StringBuilder();

    /// <summary>
    /// Parallel with numberNames and numberShortNames by index and ordered largest first, so
    /// MakeReadableNumber takes the first scale the value reaches.
    /// </summary>
    static readonly double[] numberScales = { 1e33, 1e30, 1e27, 1e24, 1e21, 1e18, 1e15, 1e12, 1e9, 1e6 };
    static readonly string[] numberNames = { "Decillion", "Nonillion", "Octillion", "septillion", "sextillion", "Quin", "quad", "trillion", "billion", "million" };
    static readonly string[] numberShortNames = { "Dc", "No", "Oc", "Sp", "Sx", "Qi", "Qa", "t", "b", "m" };

    public override void Start()
    {
        base.Start();
    }

    public void Setup()
    {
        achievementSystem = new AchievementSystem();
        achievementSystem.setup();
        // Half a second later the income cache is marked stale again, so the rate is rebuilt from
        // item state as it is then.
        LeanTween.delayedCall(0.5f, () => SetRateCache());
    }

    private void SetRateCache()
    {
        hasSystemChanged = true;
    }

    private void FixedUpdate()
    {
        // Inside FixedUpdate Unity reports Time.deltaTime as the fixed step, so income and
        // timeDelta advance by the same amount.
        Cry added = CalculateAddedIncome(Time.deltaTime);
        // Assigning through bank rather than _bank lets the setter add the gain to statTotal.
        bank += added;
        timeDelta += Time.fixedDeltaTime;
        EarnValuePerSec += added;
        // Publishes the total earned over a window just over one second. timeDelta is reset to
        // zero rather than reduced by one, so the leftover part of a step is dropped instead of
        // carried into the next window.
        if (timeDelta > 1)
        {
            curEarnValuePerSec = EarnValuePerSec;
            EarnValuePerSec.a = 0;
            EarnValuePerSec.b = 0;
            EarnValuePerSec.c = 0;
            EarnValuePerSec.d = 0;
            timeDelta = 0;
        }
        // Recomputed every step, rescanning all items and overwriting Constants.PRODUCTION_RATE.
        CalculateBoost();
        achievementSystem.Status();
    }

    public void RefreshCalculatorSystemReadOnly()
    {
        IncomeOverTime(1);
    }

    private bool RateCacheNeedUpdate()
    {
        return hasSystemChanged;
    }

    /// <summary>
    /// Returns the cached one-second income scaled by time, refreshing the cache first if anything
    /// marked it stale. For example, a rate of 10 with time 0.02 gives 0.2.
    /// </summary>
    public Cry CalculateAddedIncome(double time)
    {
        if (RateCacheNeedUpdate())
        {
            _incomePreSecond = IncomeOverTime(1);
            hasSystemChanged = false;
        }
        return _incomePreSecond * time;
    }

    /// <summary>
    /// Sums incomeRate times time over every entry in ItemInfo.items. An empty dictionary gives a
    /// new, default Cry.
    /// </summary>
    private Cry IncomeOverTime(double time)
    {
        Cry income = new Cry();
        foreach (KeyValuePair<string, ItemInfo> pair in ItemInfo.items)
        {
            income += pair.Value.incomeRate * time;
        }
        return income;
    }

    /// <summary>
    /// Adds the tap income rate from GameController to the last published passive per-second
    /// figure, so the passive part lags by up to one window.
    /// </summary>
    public Cry IncomePerSecond()
    {
        Cry income = curEarnValuePerSec;
        income += GameController.curTapValuePerSec;
        return income;
    }

    /// <summary>
    /// Orders of more than one use costOrder; a single unit uses the plain cost.
    /// </summary>
    public bool CanPlayerAffordItem(ItemInfo item, int buy = 1)
    {
        if (buy > 1)
            return item.costOrder(buy) <= _bank;
        return item.cost <= _bank;
    }

    public bool CanPlayerAffordPrice(Cry cost)
    {
        return cost <= _bank;
    }

    /// <summary>
    /// Spends only if affordable, and writes _bank directly, so the bank setter's statTotal
    /// accounting is not run.
    /// </summary>
    public bool BuyPrice(Cry cost)
    {
        if (!CanPlayerAffordPrice(cost)) return false;
        _bank -= cost;
        return true;
    }

    /// <summary>
    /// Upgrades are always purchasable, research only while none is owned, and every other category
    /// never.
    /// </summary>
    public bool IsItemForSale(ItemInfo item)
    {
        if (item.category == CategoryType.UPGRADE) return true;
        if (item.category == CategoryType.RESEARCH) return item.owned < 1;
        return false;
    }

    /// <summary>
    /// Maps an item type to the id of its paired stat item. Types not listed return null without a
    /// lookup.
    /// </summary>
    public static ItemInfo GetFactoryStat(ItemInfo item)
    {
        string statId;
        switch (item.type)
        {
            case "item_amino_acid": statId = "stat_amino"; break;
            case "item_dna": statId = "stat_dna"; break;
            case "item_prokaryotic_cell": statId = "stat_prokaryotic"; break;
            case "item_eukayoitc_cell": statId = "stat_eukaryotic"; break;
            case "item_sponge": statId = "stat_sponge"; break;
            case "item_jelly_fish": statId = "stat_jellyfish"; break;
            case "item_flat_worm": statId = "stat_flatworm"; break;
            case "item_fish": statId = "stat_fish"; break;
            case "item_lizard": statId = "stat_reptile"; break;
            case "item_mammal": statId = "stat_mammal"; break;
            case "item_monkey": statId = "stat_ape"; break;
            case "item_humen": statId = "stat_human"; break;
            case "i_cyborg": statId = "stat_cyborg"; break;
            case "i_extraterrest_human": statId = "stat_colonist"; break;
            case "i_super_human": statId = "stat_superhuman"; break;
            case "tech_survival": statId = "stat_stone"; break;
            case "tech_production": statId = "stat_neo"; break;
            case "tech_culture": statId = "stat_bronze"; break;
            case "tech_warfare": statId = "stat_iron"; break;
            case "tech_economy": statId = "stat_middle"; break;
            case "tech_empire": statId = "stat_discovery"; break;
            case "tech_scientific_rev": statId = "stat_sci_rev"; break;
            case "tech_mass_production": statId = "stat_industrial"; break;
            case "tech_mass_media": statId = "stat_atomic"; break;
            case "tech_information_technoligy": statId = "stat_info"; break;
            case "tech_emergent_technoligy": statId = "stat_emergent"; break;
            case "tech_singularity": statId = "stat_sing"; break;
            case "t_android": statId = "stat_android"; break;
            case "i_sentient_android": statId = "stat_sentient_android"; break;
            case "m_rover": statId = "stat_rover"; break;
            case "m_human_expedition": statId = "stat_expedition"; break;
            case "m_settlement": statId = "stat_settlement"; break;
            case "m_martian_factory": statId = "stat_factory"; break;
            case "m_first_city": statId = "stat_city"; break;
            default: statId = null; break;
        }
        return statId == null ? null : ItemInfo.FindItem(statId);
    }

    /// <summary>
    /// Raises the stat's owned count to the item's, but only once the stat has any owned. For
    /// example, stat 3 and item 5 gives 5, while a stat at 0 stays 0.
    /// </summary>
    public void IncrementFactory(ItemInfo item, int buy)
    {
        ItemInfo stat = GetFactoryStat(item);
        if (stat == null) return;
        if (stat.owned > 0 && item.owned > stat.owned)
        {
            stat.owned = item.owned;
        }
    }

    public bool BuyItem(ItemInfo item, int buy = 1, bool increment = true, bool cutTo = false)
    {
        // Affordability is checked before anything changes, so a false return leaves bank and
        // counts untouched.
        if (!CanPlayerAffordItem(item, buy)) return false;

        // The full order price is taken even when increment is false, which only skips changing
        // owned.
        bank -= item.costOrder(buy);
        if (increment)
        {
            item.owned += buy;
            if (item.category == CategoryType.UPGRADE || item.category == CategoryType.UPGRADE_TECH)
            {
                IncrementFactory(item, buy);
            }
        }

        // TREE and ASCENSION views are opened only when cutTo asks for it. Any other view with a
        // spawner is told about the purchase.
        GameViewID viewId = ItemDefs.GetItemView(item);
        GameView view = GameController.instance.GetView(viewId);
        if (view.viewID == GameViewID.TREE || view.viewID == GameViewID.ASCENSION)
        {
            if (cutTo) GameController.instance.LoadView(viewId, item);
        }
        else if (view.Spawner)
        {
            view.Spawner.OnItemBought(item, cutTo);
        }

        // Marks the income cache stale so the new owned count reaches the next
        // CalculateAddedIncome.
        hasSystemChanged = true;
        if (OnNeedRefresh != null) OnNeedRefresh(item);
        AudioController.getSingleton().PlaySFX(SoundClipId.SFX_UPGRADE, 0.7f, 1f, 0f);
        // Each successful purchase is saved immediately, after OnNeedRefresh listeners have run.
        GameController.saveSystem.SaveGame();
        Analytics.getSingleton().LogUpgrade(item.type.ToString());
        return true;
    }

    /// <summary>
    /// Level is the cube root of total divided by 10000, minus one, truncated toward zero. For
    /// example, 8e12 gives 20000/10000 - 1 = 1, any positive total below 1e12 gives 0, and exactly
    /// 0 gives -1.
    /// </summary>
    public int rank(double total)
    {
        double level = Math.Pow(total, 1.0 / 3.0) / 10000 - 1;
        return (int)level;
    }

    /// <summary>
    /// The total at which rank first equals lvl. For example, lvl 1 gives 20000 cubed, 8e12.
    /// </summary>
    public double costNextPrestige(int lvl)
    {
        return Math.Pow((lvl + 1d) * 10000, 3);
    }

    public int HowMuchPrestige()
    {
        return rank(statTotal);
    }

    /// <summary>
    /// Uses level + 1. With statTotal 8e12 (rank 1) it returns 2.7e13 - 8e12 = 1.9e13, the distance
    /// to rank 2.
    /// </summary>
    public double HowMuchTillNext(int curlvl = -1)
    {
        int level = rank(statTotal);
        double nextCost = costNextPrestige(level + 1);
        return nextCost - statTotal;
    }

    /// <summary>
    /// The setter counts gains into statTotal. When the change has a positive a component, both its
    /// a and b are added. c and d are never counted, and a gain only in b adds nothing.
    /// </summary>
    public Cry bank
    {
        get { return _bank; }
        set
        {
            Cry gained = value - _bank;
            if (gained.a > 0)
            {
                statTotal += gained.a;
                statTotal += gained.b;
            }
            _bank = value;
        }
    }

    /// <summary>
    /// Piecewise linear in prestige: PRESTIGE_SPEED (about 0.01) per point up to 1000, a hundredth
    /// of that up to 101000, and a ten-thousandth beyond. The second 1000 * PRESTIGE_SPEED term
    /// equals what the middle tier reaches at its cap, so the curve has no jump. For example, 500
    /// gives about 6, 2000 about 11.1 and 201000 about 21.1.
    /// </summary>
    public double CalPrestigeBonus()
    {
        double bonus = 1;
        double current = prestige;
        if (current > 1000)
        {
            double over = current - 1000;
            bonus += 1000d * Constants.PRESTIGE_SPEED;
            if (over > 100000)
            {
                double farOver = over - 100000;
                bonus += 1000d * Constants.PRESTIGE_SPEED;
                bonus += farOver * Constants.PRESTIGE_SPEED / 10000;
            }
            else
            {
                bonus += over * Constants.PRESTIGE_SPEED / 100;
            }
        }
        else
        {
            bonus += prestige * Constants.PRESTIGE_SPEED;
        }
        return bonus;
    }

    public static double prestige
    {
        get { return _prestige; }
        set { _prestige = value; }
    }

    public static double prestigeCurGame
    {
        get { return _prestigeCurGame; }
        set { _prestigeCurGame = value; }
    }

    public static double statTotal
    {
        get { return _statTotal; }
        set { _statTotal = value; }
    }

    /// <summary>
    /// Skips zero or negative parts, so they leave no icon or text. Writes into the shared static
    /// sb.
    /// </summary>
    static void AppendReadablePart(double value, string icon, bool showIcons, bool compact, bool linebreaks)
    {
        if (value <= 0) return;
        if (showIcons) sb.Append(icon);
        sb.Append(MakeReadableNumber(value, compact));
        if (linebreaks) sb.AppendLine();
    }

    /// <summary>
    /// Clears the shared builder, then appends a, b, c and d in that order, each with its sprite
    /// tag. A Cry with no positive part yields an empty string.
    /// </summary>
    public static string MakeReadableCry(Cry cry, bool showIcons = true, bool compact = false, bool showZero = false, bool linebreaks = false)
    {
        sb.Length = 0;
        AppendReadablePart(cry.a, "<sprite=0>", showIcons, compact, linebreaks);
        AppendReadablePart(cry.b, "<sprite=1>", showIcons, compact, linebreaks);
        AppendReadablePart(cry.c, "<sprite=4>", showIcons, compact, linebreaks);
        AppendReadablePart(cry.d, "<sprite=3>", showIcons, compact, linebreaks);
        return sb.ToString();
    }

    /// <summary>
    /// Uses the first scale num reaches, giving two decimals plus its name. For example, 2.5e9
    /// gives 2.50 with the billion name, or 2.50b when compact.
    /// </summary>
    public static string MakeReadableNumber(double num, bool compact = false)
    {
        for (int i = 0; i < numberScales.Length; i++)
        {
            if (num >= numberScales[i])
            {
                string text = (num / numberScales[i]).ToString("N2");
                if (compact) return text + numberShortNames[i];
                return text + " <size=80%>" + numberNames[i] + "</size>";
            }
        }

        // Below a million, whole numbers and anything from 100 up are shown without decimals, and
        // the rest with two. For example, 42 gives 42, 150.7 gives 151 and 3.5 gives 3.50.
        if (num >= 100 || num % 2 == 0 || num % 2 == 1) return num.ToString("N0");
        return num.ToString("N2");
    }

    /// <summary>
    /// Setting the value notifies OnUpdate listeners even if it is unchanged.
    /// </summary>
    public static int purchaseOrder
    {
        get { return _purchaseOrder; }
        set
        {
            _purchaseOrder = value;
            if (OnUpdate != null) OnUpdate();
        }
    }

    /// <summary>
    /// Unlike the purchaseOrder setter, this also marks the income cache stale.
    /// </summary>
    public static void CallOnUpdate()
    {
        if (OnUpdate != null)
        {
            OnUpdate();
        }
        hasSystemChanged = true;
    }

    /// <summary>
    /// Multiplies 1 + production for every effect_game_speed production effect on purchased items,
    /// then scales the base production rate by the product. For example, effects of 0.5 and 0.2
    /// give 1.8, and with BASE_PRODUCTION 0.5 and BOOST_PRODUCTION at 0 the rate becomes 0.9.
    /// </summary>
    public void CalculateBoost()
    {
        ascensionBoostValue = 1;
        foreach (KeyValuePair<string, ItemInfo> pair in ItemInfo.items)
        {
            if (!pair.Value.purchased) continue;
            Effect[] effects = pair.Value.effects;
            if (effects == null) continue;
            foreach (Effect effect in effects)
            {
                EffectProduction production = effect as EffectProduction;
                if (production != null && production.id == "effect_game_speed")
                {
                    ascensionBoostValue = ascensionBoostValue * (1f + production.production);
                }
            }
        }
        Constants.PRODUCTION_RATE = (Constants.BASE_PRODUCTION + Constants.BOOST_PRODUCTION) * ascensionBoostValue;
    }
}
