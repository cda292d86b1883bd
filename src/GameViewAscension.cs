/*
 * A view that adds an ItemTree component on Init and swaps the HUD for the ascension UI while
 * loaded. It tints its background and vignette and switches particle sets by
 * GameController.isAscending. The HUD canvas fades in if a particular achievement is unlocked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameViewAscension : GameView {

    public SpriteRenderer bg;
    public Color ascendingColor = Color.red;
    public Color defaultColor = Color.grey;
    public Color ascendingVignetteColor = Color.yellow;

    public Color inProgressSimVignetteColor;

    public GameObject ascendedParticles;
    public GameObject grayParticles;

    ItemTree tree;

    public override void Init()
    {
        // The tree is created before base.Init, which deactivates the object.
        tree = gameObject.AddComponent<ItemTree>();
        tree.Init();

        base.Init();
    }

    public override void Load(ItemInfo info = null) {
        // This early return keeps a second Load from repeating the HUD swap even though base.Load
        // has the same guard.
        if (gameObject.activeSelf)
            return;
        
        base.Load(info);
        
        GameController.UI.hud.Unload();
        GameController.UI.ascension.Load();

        if (GameController.isAscending)
            bg.color = ascendingColor;
        else
            bg.color = defaultColor;


        // findAchievement may return null, so the unlock is checked only on a found achievement.
        var realityMachine = Achievement.findAchievement("achievement_reality_machine");
        if (realityMachine != null && realityMachine.isAchievementUnlocked())
        {
            GameController.UI.hudCanvasGroup.FadeIn(2);
        }

    }

    public override void Unload() {
        if (!gameObject.activeSelf)
            return;

        base.Unload();

        GameController.UI.hud.Load();
        GameController.UI.ascension.Unload();
    }


    /// <summary>
    /// Unlike the base version, this never hides the vignette by alpha. It only sets the color and
    /// activates one particle set while deactivating the other.
    /// </summary>
    protected override void UpdateVignetteColor()
    {
        if (GameController.isAscending)
        {
            GameController.UI.vignette.color = ascendingVignetteColor;
            ascendedParticles.SetActive(true);
            grayParticles.SetActive(false);
        }
        else
        {
            GameController.UI.vignette.color = vignetteColor;
            ascendedParticles.SetActive(false);
            grayParticles.SetActive(true);
        }
    }
    
}
