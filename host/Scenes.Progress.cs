// What the scene holds for saving, achievements and ascension: the ascension screen's buttons and
// its prestige statistics.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static partial void AddProgress(Transform game)
    {
        Transform ascension = game.Find("UI/Ascension");
        Btn<AssendReset>(ascension, "BtnReboot", "Reboot Simulation");

        UIPrestiageStats stats = Ui("Stats", ascension).AddComponent<UIPrestiageStats>();
        Transform t = stats.transform;
        stats.resourcesTotal = Label(t, "ResourcesTotal", null);
        stats.resourcesToNext = Label(t, "ResourcesToNext", null);
        stats.metabitsTotal = Label(t, "MetabitsTotal", null);
        stats.metabitsCollected = Label(t, "MetabitsCollected", null);
        stats.reboots = Label(t, "Reboots", null);
        stats.multiplierTotal = Label(t, "MultiplierTotal", null);
        stats.multiplierUpgrades = Label(t, "MultiplierUpgrades", null);
        stats.offlineRateTotal = Label(t, "OfflineRateTotal", null);
        stats.offlineRatebase = Label(t, "OfflineRateBase", null);
        stats.offlineRateUpgrades = Label(t, "OfflineRateUpgrades", null);

        Btn<Button>(ascension, "BtnContinue", "Continue").onClick.AddListener(game.GetComponent<GameController>().RebootUniverse);
    }
}
