/*
 * Mirrors the evolution and idea balances and their income per second in two bank views every
 * frame. It also finds and caches the on-screen RectTransform of each bank. Clicking the group
 * opens the ascension view once the singularity achievement is unlocked.
 */
using System.Numerics;
using UnityEngine;
using UnityEngine.EventSystems;

public class BankGroupUI : MonoBehaviour, IPointerClickHandler
{
    /// <summary>
    /// These static caches are shared by all instances. After a scene unload Unity reports a
    /// destroyed transform as null, so it is looked up again.
    /// </summary>
    private static RectTransform rectBankEvo = null;
    private static RectTransform rectBankIdea = null;
    private static RectTransform rectBankPremium = null;

    public UIBankView evoUI;
    public UIBankView ideaUI;

    public void Init()
    {
        // Fills all three caches up front.
        GetRectOfBank(CurrencyType.PREMIUM);
        GetRectOfBank(CurrencyType.IDEA);
        GetRectOfBank(CurrencyType.EVO);
    }

    private void Update()
    {
        evoUI.UpdateDisplay(PerfectSingleton<Calculator>.instance.bank.a, PerfectSingleton<Calculator>.instance.IncomePerSecond().a, "w_evo");
        ideaUI.UpdateDisplay(PerfectSingleton<Calculator>.instance.bank.b, PerfectSingleton<Calculator>.instance.IncomePerSecond().b, "w_idea",1);
    }

    public static RectTransform GetRectOfBank(CurrencyType curType)
    {
        switch (curType)
        {
            // Any currency not listed falls through to the evolution bank.
            default:
            case CurrencyType.EVO:
                if (rectBankEvo == null)
                {
                    // If no object has the tag, GetComponent is called on null and throws.
                    rectBankEvo = GameObject.FindGameObjectWithTag("Bank").GetComponent<RectTransform>();
                }
                return rectBankEvo;

            case CurrencyType.IDEA:
                if (rectBankIdea == null)
                {
                    rectBankIdea = GameObject.FindGameObjectWithTag("BankIdea").GetComponent<RectTransform>();
                }
                return rectBankIdea;

            case CurrencyType.PREMIUM:
                if (rectBankPremium == null)
                {
                    rectBankPremium = GameObject.FindGameObjectWithTag("BankPremium").GetComponent<RectTransform>();
                }
                return rectBankPremium;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        Achievement ach = Achievement.findAchievement("achievement_singularity");
        if (ach.isAchievementUnlocked() == true)
        {
            GameController.instance.LoadView(GameViewID.ASCENSION);
        }
    }
}
