using UnityEngine;

// NOTE: Constants are for things that will never change at runtime.  If it's a setting value that's changed at
// runtime, it's not a constant and should not be put in this class.  Likely equivalent to a #defines in c
[System.Flags]
public enum OPERATING_SYSTEM
{
	/// <summary>
	/// Flag values, so values can be combined with bitwise or.
	/// </summary>
	UNKNOWN = 1<<0,
	WINDOWS = 1<<1,	
	MAC = 1<<2,
}
public class Constants {
    public static double DEBUG_TIME_SCALE = 1;
	public static float BOOST_PRODUCTION = 0;
    /// <summary>
    /// Worked out once at class load; CalculateBoost later overwrites it with the boost applied.
    /// </summary>
    public static double PRODUCTION_RATE = BASE_PRODUCTION + BOOST_PRODUCTION; //one unit of production is worth this much additional income
	public const bool AD_FALLBACK = true;

	/// <summary>
	/// Channels are divided by 256, so 193 gives about 0.754 rather than 193/255.
	/// </summary>
	public static Color COLOR_OF_MONEY = new Color(21f/256f, 193f/256f, 167f/256f);
	public static Color COLOR_OF_EVO = Color.yellow;
	public static Color COLOR_OF_BODY_TEXT = new Color(0.9f, 0.9f, 0.9f);
	public static Color COLOR_EXPLANATION = Color.cyan;
    public static Color COLOR_OF_CAN_NOT_BUY = new Color(0.8f, 0.8f, 0.8f);
    public static Color COLOR_OF_MENU = new Color(0.5f, 0.3f, 0);
	public static Color COLOR_BUY_BTN_DARK = new Color(34f/256f, 90f/256f, 70f/256f);
	public static Color COLOR_DARK_GREY = new Color(.4f, .4f, .4f, 1);
	public static Color COLOR_DARKISH_GREY = new Color(1f, 1f, 1f, 1);

    public const APPLICATION_MODE mode = APPLICATION_MODE.PRODUCTION;

    public const float BASE_PRODUCTION = 0.5f;

    public const string VERSION = "v 1.08";
    public const float PRESTIGE_SPEED = 0.01f;

    public static string CheckOperatingSystemRaw()
	{
		return SystemInfo.operatingSystem;		
	}

	public static OPERATING_SYSTEM CheckOperatingSystem()
	{
		string os = CheckOperatingSystemRaw();
		OPERATING_SYSTEM detected = OPERATING_SYSTEM.UNKNOWN;
		// Checked in this order, so a string holding both words ends up as MAC.
		if (os.Contains("Windows")) detected = OPERATING_SYSTEM.WINDOWS;
		if (os.Contains("Mac")) detected = OPERATING_SYSTEM.MAC;

		return detected;
	}

    public const string COLOR_HIGHLIGHT = "#f9dc6a";
    public const string COLOR_ORANGE = "#ef7700";
    public const string COLOR_ITEM_NAME = "#fff1c4";
    public const string COLOR_TAP_NAME = "#bea0ff";
    public const string COLOR_BTN_DISMISS = "#999999";
    public const string COLOR_BTN_WARNING = "#dd0000";
    public const string COLOR_BTN_GOOD = "#36b5d0";
    public const string COLOR_BTN_PRIMIUM = "#9900cc";
    public const string COLOR_BTN_AD = "#3fc21e";

	// values are "level" (really: number of upgrades) where you switch to the next factory type
	public const int FACTORY_LVL_1 = 24;
    public const int FACTORY_LVL_2 = 49;
    public const int FACTORY_LVL_3 = 99;
    public const int FACTORY_LVL_4 = 149;
    public const int FACTORY_LVL_5 = 249;
    public const int FACTORY_LVL_6 = 499;
    public const int FACTORY_LVL_7 = 749;
    public const int FACTORY_LVL_8 = 999;
    public const int FACTORY_LVL_9 = 1499;
}
