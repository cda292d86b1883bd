/// <summary>
/// The music (MUS_) and sound effect (SFX_) clips that AudioController plays; each is loaded from
/// Resources as "audio/" + the name in lower case.
/// </summary>
public enum SoundClipId
{
    MUS_BACKGROUND_4,
    MUS_BACKGROUND_5,
    MUS_BACKGROUND_6,
    MUS_CLEVER,
    MUS_CONAN,
    MUS_FANFAIR,
    MUS_GLITCH,
    MUS_MARCH,
    MUS_VOX,
    MUS_WELCOME,
    SFX_BUTTON_CLICK,
    SFX_COMPUTER_BOOT,
    SFX_COMPUTER_ON,
    SFX_GLITCH_1,
    SFX_GLITCH_2,
    SFX_GLITCH_3,
    SFX_POP,
    SFX_POSTIVE_1,
    SFX_POSTIVE_2,
    SFX_STONE_BTN,
    SFX_STONE_SLIDE_LONG,
    SFX_SWOOSH,
    SFX_TILE_ACTIVE,
    SFX_UPGRADE
}
