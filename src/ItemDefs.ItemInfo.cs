/*
 * Defines the game's item catalog. Each ItemInfo registers itself by its type string in a shared
 * static dictionary when it is constructed, and all other lookups go through FindItem on that
 * dictionary. Cost grows geometrically with the owned count, with a factor of 1.15 per unit.
 * Income multiplies the base rate by boosts from production effects on other purchased items.
 * Amounts are Cry values, which hold four independent components. Reading incomeRate refreshes the
 * cached multiplier and rate that incomeIncreaseFromPurchase and GetEffectText rely on, while
 * ItemDefs maps item types to game views and model paths.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public partial class ItemDefs : MonoBehaviour
{
    /// <summary>
    /// Research categories return TREE before the type lookup runs, so a research item listed in
    /// viewMap still gets TREE. Any other type missing from viewMap falls back to EARTH.
    /// </summary>
    public static GameViewID GetItemView(ItemInfo item)
    {
        if(item.category == CategoryType.RESEARCH || item.category == CategoryType.RESEARCH_TECH)
        {
            return GameViewID.TREE;
        }
        
        if (viewMap.ContainsKey(item.type))
        {
            return viewMap[item.type];
        }
        return GameViewID.EARTH;
    }

    /// <summary>
    /// A type with no registered model resolves to the placeholder model path, so callers always
    /// get a usable path string.
    /// </summary>
    public static String GetModelURL(String type)
    {
        if (modelURLs.ContainsKey(type))
        {
            return modelURLs[type];
        }
        return "model/node_temp";
    }

	/// <summary>
	/// Each constant sets a single component: the first group sets component a and the rest set
	/// component b. The other components stay zero.
	/// </summary>
	private static Cry BASECOST_12 = new Cry(1.767382873453e+12, 0, 0, 0);
	private static Cry BASECOST_S13 = new Cry(4.418457183633125e+15, 0, 0, 0);
	private static Cry BASECOST_S14 = new Cry(1.3209347229459e+17, 0, 0, 0);
	private static Cry BASECOST_S15 = new Cry(1.3209347229459e+19, 0, 0, 0);
	private static Cry BASECOST_S16 = new Cry(1.3209347229459e+21, 0, 0, 0);
    private static Cry BASECOST_13 = new Cry(0, 45.999999046325684, 0, 0);
    private static Cry BASECOST_15 = new Cry(0, 459.99999046325684, 0, 0);
    private static Cry BASECOST_16 = new Cry(0, 1379.9999713897705, 0, 0);
    private static Cry BASECOST_17 = new Cry(0, 6899.9998569488525, 0, 0);
    private static Cry BASECOST_19 = new Cry(0, 22999.99952316284, 0, 0);
    private static Cry BASECOST_20 = new Cry(0, 137999.99713897705, 0, 0);
    private static Cry BASECOST_21 = new Cry(0, 574999.988079071, 0, 0);
    private static Cry BASECOST_22 = new Cry(0, 3.833331720527172e+06, 0, 0);
    private static Cry BASECOST_23 = new Cry(0, 2.8395060881312156e+08, 0, 0);
    private static Cry BASECOST_24 = new Cry(0, 9.199999806965137e+09, 0, 0);
    private static Cry BASECOST_25 = new Cry(0, 1.724999964237213e+11, 0, 0);
    private static Cry BASECOST_26 = new Cry(0, 2.454980558045118e+12, 0, 0);
    
    private static Cry BASECOST_27 = new Cry(0, 1.016245131166773e+16, 0, 0);
    private static Cry BASECOST_28 = new Cry(0, 1.3209347229459e+17, 0, 0);
    private static Cry BASECOST_29 = new Cry(0, 1.3209347229459e+19, 0, 0);
    private static Cry BASECOST_30 = new Cry(0, 1.3209347229459e+20, 0, 0);
    private static Cry BASECOST_31 = new Cry(0, 1.3209347229459e+23, 0, 0);
    private static Cry BASECOST_32 = new Cry(0, 1.3209347229459e+30, 0, 0);
    private static Cry BASECOST_33 = new Cry(0, 1.3209347229459e+33, 0, 0);
    private static Cry BASECOST_34 = new Cry(0, 1.3209347229459e+36, 0, 0);
    private static Cry BASECOST_35 = new Cry(0, 1.3209347229459e+39, 0, 0);

    private static Cry CRY = new Cry(0, 0, 0, 0);


    //見た目の変更が必要になるアップグレードです
    private static readonly Dictionary<string,GameViewID> viewMap = new Dictionary<string, GameViewID>() 
    {
        {"item_amino_acid",GameViewID.GARDEN_MICRO},
        {"item_dna",GameViewID.GARDEN_MICRO },
        {"item_prokaryotic_cell",GameViewID.GARDEN_MICRO },
        {"item_eukayoitc_cell",GameViewID.GARDEN_MICRO },
        {"item_sponge",GameViewID.GARDEN_OCEAN},
        {"item_jelly_fish",GameViewID.GARDEN_OCEAN},
        {"item_flat_worm",GameViewID.GARDEN_OCEAN},
        {"item_fish",GameViewID.GARDEN_OCEAN},
        {"item_shark",GameViewID.GARDEN_OCEAN},
        {"item_lizard",GameViewID.GARDEN_LAND},
        {"item_mammal",GameViewID.GARDEN_LAND},
        {"item_monkey",GameViewID.GARDEN_LAND},
        {"item_humen",GameViewID.GARDEN_LAND},
        {"tech_survival",GameViewID.GARDEN_MAN },
        {"tech_production",GameViewID.GARDEN_MAN },
        {"tech_warfare",GameViewID.GARDEN_MAN},
        {"tech_culture",GameViewID.GARDEN_MAN},
        {"tech_empire",GameViewID.GARDEN_MIDDLE},
        {"tech_economy",GameViewID.GARDEN_MIDDLE},
        {"tech_scientific_rev",GameViewID.GARDEN_MIDDLE},
        {"tech_mass_production",GameViewID.GARDEN_ATOMIC},
        {"tech_mass_media",GameViewID.GARDEN_ATOMIC},
        {"tech_emergent_technoligy",GameViewID.GARDEN_ATOMIC},
        {"tech_information_technoligy",GameViewID.GARDEN_ATOMIC},
        { "m_rover",GameViewID.GARDEN_MARS },
        { "m_human_expedition",GameViewID.GARDEN_MARS },
        { "m_first_city",GameViewID.GARDEN_MARS },
        { "m_settlement",GameViewID.GARDEN_MARS },
        { "m_martian_factory",GameViewID.GARDEN_MARS }
    };

    //アップグレードのモデルのアドレス
    private static readonly Dictionary<string, String> modelURLs = new Dictionary<string, string>()
    {
        {"item_amino_acid","model/amino"},
        {"item_dna","model/dna"},
        {"item_prokaryotic_cell","model/cell_prokaryotic" },
        {"item_eukayoitc_cell","model/cell_eukaryotic" },
        {"item_jelly_fish","model/jellyTree" },
        {"item_sponge","model/coral" },
        {"item_flat_worm","model/worm" },
        {"item_fish","model/ZooFishTree" },
        {"item_lizard","model/reptileTree" },
        {"item_mammal","model/rabbitTree" },
        {"item_monkey","model/apeTree" },
        {"item_humen","model/humenTree" },
        {"item_earth","model/techTree" },
        {"m_rover","model/rover" },
        {"m_human_expedition","model/rocket" },
        {"m_settlement","model/settlement" },
        {"m_martian_factory","model/mars_factory" },
        {"m_first_city","model/mars_city" },
        {"tech_survival", "model/survival" },
         { "tech_mass_media", "model/age_atomic" },
         { "tech_empire","model/age_discovery" },
         { "tech_culture","model/age_iron" },
         { "tech_warfare", "model/fight_age" },
         { "tech_production", "model/age_neolithic" },
         { "tech_economy", "model/age_book" },
         { "tech_scientific_rev", "model/scientific_age" },
         { "tech_mass_production", "model/age_industrual" },
         { "tech_information_technoligy", "model/info_age" },
         { "tech_emergent_technoligy", "model/emergent_age" },
         { "tech_singularity", "model/singularity_age" },
         { "a_ascension","model/ascention_computer" },
         { "i_cyborg","model/cyborg"},
         { "i_super_human","model/superhuman"},
         { "i_extraterrest_human","model/spaceman"},
         { "i_sentient_android","model/sentient"},
         { "a_darwineum","model/ascention_hub" },
         { "t_android","model/android"},
         { "t_mars_colony","model/node_temp"},
         { "t_von_neumann","model/node_temp"},
         { "achievement_singularity","model/node_temp"},
         { "achievement_terraform", "model/node_temp_terraform"},
        {"d_stegosaurus","model/d_stegosaurus" },
        {"d_archosaur","model/d_archosaur" },
        {"d_pterosaur","model/d_pterosaur" },
        {"d_pleisiosaur","model/d_pleisiosaur" },
        {"d_ornithischia","model/d_ornithischia" },
        {"d_saurischia","model/d_saurischia" },
        {"d_ankylosaurus","model/d_ankylosaurus" },
        {"d_brachiosaur","model/d_brachiosaur" },
        {"d_trex","model/d_trex" },
        {"d_velociraptor","model/d_velociraptor" },
        {"d_triceratops","model/d_triceratops" }
    };
}

/// <summary>
/// Holds four independent double amounts. Every operator works component by component, so nothing
/// ever carries from one component into another.
/// </summary>
public struct Cry
{
	public Cry(double seta, double setb = 0, double setc = 0, double setd = 0)
	{
		this.a = seta;
		this.b = setb;
		this.c = setc;
		this.d = setd;
	}

	public static Cry operator +(Cry b, Cry c)
	{
		return new Cry
		{
			a = b.a + c.a,
			b = b.b + c.b,
			c = b.c + c.c,
			d = b.d + c.d
		};
	}

	public static Cry operator -(Cry b, Cry c)
	{
		return new Cry
		{
			a = b.a - c.a,
			b = b.b - c.b,
			c = b.c - c.c,
			d = b.d - c.d
		};
	}

	public static Cry operator *(Cry b, Cry c)
	{
		return new Cry
		{
			a = b.a * c.a,
			b = b.b * c.b,
			c = b.c * c.c,
			d = b.d * c.d
		};
	}

	/// <summary>
	/// Scales all four components by the same factor. This is how cost growth and income
	/// multipliers are applied.
	/// </summary>
	public static Cry operator *(Cry b, double c)
	{
		return new Cry
		{
			a = b.a * c,
			b = b.b * c,
			c = b.c * c,
			d = b.d * c
		};
	}

	/// <summary>
	/// Divides each pair of components separately. A zero divisor component gives infinity or NaN
	/// in that component under IEEE rules rather than throwing.
	/// </summary>
	public static Cry operator /(Cry b, Cry c)
	{
		return new Cry
		{
			a = b.a / c.a,
			b = b.b / c.b,
			c = b.c / c.c,
			d = b.d / c.d
		};
	}

	public static Cry operator /(Cry b, double c)
	{
		return new Cry
		{
			a = b.a / c,
			b = b.b / c,
			c = b.c / c,
			d = b.d / c
		};
	}

	/// <summary>
	/// True only when every left component is at most the matching right one, so this is a partial
	/// order. For (1,2) and (2,1), both &lt;= and &gt;= are false. A NaN component never fails its
	/// check.
	/// </summary>
	public static bool operator <=(Cry b, Cry c)
	{
		if (b.a > c.a)
		{
			return false;
		}
		if (b.b > c.b)
		{
			return false;
		}
		if (b.c > c.c)
		{
			return false;
		}
		if (b.d > c.d)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Mirrors &lt;=: returns false as soon as any left component is smaller than the right one.
	/// </summary>
	public static bool operator >=(Cry b, Cry c)
	{
		if (b.a < c.a)
		{
			return false;
		}
		if (b.b < c.b)
		{
			return false;
		}
		if (b.c < c.c)
		{
			return false;
		}
		if (b.d < c.d)
		{
			return false;
		}
		return true;
	}

	public double a;
	public double b;
	public double c;
	public double d;
}

public class ItemInfo
{
	/// <summary>
	/// Returns the live registry itself, so anything added or removed through it changes the shared
	/// catalog.
	/// </summary>
	public static Dictionary<string, ItemInfo> items
	{
		get
		{
			return ItemInfo._items;
		}
	}

	/// <summary>
	/// Clearing before replacing means a reference fetched earlier through items also ends up empty
	/// instead of keeping stale entries.
	/// </summary>
	public static void Clean()
	{
		ItemInfo._items.Clear();
		ItemInfo._items = new Dictionary<string, ItemInfo>();
	}

	/// <summary>
	/// Unknown types resolve to the item_error entry. If that entry is not registered either, the
	/// dictionary indexer throws KeyNotFoundException.
	/// </summary>
	public static ItemInfo FindItem(string type)
	{
		if (ItemInfo.items.ContainsKey(type))
		{
			return ItemInfo.items[type];
		}
		return ItemInfo.items["item_error"];
	}

	/// <summary>
	/// This overload puts the cost and income only in component a.
	/// </summary>
	public ItemInfo(string setType, Req[] setRequired, int setOwned, double setBaseCost, double setBaseIncomeRate, string setDisplayName, string setDescription = "", int setSpriteIndex = 99, CategoryType setCategory = CategoryType.UPGRADE, string setExplanation = "", params Effect[] setEffects)
	{
		this.type = setType;
		this.required = setRequired;
		this._owned = setOwned;
		this._baseIncomeRate = new Cry(setBaseIncomeRate, 0, 0, 0);
		this.baseCost.a = setBaseCost;
		this.DisplayName = setDisplayName;
		this.Description = setDescription;
		this._spriteIndex = setSpriteIndex;
		this.category = setCategory;
		this.Explanation = setExplanation;
		this.effects = setEffects;
		// Registration is a side effect of construction. A duplicate type is only logged, and the
		// indexer assignment then replaces the earlier instance with this one.
		if (ItemInfo.items.ContainsKey(setType))
		{
			Debug.Log("Key already used: " + setType);
		}
		ItemInfo.items[this.type] = this;
	}

	public ItemInfo(string setType, Req[] setRequired, int setOwned, Cry setBaseCost, Cry setBaseIncomeRate, string setDisplayName, string setDescription = "", int setSpriteIndex = 99, CategoryType setCategory = CategoryType.UPGRADE, string setExplanation = "", params Effect[] setEffects)
	{
		this.type = setType;
		this.required = setRequired;
		this._owned = setOwned;
		this._baseIncomeRate = setBaseIncomeRate;
		this.baseCost = setBaseCost;
		this.DisplayName = setDisplayName;
		this.Description = setDescription;
		this._spriteIndex = setSpriteIndex;
		this.category = setCategory;
		this.Explanation = setExplanation;
		this.effects = setEffects;
		// Same registration rule as the double overload: duplicates are logged and the last
		// constructed instance wins.
		if (ItemInfo.items.ContainsKey(setType))
		{
			Debug.Log("Key already used: " + setType);
		}
		ItemInfo.items[this.type] = this;
	}

	public Cry cost
	{
		get
		{
			// A negative owned count is treated as zero. With baseCost a = 100 and owned = 2, the
			// result is 100 × 1.15² ≈ 132.25 in component a.
			double count = this._owned;
			if (this._owned < 0.0)
			{
				count = 0.0;
			}
			return this.baseCost * Math.Pow(multiplier, count);
		}
	}

	public int MaxPlayerCanBuy()
	{
		double bank;
		double price;
		// Only one currency is considered, whichever base component is larger. On a tie, component
		// b is used.
		if (this.baseCost.a > this.baseCost.b)
		{
			bank = PerfectSingleton<Calculator>.instance.bank.a;
			price = this.baseCost.a;
		}
		else
		{
			bank = PerfectSingleton<Calculator>.instance.bank.b;
			price = this.baseCost.b;
		}
		// Solves the geometric series nextPrice × (r^n − 1) / (r − 1) ≤ bank for n. For example,
		// with bank 1000, price 100, owned 0: 1000 × 0.15 / 100 + 1 = 2.5, and log base 1.15 of
		// 2.5 ≈ 6.56, so the result is 6. Six units cost about 875, while seven would cost about
		// 1110. A bank of zero gives log(1) = 0.
		double bankTimesRate = bank * (multiplier - 1);
		double nextPrice = price * Math.Pow(multiplier, this._owned);
		return (int)Math.Floor(Math.Log(bankTimesRate / nextPrice + 1.0, multiplier));
	}

	public Cry costOrder(int buy = 0)
	{
		// Sums the next buy unit prices one by one, starting at the current count. With owned 2
		// and buy 2, the total is baseCost × (1.15² + 1.15³) ≈ 2.84 × baseCost. A buy of zero or
		// less returns an all-zero Cry.
		double count = this._owned;
		if (this._owned < 0.0)
		{
			count = 0.0;
		}
		Cry total = default(Cry);
		for (int i = 0; i < buy; i++)
		{
			total += this.baseCost * Math.Pow(multiplier, count + i);
		}
		return total;
	}

	//収入
	public Cry incomeRate
	{
		get
		{
			// Caches the multiplier and, below, the final rate. incomeIncreaseFromPurchase reads
			// these cached values, so it is only current after this getter has run.
			this._readIncomeMultiplier = this.incomeMultiplier();
			Cry cry = this._baseIncomeRate * this._readIncomeMultiplier * this._owned * Constants.PRODUCTION_RATE * Constants.DEBUG_TIME_SCALE * PerfectSingleton<Calculator>.instance.CalPrestigeBonus();
			// Because <= is componentwise, the rate is reset to zero only when every component is
			// at most zero. A result with mixed signs is kept as is.
			if (cry <= default(Cry))
			{
				cry = new Cry(0, 0, 0, 0);
			}
			this._readIncomeRate = cry;
			return cry;
		}
	}

	public float readIncomeMultiplier
	{
		get
		{
			return this._readIncomeMultiplier;
		}
	}

	public Cry readIncomeRate
	{
		get
		{
			return this._readIncomeRate;
		}
	}

	//◆複数買うときの増加量を計算
	public Cry incomeIncreaseFromPurchase(int buy = 1)
	{
		// Recomputes the rate for owned + buy units from the cached multiplier and subtracts the
		// cached rate. Before incomeRate has ever been read, both cached values are zero, so the
		// result is zero.
		return this._baseIncomeRate * this._readIncomeMultiplier * (this._owned + buy) * Constants.PRODUCTION_RATE * Constants.DEBUG_TIME_SCALE * PerfectSingleton<Calculator>.instance.CalPrestigeBonus() - this._readIncomeRate;
	}

	private float incomeMultiplier()
	{
		float boost = 1f;
		// Only upgrade categories get boosts. The code scans every registered item; for each
		// purchased one, it multiplies in 1 + production for each EffectProduction aimed at this
		// type. For example, boosts of 0.5 and 1 give 1.5 × 2 = 3. The cost grows with catalog
		// size on each incomeRate read.
		if (this.category == CategoryType.UPGRADE || this.category == CategoryType.UPGRADE_TECH)
		{
			foreach (KeyValuePair<string, ItemInfo> keyValuePair in ItemInfo.items)
			{
				if (keyValuePair.Value.purchased)
				{
					Effect[] itemEffects = keyValuePair.Value.effects;
					if (itemEffects != null)
					{
						foreach (Effect effect in itemEffects)
						{
							if (effect.id == this.type && effect is EffectProduction)
							{
								EffectProduction effectProduction = effect as EffectProduction;
								boost *= 1f + effectProduction.production;
							}
						}
					}
				}
			}
		}
		return boost;
	}

	public double owned
	{
		get
		{
			return this._owned;
		}
		set
		{
			this._owned = value;
			// OnChanged is a single static event, so changing the count of any item notifies every
			// subscriber without saying which item changed.
			if (ItemInfo.OnChanged != null)
			{
				ItemInfo.OnChanged();
			}
		}
	}

	public bool locked
	{
		get
		{
			bool result = false;
			// The item stays locked while any requirement's item has owned at most need, so
			// unlocking needs owned strictly above need. An empty requirement list means unlocked,
			// and an unknown id checks the item_error entry.
			for (int i = 0; i < this.required.Length; i++)
			{
				ItemInfo itemInfo = ItemInfo.FindItem(this.required[i].id);
				if (itemInfo.owned <= this.required[i].need)
				{
					result = true;
				}
			}
			return result;
		}
	}

	//どれかひとつの解禁条件を満たしているかどうか
	public bool AnyReqUnlocked
	{
		get
		{
			bool result = false;
			for (int i = 0; i < this.required.Length; i++)
			{
				ItemInfo itemInfo = ItemInfo.FindItem(this.required[i].id);
				// Looks at whether the required item itself is unlocked, not at its owned count.
				// Requirements of type PURCHASED_UPGRADE are ignored here.
				if (!itemInfo.locked && this.required[i].type != ReqType.PURCHASED_UPGRADE)
				{
					result = true;
					break;
				}
			}
			return result;
		}
	}

	//どれかひとつの解禁条件を満たしているかどうか
	public bool SearchForReqUnlockedTypeUpgrade(int depth = 1)
	{
		bool result = false;
		// Depth limits the recursion, so cyclic requirements cannot loop forever. With the default
		// depth of 1, only direct requirements are checked, because the nested call gets depth 0
		// and returns false.
		if (depth > 0)
		{
			depth--;
			for (int i = 0; i < this.required.Length; i++)
			{
				ItemInfo itemInfo = ItemInfo.FindItem(this.required[i].id);
				if (!itemInfo.locked)
				{
					result = true;
					break;
				}
				if (itemInfo.SearchForReqUnlockedTypeUpgrade(depth))
				{
					result = true;
					break;
				}
			}
		}
		return result;
	}

	public bool purchased
	{
		get
		{
			if (this._owned > 0.0)
			{
				return true;
			}
			return false;
		}
	}

	public string DisplayName
	{
		get
		{
			// Every read replaces the stored name with the translation keyed by type. A value
			// given to the setter is therefore overwritten and never returned. A missing
			// translation yields "ERROR".
			this._displayName = I2.Loc.LocalizationManager.GetTranslation(this.type);
			if (this._displayName == null)
			{
				return "ERROR";
			}
			return this._displayName;
		}
		set
		{
			this._displayName = value;
		}
	}

	public string Explanation
	{
		get
		{
			// Unlike DisplayName and Description, a missing translation falls back to the
			// explanation given at construction.
			string translation = I2.Loc.LocalizationManager.GetTranslation(this.type + "_effect");
			if (translation == null)
			{
				return this._explanation;
			}
			return translation;
		}
		set
		{
			this._explanation = value;
		}
	}

	public string Description
	{
		get
		{
			// Same pattern as DisplayName, keyed by type plus "_desc". The setter's value is
			// overwritten on each read.
			this._description = I2.Loc.LocalizationManager.GetTranslation(this.type + "_desc");
			if (this._description == null)
			{
				return "ERROR";
			}
			return this._description;
		}
		set
		{
			this._description = value;
		}
	}

	public Sprite icon
	{
		get
		{
			return ItemInfo.getSpriteOfItemType(this.type);
		}
	}

	public static Sprite getSpriteOfItemType(string type)
	{
		ItemInfo itemInfo = ItemInfo.FindItem(type);
		int index = itemInfo._spriteIndex;
		Sprite[] sheet;
		// The index band picks the sheet and the remainder picks the sprite: 2003 gives
		// achievement sprite 3, 1005 gives sheet b sprite 5, and the default 99 gives main sheet
		// sprite 99. The sheet is loaded through Resources on every call. An index past the
		// sheet's length throws IndexOutOfRangeException.
		if (index >= 2000)
		{
			sheet = Resources.LoadAll<Sprite>("IconAchievementSheet");
		}
		else if (index >= 1000)
		{
			sheet = Resources.LoadAll<Sprite>("IconSpriteSheet_b");
		}
		else
		{
			sheet = Resources.LoadAll<Sprite>("IconSpriteSheet");
		}
		index %= 1000;
		return sheet[index];
	}

	/// <summary>
	/// Uses the same band rule as getSpriteOfItemType, starting from a raw index instead of an
	/// item.
	/// </summary>
	public static Sprite getSprite(int index)
	{
		Sprite[] sheet;
		if (index >= 2000)
		{
			sheet = Resources.LoadAll<Sprite>("IconAchievementSheet");
		}
		else if (index >= 1000)
		{
			sheet = Resources.LoadAll<Sprite>("IconSpriteSheet_b");
		}
		else
		{
			sheet = Resources.LoadAll<Sprite>("IconSpriteSheet");
		}
		index %= 1000;
		return sheet[index];
	}

	public static string GetEffectText(ItemInfo item)
	{
		// Resets the shared builder so that text from the previous call is discarded. The returned
		// string is a separate copy, so the builder can be reused.
		ItemInfo.sb.Length = 0;
		// Items outside the upgrade categories describe the production effects they grant. Upgrade
		// items instead show what one more unit produces and, when owned, their total output.
		if (item.category != CategoryType.UPGRADE && item.category != CategoryType.UPGRADE_TECH)
		{
			if (item.effects != null)
			{
				foreach (Effect effect in item.effects)
				{
					if (effect is EffectProduction)
					{
						EffectProduction effectProduction = effect as EffectProduction;
						string displayName = ItemInfo.FindItem(effect.id).DisplayName;
						if (effect.id == "effect_evo_tap" || effect.id == "effect_idea_tap")
						{
							ItemInfo.sb.Append("<b><color=");
							ItemInfo.sb.Append("#bea0ff");
							ItemInfo.sb.Append(">");
							ItemInfo.sb.Append(displayName);
							ItemInfo.sb.Append("</color>");
							ItemInfo.sb.Append("<color=");
							ItemInfo.sb.Append("#f9dc6a");
							ItemInfo.sb.Append("> ");
							// Tap effects are shown as a multiplier: a production of 0.5 displays
							// as 1.5X.
							ItemInfo.sb.Append((effectProduction.production + 1f).ToString());
							ItemInfo.sb.Append("X ");
							ItemInfo.sb.Append("</color></b>");
							ItemInfo.sb.Append(I2.Loc.LocalizationManager.GetTranslation("w_powerful"));
						}
						else if (effect.id == "effect_evo_tap_precent")
						{
							ItemInfo.sb.Append("<b><color=");
							ItemInfo.sb.Append("#bea0ff");
							ItemInfo.sb.Append(">");
							ItemInfo.sb.Append(displayName);
							ItemInfo.sb.Append("</color> ");
							ItemInfo.sb.Append(I2.Loc.LocalizationManager.GetTranslation("w_gains"));
							ItemInfo.sb.Append(" <color=");
							ItemInfo.sb.Append("#f9dc6a");
							ItemInfo.sb.Append(">+");
							// Percent effects scale by 100 and round with N0: 0.25 displays as
							// +25%.
							ItemInfo.sb.Append((effectProduction.production * 100f).ToString("N0"));
							ItemInfo.sb.Append("% ");
							ItemInfo.sb.Append("</color></b>");
							ItemInfo.sb.Append(I2.Loc.LocalizationManager.GetTranslation("w_idle_entropy"));
						}
						else if (effect.id == "effect_idea_tap_precent")
						{
							ItemInfo.sb.Append("<b><color=");
							ItemInfo.sb.Append("#bea0ff");
							ItemInfo.sb.Append(">");
							ItemInfo.sb.Append(displayName);
							ItemInfo.sb.Append("</color> ");
							ItemInfo.sb.Append(I2.Loc.LocalizationManager.GetTranslation("w_gains"));
							ItemInfo.sb.Append(" <color=");
							ItemInfo.sb.Append("#f9dc6a");
							ItemInfo.sb.Append(">+");
							ItemInfo.sb.Append((effectProduction.production * 100f).ToString("N0"));
							ItemInfo.sb.Append("% ");
							ItemInfo.sb.Append("</color></b>");
							ItemInfo.sb.Append(I2.Loc.LocalizationManager.GetTranslation("w_idle_idea"));
						}
						else if (effect.id == "effect_evo_offer" || effect.id == "effect_idea_offer")
						{
							ItemInfo.sb.Append("<b><color=");
							ItemInfo.sb.Append("#bea0ff");
							ItemInfo.sb.Append(">");
							ItemInfo.sb.Append(displayName);
							ItemInfo.sb.Append("</color> ");
							ItemInfo.sb.Append(I2.Loc.LocalizationManager.GetTranslation("w_gains"));
							ItemInfo.sb.Append(" <color=");
							ItemInfo.sb.Append("#f9dc6a");
							ItemInfo.sb.Append(">+");
							// Offer effects show the raw production value as a flat per-tap
							// amount, with no percent scaling.
							ItemInfo.sb.Append(effectProduction.production.ToString("N0"));
							ItemInfo.sb.Append(" </color></b>");
							ItemInfo.sb.Append(I2.Loc.LocalizationManager.GetTranslation("w_per_tap"));
						}
						else
						{
							ItemInfo.sb.Append("<b><color=");
							ItemInfo.sb.Append("#fff1c4");
							ItemInfo.sb.Append(">");
							ItemInfo.sb.Append(displayName);
							ItemInfo.sb.Append("</color> ");
							ItemInfo.sb.Append("<b><color=");
							ItemInfo.sb.Append("#f9dc6a");
							ItemInfo.sb.Append(">");
							// The default case scales by 100 but appends the float without a
							// format string, so fractional digits can appear.
							ItemInfo.sb.Append(effectProduction.production * 100f);
							ItemInfo.sb.Append("% </color></b>");
							ItemInfo.sb.Append(I2.Loc.LocalizationManager.GetTranslation("w_efficient"));
						}
					}
				}
			}
			else if (item.Explanation != string.Empty)
			{
				ItemInfo.sb.Append(item.Explanation);
			}
		}
		else
		{
			ItemInfo.sb.Append("<color=");
			ItemInfo.sb.Append("#fff1c4");
			ItemInfo.sb.Append(">");
			ItemInfo.sb.Append(Utility.FirstLetterToUpper(I2.Loc.LocalizationManager.GetTranslation("produces")));
			ItemInfo.sb.Append("</color><color=white><b>");
			// Reads the cached multiplier and rate, so the per-unit figure reflects the last
			// incomeRate read. The total below reads incomeRate again, which refreshes the cache.
			ItemInfo.sb.Append(Calculator.MakeReadableCry(item.incomeIncreaseFromPurchase(1)));
			ItemInfo.sb.Append("</b></color>/sec");
			ItemInfo.sb.Append(TextDef.getBoostStatus());
			if (item.owned > 0.0)
			{
				ItemInfo.sb.AppendLine();
				ItemInfo.sb.Append("<b><color=");
				ItemInfo.sb.Append("#f9dc6a");
				ItemInfo.sb.Append(">x");
				ItemInfo.sb.Append(item.owned);
				ItemInfo.sb.Append("</color></b> <color=");
				ItemInfo.sb.Append("#fff1c4");
				ItemInfo.sb.Append(">");
				ItemInfo.sb.Append(I2.Loc.LocalizationManager.GetTranslation("w_producing"));
				ItemInfo.sb.Append("</color><b></b><color=white><b>");
				ItemInfo.sb.Append(Calculator.MakeReadableCry(item.incomeRate));
				ItemInfo.sb.Append("</b></color>/sec");
				ItemInfo.sb.Append(TextDef.getBoostStatus());
			}
		}
		return ItemInfo.sb.ToString();
	}
	public const int LOCKED = 0;

	/// <summary>
	/// Achievement entries: LOCKED and SEEN are owned values (earned but not yet looked at, then
	/// looked at); the others are sprite indices in the achievement sheet (2000 and above).
	/// </summary>
	public enum ACHIEVEMENT
	{
		LOCKED = 1,
		SEEN = 2,
		QUESTIONMARK = 2000,
		SEEN_CUSTOM = 2001,
		SEEN_CORP = 2002,
		LOCKED_EVO = 2003
	}

	private static Dictionary<string, ItemInfo> _items = new Dictionary<string, ItemInfo>();

	/// <summary>
	/// Per-unit price growth used by cost, costOrder and MaxPlayerCanBuy. As a float it widens to a
	/// double slightly below 1.15 when passed to Math.Pow.
	/// </summary>
	private const float multiplier = 1.15f;

	private Vector3 vec;

	public string type;

	public Req[] required;

	/// <summary>
	/// Stored as a double, even though both constructors take an int count.
	/// </summary>
	private double _owned;

	public Cry baseCost;

	private Cry _baseIncomeRate;

	private string _description;

	private string _displayName;

	private int _spriteIndex;

	public CategoryType category;

	private string _explanation;

	public Effect[] effects;

	public BaseTile lifeTile;

	/// <summary>
	/// Static, shared by all items, and fired by the owned setter after the value has been stored.
	/// </summary>
	public static Action OnChanged;

	/// <summary>
	/// Written only by the incomeRate getter and read by the read properties and
	/// incomeIncreaseFromPurchase.
	/// </summary>
	private float _readIncomeMultiplier;

	private Cry _readIncomeRate;

	private static StringBuilder sb = new StringBuilder();
}

public class LifeTile : BaseTile
{
	public LifeTile()
	{
	}
}
