/*
 * Keeps the game's state in one shared SaveFile of string key/value pairs and writes it with
 * BinaryFormatter to one of three files under Application.persistentDataPath: two main slots that
 * autosave alternates between, and a deep backup. InitSave reads the current slot index from
 * PlayerPrefs and loads that slot, falling back to the other main slot and then the deep backup,
 * or writes a fresh file. LoadGame then copies bank, prestige, statTotal and item counts out of
 * the map, and SaveGame copies them back in before writing. Coroutines then autosave every 30
 * seconds and poll idle status every 2.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

/**
 * @class SaveSystem
 * @brief General class that contain all methods for save and load
 */
public class SaveSystem : MonoBehaviour
{
    /// <summary>
    /// Replaced whole by a successful Load and serialized whole by every write; LoadGame and
    /// SaveGame work on its customVars map, so it must be filled before either runs.
    /// </summary>
    public static SaveFile save;
    /// <summary>
    /// PlayerPrefs key under which the current main slot index survives between launches.
    /// </summary>
    const string kSaveSlot = "ksaveslot";
    private static int saveIndex = 0; // lets switch between save one and two and have a main save
    private float deepbackupTimer;
    private float timeBetweenAutoSave = 30f; // check if we should do auto save every 'NC' seconds

    private float timeBetweenIdleStatus = 2f;
    /// <summary>
    /// Indexes 0 and 1 are the main slots swapped by autosave and index 2 is the deep backup; each
    /// entry is appended to Application.persistentDataPath, hence the leading slash.
    /// </summary>
    private static string[] slots = new string[] { "/savedGames.gd", "/savedGames2.gd", "/savedGamesDeepBackup.gd" };
    private static int saveDeepBackupIndex = 2;
    public TimeManager timeManager;
    public static event SaveAction OnUpdateIndicator;

    /// <summary>
    /// Returns the main slot that is not current: 0 gives 1, and any other value gives 0.
    /// </summary>
    static int saveIndexBackup()
    {
        int result;
        if (saveIndex == 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Flips the current main slot and stores it in PlayerPrefs, so the next write, and the first
    /// load on the next launch, use the other file; the file written before stays as the fallback
    /// copy.
    /// </summary>
    void SwapMainSaveSlot()
    {
        if (saveIndex == 0)
        {
            saveIndex = 1;
        }
        else
        {
            saveIndex = 0;
        }
        PlayerPrefs.SetInt(kSaveSlot, saveIndex);
    }

    public void InitSave()
    {
        // Defaults to slot 0 on a first launch, when the key has never been written.
        saveIndex = PlayerPrefs.GetInt(kSaveSlot, 0);
        SetupNewSaveIfNeeded();
        // Order matters: the file must be loaded into save before LoadGame reads it, and SaveGame
        // then writes the loaded state straight back to the current slot.
        GameController.saveSystem.LoadGame();
        GameController.UI.hud.Dashboard.RefreshStore();
        GameController.saveSystem.SaveGame();
        StartCoroutine(AutoSave());
        StartCoroutine(IdleCheck());
    }

    static void SetupNewSaveIfNeeded()
    {
        // A fresh SaveFile comes first so that, if every Load fails, this empty file is what gets
        // written; a failed Load never assigns save, so this object survives.
        save = new SaveFile();
        // Set before any Load so the Mono runtime setting is in place before the first
        // deserialization.
        Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
        // Tries the current main slot, then the other main slot, then the deep backup; only the
        // deep-backup case tells the player, since that copy is written far less often.
        if (Load(saveIndex))
        {
            print("File Current loaded");
        }
        else if (Load(saveIndexBackup()))
        {
            print("File Backup loaded");
        }
        else if (Load(saveDeepBackupIndex))
        {
            UIManager.ShowMessage("Hello. Your save file got messed up. We have used a back up to recover your progress.", "OK", "sprites/save-icon-silhouette");
            print("FAR Backup loaded You lost both main saves");
        }
        else
        {
            print("New file created");
            // No slot could be read, so the new empty SaveFile is written to the current slot.
            Save();
        }
    }

    public static void Save()
    {
        WriteSave(saveIndex);
    }

    public static void SaveDeepBackup()
    {
        WriteSave(saveDeepBackupIndex);
    }

    /// <summary>
    /// File.Create makes the file or truncates an existing one, then the whole save is serialized
    /// into it; any exception is caught so a failed write does not stop the caller, such as the
    /// autosave loop.
    /// </summary>
    private static void WriteSave(int slot)
    {
        try
        {
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            string path = Application.persistentDataPath + slots[slot];
            Stream stream = File.Create(path);
            binaryFormatter.Serialize(stream, save);
            stream.Close();
        }
        catch(Exception e)
        {
            PlatformSafeMessage("Failed to Save: " + e.Message);
        }
        
    }

    static void PlatformSafeMessage(string message)
    {
        
    }

    /// <summary>
    /// Pauses game time through Time.timeScale, then deletes only the first main slot file and
    /// writes a new empty SaveFile to the current slot; the second main slot and the deep backup
    /// stay on disk. Nothing is reset when that first file is missing.
    /// </summary>
    public static void DeleteSave()
    {
        Time.timeScale = 0f;
        if (File.Exists(Application.persistentDataPath + "/savedGames.gd"))
        {
            File.Delete(Application.persistentDataPath + "/savedGames.gd");
            save = new SaveFile();
            Save();
            Debug.Log("SAVE DELETED, GOOD BYE");
        }
        else
        {
            Debug.Log("NO SAVE FOUND");
        }
    }

    public void UnlockAllGame()
    {
        Save();
    }

    /// <summary>
    /// Returns false when the slot's file is missing or cannot be deserialized to a SaveFile,
    /// leaving save unchanged; on success save is replaced by the file's contents. The stream is
    /// closed on both paths.
    /// </summary>
    public static bool Load(int slot)
    {
        bool loaded = true;

        if (File.Exists(Application.persistentDataPath + slots[slot]))
        {
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            var path = Application.persistentDataPath + slots[slot];
            FileStream fileStream = File.Open(path, FileMode.Open);
            try
            {
                save = (SaveFile)binaryFormatter.Deserialize(fileStream);
            }
            catch (Exception e)
            {
                fileStream.Close();
                Debug.Log("ERROR:Could not deserialize file use backup");
                PlatformSafeMessage("Failed to Load: " + e.Message);
                return false;
            }

            fileStream.Close();
            return true;
        }
        else
            return false;
    }

    /// <summary>
    /// Creates and writes a fresh SaveFile only when save is null.
    /// </summary>
    static void UpdateSaveData()
    {
        if (save == null)
        {
            save = new SaveFile();
            Save();
        }
    }

    /// <summary>
    /// Builds one "key value" line per customVars entry, logs the text and returns it.
    /// </summary>
    public string PrintSaveStatus()
    {
        string output = "PRINT OUT \n";
        foreach (KeyValuePair<string, string> entry in save.customVars)
        {
            output += entry.Key + " " + entry.Value + "\n";
        }
        Debug.Log(output);
        return output;
    }
    /// <summary>
    /// Missing bank keys count as 0, so a new save starts with an empty bank; the four values
    /// become the four parts of one Cry.
    /// </summary>
    public void LoadGame()
    {
       
        double bankA = 0;
        double bankB = 0;
        double bankC = 0;
        double bankD = 0;

        if (save.customVars.ContainsKey("bank")) { bankA = ReadNumber(save.customVars["bank"]); }
        if (save.customVars.ContainsKey("bank_b")) { bankB = ReadNumber(save.customVars["bank_b"]); } 
        if (save.customVars.ContainsKey("bank_c")) { bankC = ReadNumber(save.customVars["bank_c"]); }
        if (save.customVars.ContainsKey("bank_d")) { bankD = ReadNumber(save.customVars["bank_d"]); }
        PerfectSingleton<Calculator>.instance.bank = new Cry(bankA, bankB, bankC, bankD);

        // A missing key leaves the current Calculator value as it was rather than zeroing it.
        if (save.customVars.ContainsKey("prestigeCurGame"))
        { Calculator.prestigeCurGame = ReadNumber(save.customVars["prestigeCurGame"]);
        }

        if (save.customVars.ContainsKey("prestige"))
        { Calculator.prestige = ReadNumber(save.customVars["prestige"]);
        }
        if (save.customVars.ContainsKey("statTotal"))
        {
            Calculator.statTotal = ReadNumber(save.customVars["statTotal"]);
        }

        // Every key, including the bank and prestige keys, is looked up as an item id; keys that
        // match no item come back with type item_error and are skipped. Item values must be
        // whole-number strings, as SaveGame writes them, or Convert.ToInt32 throws out of
        // LoadGame.
        foreach (KeyValuePair<string, string> entry in save.customVars)
        {
            ItemInfo itemInfo = ItemInfo.FindItem(entry.Key);
            if (itemInfo.type != "item_error")
            {
                itemInfo.owned = Convert.ToInt32(entry.Value.ToString());
            }
        }



    }

    /// <summary>
    /// A saved number: written in the invariant culture; a save from before that was written in
    /// the device's culture.
    /// </summary>
    static double ReadNumber(string value)
    {
        double number;
        if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            return number;
        return Convert.ToDouble(value);
    }

    /// <summary>
    /// Each value is upserted under a fixed key, with numbers written in the invariant culture so
    /// ReadNumber reads them back on any device.
    /// </summary>
    public void SaveGame()
    {
        if (save.customVars.ContainsKey("bank"))
        { save.customVars["bank"] = PerfectSingleton<Calculator>.instance.bank.a.ToString(CultureInfo.InvariantCulture); }
        else
        { save.customVars.Add("bank", PerfectSingleton<Calculator>.instance.bank.a.ToString(CultureInfo.InvariantCulture)); }

        if (save.customVars.ContainsKey("bank_b"))
        { save.customVars["bank_b"] = PerfectSingleton<Calculator>.instance.bank.b.ToString(CultureInfo.InvariantCulture); }
        else
        { save.customVars.Add("bank_b", PerfectSingleton<Calculator>.instance.bank.b.ToString(CultureInfo.InvariantCulture)); }

        if (save.customVars.ContainsKey("bank_c"))
        { save.customVars["bank_c"] = PerfectSingleton<Calculator>.instance.bank.c.ToString(CultureInfo.InvariantCulture); }
        else
        { save.customVars.Add("bank_c", PerfectSingleton<Calculator>.instance.bank.c.ToString(CultureInfo.InvariantCulture)); }

        if (save.customVars.ContainsKey("bank_d"))
        { save.customVars["bank_d"] = PerfectSingleton<Calculator>.instance.bank.d.ToString(CultureInfo.InvariantCulture); }
        else
        { save.customVars.Add("bank_d", PerfectSingleton<Calculator>.instance.bank.d.ToString(CultureInfo.InvariantCulture)); }
        if (save.customVars.ContainsKey("prestige"))
        { save.customVars["prestige"] = Calculator.prestige.ToString(CultureInfo.InvariantCulture); }
        else
        { save.customVars.Add("prestige", Calculator.prestige.ToString(CultureInfo.InvariantCulture)); }

        if (save.customVars.ContainsKey("prestigeCurGame"))
        {    save.customVars["prestigeCurGame"] = Calculator.prestigeCurGame.ToString(CultureInfo.InvariantCulture);}
        else
        {    save.customVars.Add("prestigeCurGame", Calculator.prestigeCurGame.ToString(CultureInfo.InvariantCulture)); }

        if (save.customVars.ContainsKey("statTotal"))
        { save.customVars["statTotal"] = Calculator.statTotal.ToString(CultureInfo.InvariantCulture); }
        else
        { save.customVars.Add("statTotal", Calculator.statTotal.ToString(CultureInfo.InvariantCulture));}

        // Writes every item's owned count under its item id, in the same map as the bank keys,
        // which is how LoadGame finds them again.
        foreach (KeyValuePair<string, ItemInfo> pair in ItemInfo.items) //quick fix add items to the save file
        {
            if (save.customVars.ContainsKey(pair.Key))
            { save.customVars[pair.Key] = "" + pair.Value.owned; }
            else
            { save.customVars.Add(pair.Key, "" + pair.Value.owned); }
               
        }

        // Writes to whichever main slot is current; AutoSave swaps the slot before calling this.
        Save();
    }

    /// <summary>
    /// Every 30 seconds either saves to the other main slot or writes the deep backup. The timer
    /// reaches 90 on the third tick, which writes the deep backup; it is then set to -600 and needs
    /// 23 more ticks of 30 (690 seconds) to reach 90 again.
    /// </summary>
    IEnumerator AutoSave()
    {
        while (true)
        {
            yield return new WaitForSeconds(timeBetweenAutoSave);
            deepbackupTimer = deepbackupTimer + timeBetweenAutoSave;
            if (deepbackupTimer >= 90f)
            {
                // Writes the save object as SaveGame last filled it; this tick skips both the slot
                // swap and SaveGame.
                SaveDeepBackup();
                
                deepbackupTimer = -6 * 100f;

            }
            else
            {
                SwapMainSaveSlot();
                
                SaveGame();
            }
        }
    }
    /// <summary>
    /// Asks the TimeManager to check time away every 2 seconds; timeManager must be assigned before
    /// InitSave starts this.
    /// </summary>
    IEnumerator IdleCheck()
    {

        while (true)
        {
            yield return new WaitForSeconds(timeBetweenIdleStatus);
            timeManager.UpdateIdleStatus();
        }
    }


    public delegate void SaveAction();
}
