/*
 * Runs timed glitch cinematics with LeanTween delayed calls. A boot sequence and a longer montage
 * each switch game views and audio on a fixed schedule. MinorEffect gives a short glitch flash.
 * Update only shrinks the glitch's horizontal resolution after the boot sequence sets bootStarted.
 */
using UnityEngine;

public class CinemaController : MonoBehaviour
{
    public MobileGlitchCameraShader glitch;

    bool bootStarted;

    private void Update()
    {
        // Subtracts 3 per frame while positive, so it can stop slightly below zero: starting at 7
        // it goes 4, 1, -2, then stops.
        if (bootStarted && glitch.HorizontalResolution > 0)
        {
            glitch.HorizontalResolution -= 3f;
        }
       
    }

    /// <summary>
    /// Timeline: glitch and shrinking start at 3s. At 7s the glitch ends and the black overlay
    /// shows. Earth loads at 8s. At 9s the overlay hides, main music starts, Earth loads again and
    /// the HUD loads.
    /// </summary>
    public void WelcomeBoot()
    {
        LeanTween.delayedCall(3, () =>
        {
            bootStarted = true;
            glitch.enabled = true;
        });

        AudioController.getSingleton().StopBG();
        AudioController.getSingleton().PlayBGSoundClip(SoundClipId.SFX_COMPUTER_BOOT, 1, true);

         LeanTween.delayedCall(7, () =>
         {
             glitch.enabled = false;
             GameController.UI.black.gameObject.SetActive(true);
             LeanTween.delayedCall(1, WorldCut);
             LeanTween.delayedCall(2, () =>
             {
                 AudioController.getSingleton().StopBG();
                 AudioController.getSingleton().StartMainBackgroundMusic();
                 GameController.UI.black.gameObject.SetActive(false);
                 GameController.instance.LoadView(GameViewID.EARTH);
                 GameController.UI.hud.Load();


             });
         });
    }


    /// <summary>
    /// The glitch stays visible for about 0.3 seconds with a half-volume sound.
    /// </summary>
    public void MinorEffect()
    {
        glitch.enabled = true;
        AudioController.getSingleton().PlaySFX(SoundClipId.SFX_GLITCH_3, 0.5f, 1, 0);
        LeanTween.delayedCall(0.3f, () =>
        {
            glitch.enabled = false;
        });
    }

    /// <summary>
    /// Montage schedule: Earth at 4s, ocean at 9s, man at 14s, singularity at 18s, exit at 23s. The
    /// glitch is left enabled throughout.
    /// </summary>
    public void GlitchEffect()
    {
        glitch.enabled = true;
        AudioController.getSingleton().PlayBGSoundClip(SoundClipId.MUS_GLITCH, 1, true);
        GameController.UI.hudCanvasGroup.FadeOut(1f);
        LeanTween.delayedCall(4, WorldCut);
        LeanTween.delayedCall(9, CutOcean);
        LeanTween.delayedCall(14, CutMan);
        LeanTween.delayedCall(18, SingulartyCut);
        LeanTween.delayedCall(23, Exit);
    }

    void WorldCut()
    {
       // A delayed call can fire when no GameController instance exists, so the load is skipped
       // then.
       if(GameController.instance)
        {
            GameController.instance.LoadView(GameViewID.EARTH);
        }
    }

    void CutOcean()
    {
        if (GameController.instance)
        {
            GameController.instance.LoadView(GameViewID.GARDEN_OCEAN);
            AudioController.getSingleton().PlaySFX(SoundClipId.SFX_GLITCH_1);
        }
    }

    void CutMan()
    {
        if (GameController.instance)
        {
            GameController.instance.LoadView(GameViewID.GARDEN_MAN);
            AudioController.getSingleton().PlaySFX(SoundClipId.SFX_GLITCH_1);
        }
    }

    void SingulartyCut()
    {
        if (GameController.instance)
        {
            AudioController.getSingleton().PlaySFX(SoundClipId.SFX_GLITCH_2);
            GameController.instance.LoadView(GameViewID.GARDEN_SINGULARITY);
        }
    }

    void Exit()
    {
        AudioController.getSingleton().StopBG();
        AudioController.getSingleton().PlaySFX(SoundClipId.SFX_GLITCH_2);
       AssendReset.AscensionSaveCommand();
    }
}
