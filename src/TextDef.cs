/*
 * Holds the game's display text: fixed strings and rich-text tags as constants, and properties
 * that fetch a translation through the I2 LocalizationManager on every read, so they follow the
 * current language.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using I2.Loc;

/**
 * @class TextDef 
 * @brief "class that contains all text for everything"
 */
public class TextDef : MonoBehaviour {
    /// <summary>
    /// Opening tags for an achievement title, to be closed by FMT_ACH_TITLE_CLOSED in reverse
    /// order.
    /// </summary>
    public const string FMT_ACH_TITLE_OPEN = "<size=160%><font=\"Mark Simonson - Proxima Nova Alt Bold-webfont SDF\">";
    public const string FMT_ACH_TITLE_CLOSED = "</font></size>";

    public const string LIFE_EXPLANATION = "Generates ";

    public static string INTRO_MESSAGE
    {
        get
        { return I2.Loc.LocalizationManager.GetTranslation("ach_intro_1");       }
    }

    /// <summary>
    /// Wraps the translation in bold and appends the TextMeshPro sprite at index 0; IDEA_TAP does
    /// the same with index 1.
    /// </summary>
    public static string EVO_TAP
    {
        get
        { return "<b>" + I2.Loc.LocalizationManager.GetTranslation("w_entropy_tap") + "</b><sprite=0>"; }
    }

    public static string W_OK
    {
        get
        { return I2.Loc.LocalizationManager.GetTranslation("w_ok"); }
    }

    public static string IDEA_TAP
    {
        get
        { return "<b>" + I2.Loc.LocalizationManager.GetTranslation("w_idea_tap") + "</b><sprite=1>"; }
    }

    public static string PRESTIGE_1
    {
        get
        { return I2.Loc.LocalizationManager.GetTranslation("ach_postsing1"); }
    }

    public static string PRESTIGE_1_MSG2
    {
        get
        { return I2.Loc.LocalizationManager.GetTranslation("ach_postsing2"); }
    }

    public static string PRESTIGE_1_MSG3
    {
        get
        { return I2.Loc.LocalizationManager.GetTranslation("ach_postsing3"); }
    }

    public const string GAME_SPEED = "Simulation Speed";
    public const string IDLE_BACKGROUND = "Background Idle Capacity";

    /// <summary>
    /// Returns the sprite tag with a leading space while ADBoostButton.isBoosted, otherwise an
    /// empty string, so callers such as UIBankView can append it unconditionally.
    /// </summary>
    public static string getBoostStatus()
    {
        string boostActive = string.Empty;
        if (ADBoostButton.isBoosted) { boostActive= " <sprite=6>"; }

        return boostActive;
    }


}
