/*
 * Awake adds two AudioSources to this object: one for music, which each background call replaces,
 * and one for effects, which play as overlapping one-shots. Clips are loaded from Resources each
 * time they are asked for. The mute flags are kept apart from the sources, so a new music clip
 * starts with the current mute and a delayed effect is dropped if effects were muted while it
 * waited.
 */
using UnityEngine;

/// <summary>
/// Plays the game's music on one looping background source and its sound effects on another, each
/// with its own mute.
/// </summary>
public class AudioController : Singleton<AudioController>
{
    private AudioSource bgSource;
    private AudioSource sfxSource;
    private bool bgmMuted;
    private bool sfxMuted;

    public static AudioController getSingleton()
    {
        return instance;
    }

    void Awake()
    {
        bgSource = gameObject.AddComponent<AudioSource>();
        sfxSource = gameObject.AddComponent<AudioSource>();
    }

    static AudioClip LoadClip(SoundClipId id)
    {
        // The lower-cased enum name gives the path; an id named Pop would load audio/pop.
        return Resources.Load<AudioClip>("audio/" + id.ToString().ToLowerInvariant());
    }

    public void PlaySFX(SoundClipId id, float volume = 1f, float pitch = 1f, float delay = 0f)
    {
        if (sfxMuted)
        {
            return;
        }
        AudioClip clip = LoadClip(id);
        if (delay > 0f)
        {
            // The delay ignores time scale, so the effect still fires while the game's time scale
            // is zero.
            LeanTween.delayedCall(delay, () => PlayOneShot(clip, volume, pitch)).setIgnoreTimeScale(true);
        }
        else
        {
            PlayOneShot(clip, volume, pitch);
        }
    }

    void PlayOneShot(AudioClip clip, float volume, float pitch)
    {
        if (!sfxSource || sfxMuted)
        {
            return;
        }
        // Pitch is set on the shared source, so it also changes any one-shot still playing there.
        sfxSource.pitch = pitch;
        sfxSource.PlayOneShot(clip, volume);
    }

    public void PlayBGSoundClip(SoundClipId id, float volume, bool loop, float delay = 0f)
    {
        PlayBG(LoadClip(id), volume, loop, delay);
    }

    /// <summary>
    /// A piece of music for a milestone; it takes over the background until the music changes again.
    /// </summary>
    public void PlayBGInterlude(SoundClipId id)
    {
        PlayBG(LoadClip(id), 1f, true, 0f);
    }

    public void StartMainBackgroundMusic()
    {
        PlayBG(Resources.Load<AudioClip>("audio/mus_background"), 1f, true, 0f);
    }

    public void StartIntroMusic()
    {
        PlayBG(Resources.Load<AudioClip>("audio/mus_intro"), 1f, true, 0f);
    }

    void PlayBG(AudioClip clip, float volume, bool loop, float delay)
    {
        // Stopping first lets each call replace whatever was playing. The mute comes from the
        // stored flag, so the new clip keeps the current setting.
        bgSource.Stop();
        bgSource.clip = clip;
        bgSource.volume = volume;
        bgSource.loop = loop;
        bgSource.mute = bgmMuted;
        if (delay > 0f)
        {
            bgSource.PlayDelayed(delay);
        }
        else
        {
            bgSource.Play();
        }
    }

    public void StopBG()
    {
        bgSource.Stop();
    }

    public void muteBGM(bool mute)
    {
        // The flag is stored as well as applied so later clips keep the setting.
        bgmMuted = mute;
        bgSource.mute = mute;
    }

    public void muteSFX(bool mute)
    {
        sfxMuted = mute;
        sfxSource.mute = mute;
    }
}
