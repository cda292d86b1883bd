/*
 * Runs a three-step confirmation before wiping progress. A click opens a decision panel.
 * Confirming it opens a warning panel, and confirming that waits one second before a final panel
 * appears. On the final panel the labels are passed in swapped order: its confirm event only
 * closes it, while its dismiss event deletes. The single view field holds whichever panel is
 * current, and each step unsubscribes its handler from the old panel before replacing it.
 * DeleteSaveCommand resets the game state and reloads through a separate scene.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using I2.Loc;


public class DeleteSave : MonoBehaviour, IPointerClickHandler
{

    UIDecisionPanel view;

    void Start()
    {
    }

    /// <summary>
    /// Each click opens a new panel and subscribes BtnDeleteSave to that panel.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        string msg1 = "<size=150%><b>" + LocalizationManager.GetTranslation("w_delete_msg_1_p1") + "</size></b>\n";
        string msg2 = LocalizationManager.GetTranslation("w_delete_msg_1_p2");
        view = UIManager.ShowDecision(msg1 + msg2, "sprites/trash", LocalizationManager.GetTranslation("w_no"), "#999999", LocalizationManager.GetTranslation("w_yes"), "#dd0000");

         view.onConfirm += BtnDeleteSave;

    }



    void BtnDeleteSave()
    {
        if (view)
        {
            view.ClosePanel();
            view.onConfirm -= BtnDeleteSave;
        }

        string msg1 = "<size=150%><b>" + LocalizationManager.GetTranslation("w_delete_msg_2_p1") + "</b></size>\n";
        string msg2 = LocalizationManager.GetTranslation("w_delete_msg_2_p2") + "\n \n";

       view = UIManager.ShowDecision(msg1 + msg2, "sprites/519791-101_Warning-512", LocalizationManager.GetTranslation("w_no"), "#999999", LocalizationManager.GetTranslation("w_delete_save"), "#dd0000");

         view.onConfirm += BtnSuperDeleteSave;
    }


    void BtnSuperDeleteSave()
    {
        if (view)
        {
            view.ClosePanel();
            view.onConfirm -= BtnSuperDeleteSave;
        }
        // The final panel is opened through LeanTween one second later, not immediately.
        LeanTween.delayedCall(1, FinalPanel);

    }


    void FinalPanel()
    {
       

       string msg1 = "<size=150%><b>" + LocalizationManager.GetTranslation("w_delete_msg_1_p1") + "</b></size>\n";
       string msg2 = LocalizationManager.GetTranslation("w_delete_msg_2_p2") + "\n \n";

       view = UIManager.ShowDecision(msg1 + msg2, "sprites/519791-101_Warning-512", LocalizationManager.GetTranslation("w_delete_save"), "#dd0000", LocalizationManager.GetTranslation("w_no"), "#999999");

        view.onConfirm += DismissPanel;
        view.OnDismiss += DeleteForRealz;
    }

    void DismissPanel()
    {
        if (view)
        {
            view.ClosePanel();
            view.OnDismiss -= DeleteForRealz;
            view.onConfirm -= DismissPanel;
        }       
    }

    /// <summary>
    /// Both handlers are removed before deleting, so this panel cannot start the deletion a second
    /// time.
    /// </summary>
    void DeleteForRealz()
    {
        if (view)
        {
            view.OnDismiss -= DeleteForRealz;
            view.onConfirm -= DismissPanel;
        }       
        DeleteSaveCommand();
    }

    /// <summary>
    /// This method is static, so it can be called without a panel. It captures bank.c first,
    /// because the bank is rebuilt later with only that value, in the third slot. It then clears
    /// the saved file, all PlayerPrefs, items and achievements. It reinitialises the definitions
    /// and saves that fresh state before loading the "DeleteSave" scene.
    /// </summary>
    public static void DeleteSaveCommand()
    {

        Analytics.getSingleton().LogResetGame();
        double keepCycles = Calculator.instance.bank.c;

        Calculator.prestige = 0;
        Calculator.statTotal = 0;

        SaveSystem.DeleteSave();
        PlayerPrefs.DeleteAll();

        if (AssendReset.dontDeleteVars != null)
        {
            AssendReset.dontDeleteVars.Clear();
        }

        ItemInfo.Clean();

        AchievementSystem.RemoveOnAchievementComplete();
        Achievement.Clean();



        Calculator.instance.bank = new Cry();
        Calculator.instance.bank = new Cry(0,0,keepCycles,0);

        ItemDefs.InitDefs();

        GameController.saveSystem.SaveGame();


        SceneManager.LoadSceneAsync("DeleteSave");


    }
    /// <summary>
    /// Only BtnDeleteSave is removed here, and only from the panel currently held in view.
    /// </summary>
    public void OnDisable()
    {
         if (view)
         {
             view.onConfirm -= BtnDeleteSave;
         }   
    }

}
