// What the scene holds for saving, achievements and ascension: the ascension screen's buttons and
// its prestige statistics.
using UnityEngine;
using UnityEngine.UI;
using static GameResources;

public static partial class Scenes
{
    static partial void AddProgress(Transform game)
    {
        Transform ascension = game.Find("UI/Ascension");
        Btn<AssendReset>(ascension, "BtnReboot", "Reboot Simulation");

        PrestigeStats(Node("Stats", ascension));

        Btn<Button>(ascension, "BtnContinue", "Continue").onClick.AddListener(game.GetComponent<GameController>().RebootUniverse);
    }
}
