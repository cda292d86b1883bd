/*
 * Shows a confirmation panel when clicked, then performs a full game reset. The reset keeps the
 * prestige totals, the third and fourth bank components, and the owned counts of ascension,
 * achievement and stat items (except a fixed list) plus the shark pet. Control runs
 * OnPointerClick, then BtnConfirmReboot, then AscensionSaveCommand. That pauses the game and
 * defers BigReset, which snapshots, wipes, rebuilds, restores and saves, then defers NewScene. The
 * static fields showCrashFirstTime and dontDeleteVars carry state between these steps and across
 * scene loads within one run.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class AssendReset : MonoBehaviour, IPointerClickHandler
{
    private UIDecisionPanel view;
    /// <summary>
    /// Static, so it survives scene loads. BigReset clears it once the reality machine achievement
    /// is purchased, and NewScene then loads "reboot" instead of "Ascension".
    /// </summary>
    private static bool showCrashFirstTime = true;
    /// <summary>
    /// Maps item type to owned count. Rebuilt on every BigReset and written back after the
    /// definitions are reinitialised.
    /// </summary>
    public static Dictionary<string, double> dontDeleteVars;
    public void OnPointerClick(PointerEventData eventData)
    {
        double moneyEarn = PerfectSingleton<Calculator>.instance.HowMuchPrestige();
        string titleTxt = "<size=180%>"+I2.Loc.LocalizationManager.GetTranslation("w_reboot_sim")+"</size>\n";
        string msgTxt = "<size=110%><b>"+I2.Loc.LocalizationManager.GetTranslation("w_collect")+"<sprite=3>"+AscensionBank.prestiageEarnThisRound+" MetaBits. </b></color>\n\n";
        // The panel is kept in a field so that BtnConfirmReboot and OnDisable can detach the
        // handler from it.
        view = UIManager.ShowDecision(titleTxt + msgTxt,"sprites/recycling",I2.Loc.LocalizationManager.GetTranslation("w_no"),"#999999",I2.Loc.LocalizationManager.GetTranslation("w_yes"),"#36b5d0",null,null);
        view.SetCleanStyle();
        view.onConfirm += BtnConfirmReboot;
    }

    private void BtnConfirmReboot(){
        // Detaching first means the handler runs at most once per panel.
        view.onConfirm -= BtnConfirmReboot;
        ItemInfo singularityItem = ItemInfo.FindItem("achievement_singularity");
        // Grants the singularity achievement before the reset, so its owned count is already set
        // when BigReset reads item counts.
        if(singularityItem.type != "item_error" && singularityItem.owned < 1)
            singularityItem.owned = 1;
        AscensionSaveCommand();

    }

    public static void AscensionSaveCommand()
    {
        // Stops game updates and freezes time. BigReset is then run through LeanTween with
        // setIgnoreTimeScale, so it still fires at timeScale 0 but not inside this call.
        GameController.updating = false;
        Time.timeScale = 0;
        LeanTween.delayedCall(0, BigReset).setIgnoreTimeScale(true);
    }

    public static void BigReset()
    {

        Analytics.getSingleton().LogResetGame();


        //get resources for prestige
        double prestigeEarned = PerfectSingleton<Calculator>.instance.HowMuchPrestige() - Calculator.prestige;
        // The prestige gain is the new total minus the stored Calculator.prestige. It is truncated
        // to int and added as the Cry's fourth component: 150 total against 100 stored banks 50.
        // The full total is kept to restore after the wipe.
        double prestige = PerfectSingleton<Calculator>.instance.HowMuchPrestige();
        // Read before the wipe so it can be put back afterwards.
        double totalStat = Calculator.statTotal;
        
        
        //give prestige
        PerfectSingleton<Calculator>.instance.bank += new Cry(0, 0, 0, (int)prestigeEarned);

        //store bank
        Cry oldBank = PerfectSingleton<Calculator>.instance.bank;

        //reset save
        ItemInfo realityMachineItem = ItemInfo.FindItem("achievement_reality_machine");
        // A purchased reality machine switches the later scene load to "reboot".
        if(realityMachineItem != null && realityMachineItem.purchased == true)
            showCrashFirstTime = false;


        // Adding End Reallity to total Ascensions
        ItemInfo ascendStat = ItemInfo.FindItem("stat_ascend");
        // Counted before the snapshot so the extra ascension is carried over.
        if (ascendStat != null) 
            ascendStat.owned += 1;
        
        

        if(dontDeleteVars != null)
            dontDeleteVars.Clear();
        // Every category listed below is kept. The named achievement and gs_ types are then
        // removed so they start over. Remove is harmless when the key is absent.
        dontDeleteVars = new Dictionary<string, double>();
        foreach (KeyValuePair<string, ItemInfo> entry in ItemInfo.items)
        {
            if (entry.Value.category == CategoryType.ASCENSION)
                dontDeleteVars.Add(entry.Value.type, entry.Value.owned);
            if (entry.Value.category == CategoryType.ACHIEVEMENT)
                dontDeleteVars.Add(entry.Value.type, entry.Value.owned);
            if (entry.Value.category == CategoryType.STAT)
                dontDeleteVars.Add(entry.Value.type, entry.Value.owned);
            if (entry.Value.type == "achievement_tut_store")
                dontDeleteVars.Remove(entry.Value.type);
            if (entry.Value.type == "achievement_first_money")
                dontDeleteVars.Remove(entry.Value.type);
            if (entry.Value.type == "achievement_building_blocks_of_life")
                dontDeleteVars.Remove(entry.Value.type);
            if (entry.Value.type == "achievement_earth")
                dontDeleteVars.Remove(entry.Value.type);
            if (entry.Value.type == "achievement_soup")
                dontDeleteVars.Remove(entry.Value.type);
            if (entry.Value.type == "achievement_thinking")
                dontDeleteVars.Remove(entry.Value.type);
            if (entry.Value.type == "achievement_moon")
                dontDeleteVars.Remove(entry.Value.type);
            if (entry.Value.type == "achievement_empire")
                dontDeleteVars.Remove(entry.Value.type);
            if (entry.Value.type == "achievement_philosophy")
                dontDeleteVars.Remove(entry.Value.type);
            if (entry.Value.type == "gs_ter_comp")
                dontDeleteVars.Remove(entry.Value.type);
            if (entry.Value.type == "gs_open_mars")
                dontDeleteVars.Remove(entry.Value.type);
            if (entry.Value.type == "gs_dry_land_bg")
                dontDeleteVars.Remove(entry.Value.type);

            //Keep shark pet purchase
            if (entry.Value.type == "item_shark")
                dontDeleteVars.Add(entry.Value.type, entry.Value.owned);
           }
           

        // The bank copy and the snapshot must be taken before these calls. The kept values are
        // only written back after ItemDefs.InitDefs below.
        SaveSystem.DeleteSave();
        ItemInfo.Clean();
        AchievementSystem.RemoveOnAchievementComplete();
        Achievement.Clean();

        //reset internal value
        PerfectSingleton<Calculator>.instance.bank = new Cry();

        //refill bank
        PerfectSingleton<Calculator>.instance.bank += new Cry(0, 0, oldBank.c, oldBank.d);
        // The first two bank components start from zero, and only oldBank's third and fourth
        // components return. Prestige and statTotal take the values read before the wipe.
        Calculator.prestige = prestige;
        Calculator.statTotal = totalStat;
        ItemDefs.InitDefs();

        if(dontDeleteVars != null)
        foreach (KeyValuePair<string, double> entry in dontDeleteVars)
        {
            // Each kept type is looked up in the rebuilt definitions and has its owned count
            // overwritten.
            ItemInfo keptItem = ItemInfo.FindItem(entry.Key);
            keptItem.owned = entry.Value;
        }

        //save now
        GameController.saveSystem.SaveGame();

        // Clearing again after SaveGame leaves the saved file as the state the next scene starts
        // from.
        ItemInfo.Clean();
        AchievementSystem.RemoveOnAchievementComplete();
        Achievement.Clean();

        //show ascension
        Time.timeScale = 0;

        //go to new scene
        LeanTween.delayedCall(0.1f, NewScene).setIgnoreTimeScale(true);
    }

    public static void NewScene()
    {
        // BallTalk only animates while this flag is true.
        GameController.isAscending = true;
        if (showCrashFirstTime == true) {
            SceneManager.LoadScene("Ascension");

        } else {
            SceneManager.LoadScene("reboot");
        }
    }

    public void OnDisable()
    {
        // Unity's bool conversion is false for a null or destroyed panel, so the unsubscribe only
        // runs on a live one.
        if (view == true) {
            view.onConfirm -= BtnConfirmReboot;
        }
    }
}
