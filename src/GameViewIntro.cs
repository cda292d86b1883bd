/*
 * Intro view that, on load, starts the text animation, plays a sound effect, stops background
 * audio and starts intro music after three seconds.
 */
using UnityEngine;

public class GameViewIntro : GameView {

    public CharTween.Examples.CharTweenExampleFull words;

    public override void Load(ItemInfo info = null)
    {
        if (gameObject.activeSelf)
            return;

        base.Load(info);

        words.KickItOff();

        AudioController.getSingleton().PlaySFX(SoundClipId.SFX_COMPUTER_ON);
        AudioController.getSingleton().StopBG();

        // Runs three seconds after Load, even if the view has been unloaded since.
        LeanTween.delayedCall(3f, delegate() {
            AudioController.getSingleton().StartIntroMusic();
        });
    }
}
