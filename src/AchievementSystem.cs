/*
 * Wires the game's achievements to their completion reactions and defines the tiered count
 * achievements. InitAchievementDefs builds one instance per achievement. setup runs it first, then
 * looks each achievement up by key through Achievement.findAchievement and attaches a private
 * handler to its OnAchievementComplete delegate; RemoveOnAchievementComplete clears those
 * delegates again. Most handlers show a localized message, often after a LeanTween delay, and
 * switch the background interlude music. The reality-machine and singularity handlers instead run
 * chains of decision panels held in two fields, and the singularity path also rewrites owned
 * counts, the bank and the save. Each Ach_ tier class pairs a type key with a threshold, and its
 * requermentMeet compares one item's owned count against that threshold.
 */
using I2.Loc;
using System.Collections.Generic;
using UnityEngine;

public class AchievementSystem
{
    public GameController gc;
    /// <summary>
    /// Holds the instances built by the most recent InitAchievementDefs call; each call builds new
    /// objects and replaces the whole array.
    /// </summary>
    private static Achievement[] defs;
    /// <summary>
    /// rebootMessagePanel holds the panel currently shown in the reboot message chain. Each step
    /// replaces it with the next panel.
    /// </summary>
    private UIDecisionPanel rebootMessagePanel;
    /// <summary>
    /// rebootOfferPanel holds the reboot offer panel opened by complete_achievement_singularity.
    /// </summary>
    private UIDecisionPanel rebootOfferPanel;

    /// <summary>
    /// Static, so it can run without an AchievementSystem instance; setup calls it before any
    /// lookup. Named achievements receive their key as a constructor argument, while the Ach_ tier
    /// classes set theirs through setAchievementType in their own constructors. The strings written
    /// here are the keys setup passes to findAchievement, so renaming one here means changing the
    /// matching lookup in setup.
    /// </summary>
    public static void InitAchievementDefs()
    {
        // Keys do not follow the class names. Achievement_multicellular is given
        // "achievement_first_multicellular", Achievement_tut_save is given
        // "achievement_tut_saves", and Ach_steam_engine is given "ach_". setup looks each of them
        // up by exactly these strings.
        defs = new Achievement[] { 
        new Achievement_First_Life("achievement_first_life"),
        new Achievement_building_blocks_of_life("achievement_building_blocks_of_life"),
        new Achievement_road_to_humen("achievement_road_to_humen"),
        new Achievement_on_dry_land("achievement_on_dry_land"),
        new Achievement_marching_land("achievement_marching_land"),
        new Achievement_first_human("achievement_first_human"),
        new Achievement_first_tech("achievement_first_tech"),
        new Achievement_leave_ocean_floor("achievement_leave_ocean_floor"),
        new Achievement_multicellular("achievement_first_multicellular"),
        new Achievement_first_money("achievement_first_money"),
        new Achievement_survival("achievement_survival"),
        new Achievement_moon("achievement_moon"),
        new AchievementEarth("achievement_earth"),
        new Achievement_thinking("achievement_thinking"),
        new Achievement_philosophy("achievement_philosophy"),
        new Achievement_empire("achievement_empire"),
        new Achievement_singularity("achievement_singularity"),
        new Achievement_tut_life("achievement_tut_life"),
        new Achievement_tut_save("achievement_tut_saves"),
        new Achievement_tut_store("achievement_tut_store"),
        new Achievement_photo_booth("achievement_photo_booth"),
        new Achievement_reward("achievement_reward"),        
        new Achievement_tut_photo("ach_tut_photo"),
        new Achievement_hello_mars("achievement_hello_mars"),
        new Achievement_soup("achievement_soup"),
        new Ach_writing("ach_writing"),
        new Ach_atom_bomb("ach_atom_bomb"),
        new Ach_coins("ach_coins"),
        new Ach_iron_age("ach_iron_age"),
        new Ach_science("ach_science"),
        new Ach_farming("ach_farming"),
        new Ach_steam_engine("ach_"),
        new Ach_mass_prod("ach_mass_prod"),
        new Ach_speech("ach_speech"),        
        new Achievement_ai("achievement_ai"),
        new Achievement_mind_upload("achievement_mind_upload"),
        new Achievement_self_assembly("achievement_self_assembly"),
        new Achievement_reality_michine("achievement_reality_machine"),
        new Ach_Acid_1(),
        new Ach_Acid_2(),
        new Ach_Acid_3(),
        new Ach_Acid_4(),
        new Ach_Acid_5(),

        new Ach_DNA_1(),
        new Ach_DNA_2(),
        new Ach_DNA_3(),
        new Ach_DNA_4(),
        new Ach_DNA_5(),

        new Ach_Prok_1(),
        new Ach_Prok_2(),
        new Ach_Prok_3(),
        new Ach_Prok_4(),
        new Ach_Prok_5(),

        new Ach_Euk_1(),
        new Ach_Euk_2(),
        new Ach_Euk_3(),
        new Ach_Euk_4(),
        new Ach_Euk_5(),
        new Ach_Sponge_1(),
        new Ach_Sponge_2(),
        new Ach_Sponge_3(),
        new Ach_Sponge_4(),
        new Ach_Sponge_5(),
        new Ach_Jelly_1(),
        new Ach_Jelly_2(),
        new Ach_Jelly_3(),
        new Ach_Jelly_4(),
        new Ach_Jelly_5(),
        new Ach_Flatworm_1(),
        new Ach_Flatworm_2(),
        new Ach_Flatworm_3(),
        new Ach_Flatworm_4(),
        new Ach_Flatworm_5(),
        new Ach_Fish_1(),
        new Ach_Fish_2(),
        new Ach_Fish_3(),
        new Ach_Fish_4(),
        new Ach_Fish_5(),
        new Ach_Reptile_1(),
        new Ach_Reptile_2(),
        new Ach_Reptile_3(),
        new Ach_Reptile_4(),
        new Ach_Reptile_5(),
        new Ach_Mammal_1(),
        new Ach_Mammal_2(),
        new Ach_Mammal_3(),
        new Ach_Mammal_4(),
        new Ach_Mammal_5(),
        new Ach_Ape_1(),
        new Ach_Ape_2(),
        new Ach_Ape_3(),
        new Ach_Ape_4(),
        new Ach_Ape_5(),
        new Ach_Human_1(),
        new Ach_Human_2(),
        new Ach_Human_3(),
        new Ach_Human_4(),
        new Ach_Human_5(),
        new Ach_Cyborg_1(),
        new Ach_Cyborg_2(),
        new Ach_Cyborg_3(),
        new Ach_Cyborg_4(),
        new Ach_Cyborg_5(),
        new Ach_Super_1(),
        new Ach_Super_2(),
        new Ach_Super_3(),
        new Ach_Super_4(),
        new Ach_Super_5(),

        new Ach_Colonist_1(),
        new Ach_Colonist_2(),
        new Ach_Colonist_3(),
        new Ach_Colonist_4(),
        new Ach_Colonist_5(),
        new Ach_Stone_1(),
        new Ach_Stone_2(),
        new Ach_Stone_3(),
        new Ach_Stone_4(),
        new Ach_Stone_5(),
        new Ach_Neo_1(),
        new Ach_Neo_2(),
        new Ach_Neo_3(),
        new Ach_Neo_4(),
        new Ach_Neo_5(),
        new Ach_Bronze_1(),
        new Ach_Bronze_2(),
        new Ach_Bronze_3(),
        new Ach_Bronze_4(),
        new Ach_Bronze_5(),
        new Ach_Iron_1(),
        new Ach_Iron_2(),
        new Ach_Iron_3(),
        new Ach_Iron_4(),
        new Ach_Iron_5(),
        new Ach_Middle_1(),
        new Ach_Middle_2(),
        new Ach_Middle_3(),
        new Ach_Middle_4(),
        new Ach_Middle_5(),
        new Ach_Discovery_1(),
        new Ach_Discovery_2(),
        new Ach_Discovery_3(),
        new Ach_Discovery_4(),
        new Ach_Discovery_5(),
        new Ach_Sci_Rev_1(),
        new Ach_Sci_Rev_2(),
        new Ach_Sci_Rev_3(),
        new Ach_Sci_Rev_4(),
        new Ach_Sci_Rev_5(),
        new Ach_Industrial_1(),
        new Ach_Industrial_2(),
        new Ach_Industrial_3(),
        new Ach_Industrial_4(),
        new Ach_Industrial_5(),
        new Ach_Atomic_1(),
        new Ach_Atomic_2(),
        new Ach_Atomic_3(),
        new Ach_Atomic_4(),
        new Ach_Atomic_5(),
        new Ach_Info_1(),
        new Ach_Info_2(),
        new Ach_Info_3(),
        new Ach_Info_4(),
        new Ach_Info_5(),
        new Ach_Emergent_1(),
        new Ach_Emergent_2(),
        new Ach_Emergent_3(),
        new Ach_Emergent_4(),
        new Ach_Emergent_5(),
        new Ach_Sing_1(),
        new Ach_Sing_2(),
        new Ach_Sing_3(),
        new Ach_Sing_4(),
        new Ach_Sing_5(),
        new Ach_Android_1(),
        new Ach_Android_2(),
        new Ach_Android_3(),
        new Ach_Android_4(),
        new Ach_Android_5(),
        new Ach_Sentient_Android_1(),
        new Ach_Sentient_Android_2(),
        new Ach_Sentient_Android_3(),
        new Ach_Sentient_Android_4(),
        new Ach_Sentient_Android_5(),
        new Ach_Rover_1(),
        new Ach_Rover_2(),
        new Ach_Rover_3(),
        new Ach_Rover_4(),
        new Ach_Rover_5(),
        new Ach_Expedition_1(),
        new Ach_Expedition_2(),
        new Ach_Expedition_3(),
        new Ach_Expedition_4(),
        new Ach_Expedition_5(),
        new Ach_Settlement_1(),
        new Ach_Settlement_2(),
        new Ach_Settlement_3(),
        new Ach_Settlement_4(),
        new Ach_Settlement_5(),
        new Ach_M_Factory_1(),
        new Ach_M_Factory_2(),
        new Ach_M_Factory_3(),
        new Ach_M_Factory_4(),
        new Ach_M_Factory_5(),
        new Ach_M_City_1(),
        new Ach_M_City_2(),
        new Ach_M_City_3(),
        new Ach_M_City_4(),
        new Ach_M_City_5(),
        new Ach_open_mars(),
        new Ach_ter_comp(),
        new Ach_Dry_Land_BG(),
        new Ach_first_human_gs(),
        new Ach_terraform()
        };
    }

    /// <summary>
    /// Assigning null drops every handler on each registered achievement at once, including all the
    /// handlers setup attached, whereas -= would remove only one. After this call, completions
    /// trigger none of this class's reactions until setup attaches them again.
    /// </summary>
    public static void RemoveOnAchievementComplete()
    {
        // Only a field of each value changes, not the collection itself, so assigning inside the
        // loop does not disturb the enumeration.
        foreach (KeyValuePair<string, Achievement> kvp in Achievement.achievements)
        {
            // This also releases the references the delegates held to the AchievementSystem
            // instance whose methods were attached.
            kvp.Value.OnAchievementComplete = null;
        }
    }

    /// <summary>
    /// Attaches one private handler per named achievement. Because the handlers are instance
    /// methods, each delegate keeps this AchievementSystem reachable until
    /// RemoveOnAchievementComplete nulls it. An achievement that completes before its handler is
    /// attached gets no reaction for that completion.
    /// </summary>
    public void setup()
    {
        // This has to come first: the findAchievement calls below look up the achievements that
        // this call has just constructed.
        InitAchievementDefs();
        Achievement.findAchievement("achievement_first_life").OnAchievementComplete += complete_achievement_first_life;
        Achievement.findAchievement("achievement_building_blocks_of_life").OnAchievementComplete += complete_achievement_building_blocks_of_life;
        Achievement.findAchievement("achievement_road_to_humen").OnAchievementComplete += complete_achievement_road_to_humen;
        Achievement.findAchievement("achievement_on_dry_land").OnAchievementComplete += complete_achievement_on_dry_land;
        // The handler's name drops the achievement_ prefix used by its neighbours. It is still
        // attached to "achievement_marching_land".
        Achievement.findAchievement("achievement_marching_land").OnAchievementComplete += complete_marching_land;
        Achievement.findAchievement("achievement_first_human").OnAchievementComplete += complete_achievement_first_human;
        Achievement.findAchievement("achievement_leave_ocean_floor").OnAchievementComplete += complete_achievement_leave_ocean_floor;
        Achievement.findAchievement("achievement_first_tech").OnAchievementComplete += complete_achievement_first_tech;
        Achievement.findAchievement("achievement_first_money").OnAchievementComplete += complete_achievement_first_money;
        Achievement.findAchievement("achievement_survival").OnAchievementComplete += complete_achievement_survival;
        Achievement.findAchievement("achievement_moon").OnAchievementComplete += complete_achievement_moon;
        // Looked up by "achievement_first_multicellular", the key the Achievement_multicellular
        // instance was built with.
        Achievement.findAchievement("achievement_first_multicellular").OnAchievementComplete += complete_achievement_first_multicellular;
        Achievement.findAchievement("achievement_thinking").OnAchievementComplete += complete_achievement_thinking;
        Achievement.findAchievement("achievement_empire").OnAchievementComplete += complete_achievement_empire;
        Achievement.findAchievement("achievement_philosophy").OnAchievementComplete += complete_achievement_philosophy;
        // Uses "achievement_tut_saves", with a trailing s, matching the key given to
        // Achievement_tut_save.
        Achievement.findAchievement("achievement_tut_saves").OnAchievementComplete += complete_achievement_tut_save;
        Achievement.findAchievement("achievement_tut_life").OnAchievementComplete += complete_achievement_tut_life;
        Achievement.findAchievement("achievement_tut_store").OnAchievementComplete += complete_achievement_tut_store;
        Achievement.findAchievement("ach_tut_photo").OnAchievementComplete += complete_achievement_tut_photo;
        Achievement.findAchievement("achievement_photo_booth").OnAchievementComplete += complete_achievement_photo_booth;
        Achievement.findAchievement("achievement_reward").OnAchievementComplete += complete_achievement_reward;
        Achievement.findAchievement("achievement_soup").OnAchievementComplete += complete_achievement_soup;
        Achievement.findAchievement("ach_writing").OnAchievementComplete += complete_ach_writing;
        Achievement.findAchievement("ach_coins").OnAchievementComplete += complete_ach_coins;
        Achievement.findAchievement("ach_iron_age").OnAchievementComplete += complete_ach_iron_age;
        Achievement.findAchievement("ach_science").OnAchievementComplete += complete_ach_science;
        Achievement.findAchievement("ach_farming").OnAchievementComplete += complete_ach_farming;
        // "ach_" is the key InitAchievementDefs gave Ach_steam_engine, so this attaches the
        // steam-engine reaction.
        Achievement.findAchievement("ach_").OnAchievementComplete += complete_ach_steam_engine;
        Achievement.findAchievement("ach_mass_prod").OnAchievementComplete += complete_ach_mass_prod;
        Achievement.findAchievement("ach_speech").OnAchievementComplete += complete_ach_speech;
        Achievement.findAchievement("ach_atom_bomb").OnAchievementComplete += complete_ach_atom_bomb;        
        // The singularity handler opens the reboot offer and changes saved state, unlike the
        // message-and-music reactions around it.
        Achievement.findAchievement("achievement_singularity").OnAchievementComplete += complete_achievement_singularity;
        Achievement.findAchievement("achievement_ai").OnAchievementComplete += complete_achievement_ai;
        Achievement.findAchievement("achievement_mind_upload").OnAchievementComplete += complete_achievement_mind_upload;
        Achievement.findAchievement("achievement_self_assembly").OnAchievementComplete += complete_achievement_self_assembly;
        Achievement.findAchievement("achievement_reality_machine").OnAchievementComplete += complete_achievement_reality_machine;
        Achievement.findAchievement("achievement_hello_mars").OnAchievementComplete += complete_achievement_hello_mars;
        Achievement.findAchievement("achievement_terraform").OnAchievementComplete += complete_achievement_terraform;
    }

    /// <summary>
    /// Calls status() on every registered achievement in the collection's enumeration order. What
    /// each call reports or changes is decided by the Achievement instance itself.
    /// </summary>
    public void Status()
    {
        foreach (KeyValuePair<string, Achievement> kvp in Achievement.achievements)
        {
            kvp.Value.status();
        }
    }

    /// <summary>
    /// The interlude music and ShowNote run at once, while the message appears one second later
    /// through LeanTween.
    /// </summary>
    private void complete_achievement_first_life()
    {
        LeanTween.delayedCall(1f, () =>
        {
            // The "\n" appended to the translation adds a line break below the text.
            UIManager.ShowMessage(LocalizationManager.GetTranslation("ach_primordial_soup") + "\n", LocalizationManager.GetTranslation("w_ok"), "sprites/ach/ach_soup");
        });
        AudioController.getSingleton().PlayBGInterlude(SoundClipId.MUS_CLEVER);
        UIManager.ShowNote();
    }

    /// <summary>
    /// Built with TextMeshPro rich-text tags: a 110% size wraps the whole text, bold covers the
    /// first translation, and &lt;sprite=0&gt; inlines sprite 0 of the default sprite asset inside
    /// the brackets. Unlike most handlers, it shows immediately and leaves the music unchanged.
    /// </summary>
    private void complete_achievement_first_money()
    {
        UIManager.ShowMessage("<size=110%><b>" + LocalizationManager.GetTranslation("ach_collect_entropy") + "(<sprite=0>)</b>\n\n" + LocalizationManager.GetTranslation("ach_use_entropy") + "\n\n</size>", LocalizationManager.GetTranslation("w_ok"), "sprites/entorpy");
    }

    /// <summary>
    /// The fanfare interlude starts at once, and the amino-acid message follows half a second
    /// later.
    /// </summary>
    private void complete_achievement_building_blocks_of_life()
    {
        LeanTween.delayedCall(0.5f, () =>
        {
            UIManager.ShowMessage(LocalizationManager.GetTranslation("ach_amino"), TextDef.W_OK, "sprites/ach/ach_acid");
        });        
        AudioController.getSingleton().PlayBGInterlude(SoundClipId.MUS_FANFAIR);
    }

    /// <summary>
    /// No delay is applied: the message and the interlude music both start during the completion
    /// callback.
    /// </summary>
    private void complete_achievement_road_to_humen()
    {
        UIManager.ShowMessage(LocalizationManager.GetTranslation("ach_monkey"), TextDef.W_OK, "sprites/ach/ach_monkey");
        AudioController.getSingleton().PlayBGInterlude(SoundClipId.MUS_WELCOME);
    }

    private void complete_achievement_on_dry_land()
    {
        // The sprite path "sprites/ach/ach_reptial" is passed exactly as written.
        UIManager.ShowMessage(LocalizationManager.GetTranslation("ach_tetrapod"), TextDef.W_OK, "sprites/ach/ach_reptial");
        AudioController.getSingleton().PlayBGInterlude(SoundClipId.MUS_CONAN);
    }

    /// <summary>
    /// Only changes the interlude music; this achievement shows no panel.
    /// </summary>
    private void complete_marching_land()
    {
        AudioController.getSingleton().PlayBGInterlude(SoundClipId.MUS_BACKGROUND_5);
    }

    /// <summary>
    /// Shows the first-human message with the ach_mind sprite and switches the music to the vox
    /// interlude.
    /// </summary>
    private void complete_achievement_first_human()
    {
        UIManager.ShowMessage(LocalizationManager.GetTranslation("ach_first_human"), TextDef.W_OK, "sprites/ach/ach_mind");
        AudioController.getSingleton().PlayBGInterlude(SoundClipId.MUS_VOX);
    }

    /// <summary>
    /// Shares MUS_FANFAIR with complete_achievement_building_blocks_of_life but shows its message
    /// without a delay.
    /// </summary>
    private void complete_achievement_leave_ocean_floor()
    {
        UIManager.ShowMessage(LocalizationManager.GetTranslation("ach_jelly"), TextDef.W_OK, "sprites/ach/ach_jelly");
        AudioController.getSingleton().PlayBGInterlude(SoundClipId.MUS_FANFAIR);
    }

    private void complete_achievement_first_tech()
    {
        UIManager.ShowMessage(LocalizationManager.GetTranslation("ach_first_tech"), TextDef.W_OK, "sprites/ach/ach_rock");
        AudioController.getSingleton().PlayBGInterlude(SoundClipId.MUS_CLEVER);
    }

    /// <summary>
    /// Music only, like complete_marching_land; no message is shown.
    /// </summary>
    private void complete_achievement_survival()
    {
        AudioController.getSingleton().PlayBGInterlude(SoundClipId.MUS_CONAN);
    }

    /// <summary>
    /// Shows the moon message and plays the same interlude as complete_achievement_on_dry_land.
    /// </summary>
    private void complete_achievement_moon()
    {
        UIManager.ShowMessage(LocalizationManager.GetTranslation("ach_moon"), TextDef.W_OK, "sprites/ach/ach_moon");
        AudioController.getSingleton().PlayBGInterlude(SoundClipId.MUS_CONAN);
    }

    /// <summary>
    /// The ach_ handlers from here to complete_ach_farming use the same immediate pattern: a
    /// message built from a "_desc" translation key, followed by one interlude.
    /// </summary>
    private void complete_ach_writing()
    {
        UIManager.ShowMessage(LocalizationManager.GetTranslation("ach_writing_desc"), TextDef.W_OK, "sprites/ach/ach_writing");
        AudioController.getSingleton().PlayBGInterlude(SoundClipId.MUS_VOX);
    }

    /// <summary>
    /// Shares MUS_MARCH with complete_ach_iron_age and complete_ach_mass_prod.
    /// </summary>
    private void complete_ach_atom_bomb()
    {
        UIManager.ShowMessage(LocalizationManager.GetTranslation("ach_bomb_desc"), TextDef.W_OK, "sprites/ach/ach_bomb");
        AudioController.getSingleton().PlayBGInterlude(SoundClipId.MUS_MARCH);
    }
    private void complete_ach_speech()
    {
        UIManager.ShowMessage(LocalizationManager.GetTranslation("ach_speech_desc"), TextDef.W_OK, "sprites/ach/ach_speech");
        AudioController.getSingleton().PlayBGInterlude(SoundClipId.MUS_VOX);
    }
    private void complete_ach_coins()
    {
        UIManager.ShowMessage(LocalizationManager.GetTranslation("ach_coin_desc"), TextDef.W_OK, "sprites/ach/ach_coin");
        AudioController.getSingleton().PlayBGInterlude(SoundClipId.MUS_CONAN);
    }

    private void complete_ach_iron_age()
    {
        UIManager.ShowMessage(LocalizationManager.GetTranslation("ach_iron_age_desc"), TextDef.W_OK, "sprites/ach/ach_iron");
        AudioController.getSingleton().PlayBGInterlude(SoundClipId.MUS_MARCH);
    }

    private void complete_ach_science()
    {
        UIManager.ShowMessage(LocalizationManager.GetTranslation("ach_science_desc"), TextDef.W_OK, "sprites/ach/ach_sci");
        AudioController.getSingleton().PlayBGInterlude(SoundClipId.MUS_CLEVER);
    }

    /// <summary>
    /// Attached to the achievement keyed "ach_" in setup.
    /// </summary>
    private void complete_ach_steam_engine()
    {
        UIManager.ShowMessage(LocalizationManager.GetTranslation("ach_steam_desc"), TextDef.W_OK, "sprites/ach/ach_steam");
        AudioController.getSingleton().PlayBGInterlude(SoundClipId.MUS_CONAN);
    }

    private void complete_ach_mass_prod()
    {
        UIManager.ShowMessage(LocalizationManager.GetTranslation("ach_mass_desc"), TextDef.W_OK, "sprites/ach/ach_mass");
        AudioController.getSingleton().PlayBGInterlude(SoundClipId.MUS_MARCH);
    }

    private void complete_ach_farming()
    {
        UIManager.ShowMessage(LocalizationManager.GetTranslation("ach_farm_desc"), TextDef.W_OK, "sprites/ach/ach_farm");
        AudioController.getSingleton().PlayBGInterlude(SoundClipId.MUS_CLEVER);
    }

    /// <summary>
    /// Reuses the "sprites/ach/ach_iron" image that complete_ach_iron_age also shows.
    /// </summary>
    private void complete_achievement_terraform()
    {
        UIManager.ShowMessage(LocalizationManager.GetTranslation("ach_terraform"), TextDef.W_OK, "sprites/ach/ach_iron");
        AudioController.getSingleton().PlayBGInterlude(SoundClipId.MUS_CLEVER);
    }

    private void complete_achievement_hello_mars()
    {
    }

    /// <summary>
    /// Starts the reboot message chain three seconds after completion. Each panel's OnDismiss leads
    /// to the next step: this method hooks msgPrestige1_part1, which opens the second panel and
    /// hooks part2, which opens the third and hooks part3, and part3 brings the HUD back. The first
    /// two panels use the literal button labels "uh..." and "continue...", and the third uses
    /// TextDef.W_OK.
    /// </summary>
    private void complete_achievement_reality_machine()
    {
        LeanTween.delayedCall(3f, () =>
        {
            // The panel is stored in rebootMessagePanel before anything is hooked, because part1
            // checks and unhooks through that field rather than through a parameter.
            rebootMessagePanel = UIManager.ShowDecision(TextDef.PRESTIGE_1,
            "sprites/ach/ach_reboot", "uh...", "#999999",
            null, null, null, null);
            rebootMessagePanel.OnDismiss += msgPrestige1_part1;
            // Styling is applied after the hook is in place, to the same panel just stored.
            rebootMessagePanel.SetCleanStyle();
        });
    }

    /// <summary>
    /// Each step first unhooks itself from the panel that just closed, then shows the next panel
    /// and hooks the following step. A step therefore runs at most once per panel. If
    /// rebootMessagePanel is already cleared, nothing happens.
    /// </summary>
    private void msgPrestige1_part1()
    {
        // As a Unity object, the field tests false both when it is null and when its panel has
        // been destroyed, so a stale reference makes this step do nothing.
        if (rebootMessagePanel)
        {
            // The unhook goes through the old panel, so it has to run before the field is
            // overwritten below; otherwise the handler would stay on a panel the field no longer
            // points to.
            rebootMessagePanel.OnDismiss -= msgPrestige1_part1;
            rebootMessagePanel = null;
            // The second panel takes the first panel's place in the same field, which is where
            // part2 will look for it.
            rebootMessagePanel = UIManager.ShowDecision(TextDef.PRESTIGE_1_MSG2,
                   "sprites/ach/ach_reboot", "continue...", "#999999",
                   null, null, null, null);
            rebootMessagePanel.OnDismiss += msgPrestige1_part2;
            rebootMessagePanel.SetCleanStyle();
        }
    }

    /// <summary>
    /// Same pattern as part1, one step later: dismissing the second panel opens the third, whose
    /// button uses TextDef.W_OK, and hooks part3.
    /// </summary>
    private void msgPrestige1_part2()
    {
        if (rebootMessagePanel)
        {
            // As in part1, the unhook has to happen while the field still refers to the panel that
            // just closed.
            rebootMessagePanel.OnDismiss -= msgPrestige1_part2;
            rebootMessagePanel = null;
            rebootMessagePanel = UIManager.ShowDecision(TextDef.PRESTIGE_1_MSG3,
            "sprites/ach/ach_reboot", TextDef.W_OK, "#999999",
            null, null, null, null);
            rebootMessagePanel.OnDismiss += msgPrestige1_part3;
            rebootMessagePanel.SetCleanStyle();
        }
    }

    /// <summary>
    /// Last step: it opens no further panel. It unhooks itself through rebootMessagePanel, which at
    /// this point still holds the third panel, then calls FadeIn(2f) on the HUD canvas group. The
    /// fade starts 1.5 seconds after the final dismissal.
    /// </summary>
    private void msgPrestige1_part3()
    {
        rebootMessagePanel.OnDismiss -= msgPrestige1_part3;
        // The delay is measured from this call, so the HUD starts to return 1.5 seconds after the
        // last panel closes.
        LeanTween.delayedCall(1.5f, () =>
        {
            GameController.UI.hudCanvasGroup.FadeIn(2f);
        });
    }

    /// <summary>
    /// The music switches now, and the sponge message follows 0.5 seconds later.
    /// </summary>
    private void complete_achievement_first_multicellular()
    {
        LeanTween.delayedCall(0.5f, () =>
        {
            UIManager.ShowMessage(LocalizationManager.GetTranslation("ach_sponge"), TextDef.W_OK, "sprites/ach/ach_sponge");
        });
        AudioController.getSingleton().PlayBGInterlude(SoundClipId.MUS_BACKGROUND_4);
    }

    /// <summary>
    /// The longest delay in this class: the tutorial message waits ten seconds after completion,
    /// and the music is left unchanged.
    /// </summary>
    private void complete_achievement_tut_life()
    {
        LeanTween.delayedCall(10f, () =>
        {
            UIManager.ShowMessage(LocalizationManager.GetTranslation("tut_you_created"), TextDef.W_OK, "sprites/ach/ach_life");
        });
    }

    /// <summary>
    /// Shows the saving tip two seconds after completion, with the save icon sprite.
    /// </summary>
    private void complete_achievement_tut_save()
    {
        LeanTween.delayedCall(2f, () =>
        {
            UIManager.ShowMessage(LocalizationManager.GetTranslation("tut_saving"), TextDef.W_OK, "sprites/save-icon-silhouette");
        });
    }

    private void complete_achievement_tut_store()
    {
    }
    private void complete_achievement_tut_photo()
    {

    }

    private void complete_achievement_reward()
    {

    }

    private void complete_achievement_photo_booth()
    {
        LeanTween.delayedCall(0.5f, () =>
        {
            UIManager.ShowMessage(LocalizationManager.GetTranslation("") + "\n\n", TextDef.W_OK, "sprites/photo");
        });
    }

    private void complete_achievement_soup()
    {

    }


    /// <summary>
    /// Shows the first-idea message immediately with the light sprite and plays MUS_CONAN, the
    /// interlude shared with several other handlers.
    /// </summary>
    private void complete_achievement_thinking()
    {
        UIManager.ShowMessage(LocalizationManager.GetTranslation("ach_first_idea"), TextDef.W_OK, "sprites/ach/ach_light");
        AudioController.getSingleton().PlayBGInterlude(SoundClipId.MUS_CONAN);
    }

    private void complete_achievement_empire()
    {
    }

    private void complete_achievement_philosophy()
    {
    }
    /// <summary>
    /// Starts the minor cinematic effect at once and shows the message 1.5 seconds later, so the
    /// effect is already running when the panel appears. This ShowMessage call passes no sprite
    /// path.
    /// </summary>
    private void complete_achievement_ai()
    {
        GameController.cinema.MinorEffect();
        LeanTween.delayedCall(1.5f, () =>
        {
            UIManager.ShowMessage(LocalizationManager.GetTranslation("ach_sing_ai"), TextDef.W_OK);
        });
    }
    /// <summary>
    /// Same sequence as complete_achievement_ai, with the ach_sing_mind text.
    /// </summary>
    private void complete_achievement_mind_upload()
    {
        GameController.cinema.MinorEffect();
        LeanTween.delayedCall(1.5f, () =>
        {
            UIManager.ShowMessage(LocalizationManager.GetTranslation("ach_sing_mind"), TextDef.W_OK);
        });
    }
    /// <summary>
    /// Same sequence again, with the ach_sing_nano text.
    /// </summary>
    private void complete_achievement_self_assembly()
    {
        GameController.cinema.MinorEffect();
        LeanTween.delayedCall(1.5f, () =>
        {
            UIManager.ShowMessage(LocalizationManager.GetTranslation("ach_sing_nano"), TextDef.W_OK);
        });
    }
    /// <summary>
    /// Opens the first-reboot offer. Its text is built from three translations with rich-text tags:
    /// a bold 150% title, a yellow warning, then the body. The w_no and w_yes labels are passed in
    /// that order, gray and #36b5d0, and the last argument gives the offer the REWARD ad type.
    /// Confirming runs DoTheEnding and dismissing runs DoNot, and each of those unhooks only
    /// itself.
    /// </summary>
    private void complete_achievement_singularity()
    {
        rebootOfferPanel = UIManager.ShowOffer("<b><size=150%>" +
            LocalizationManager.GetTranslation("w_first_reboot_title") +
            "</size>\n\n<size=100%><color=yellow>" +
            LocalizationManager.GetTranslation("w_first_reboot_warn") +
            "</color></size>\n\n" +
            LocalizationManager.GetTranslation("w_first_reboot") + "</b>\n\n",
            "sprites/recycling",
               LocalizationManager.GetTranslation("w_no"), "#999999",
               LocalizationManager.GetTranslation("w_yes"), "#36b5d0",
               null,
               null, UIEvoAdButton.ADTYPE.REWARD
               );
        // Both hooks go on the same panel object, which is kept in rebootOfferPanel so that
        // DoTheEnding and DoNot can reach it.
        rebootOfferPanel.onConfirm += DoTheEnding;
        rebootOfferPanel.OnDismiss += DoNot;
        // Everything from here runs as soon as the offer opens, before the player chooses. Both
        // items drop to zero owned, the lab item's baseCost goes back into the bank, and the game
        // is saved. A dismissal therefore leaves achievement_singularity at zero owned, and only
        // DoTheEnding sets it back to one.
        ItemInfo singularityLabItem = ItemInfo.FindItem("tech_singularity");
        ItemInfo myself = ItemInfo.FindItem("achievement_singularity");
        singularityLabItem.owned = 0d;
        // The tech_singularity count is now zero as well, so the Ach_Sing tiers compare 0 against
        // their thresholds until the count rises again.
        myself.owned = 0d;
        Calculator.instance.bank += singularityLabItem.baseCost; // refund          
        // Saving here means the reset and refund persist even if the game closes while the offer
        // is still open.
        GameController.saveSystem.SaveGame();
    }

    /// <summary>
    /// Runs on dismissal and only detaches itself. The zero owned counts and the refund applied
    /// when the offer opened stay in place, and DoTheEnding stays attached to onConfirm.
    /// </summary>
    private void DoNot()
    {
        if (rebootOfferPanel)
            rebootOfferPanel.OnDismiss -= DoNot;
    }

    /// <summary>
    /// Runs on confirmation. It hides the offer, adds a fixed Cry amount to the bank, sets
    /// achievement_singularity back to one owned (reversing the zero set when the offer opened),
    /// and saves. The glitch effect and the two audio calls run only when GameController.instance
    /// tests true as a Unity object.
    /// </summary>
    private void DoTheEnding()
    {
        if (rebootOfferPanel)
            rebootOfferPanel.onConfirm -= DoTheEnding;
        // Deactivating the panel's GameObject is how this path hides the offer.
        rebootOfferPanel.gameObject.SetActive(false);
        Calculator.instance.bank += new Cry(0.0d, 0.0d, 0.0d, 2d);
        ItemInfo self = ItemInfo.FindItem("achievement_singularity");
        // Assigned after the bank change and before SaveGame, so the single save below records
        // both changes.
        self.owned = 1;
        GameController.saveSystem.SaveGame();
        if (GameController.instance)
        {
            GameController.cinema.GlitchEffect();
            // Both mute calls are given false, and they run right after the glitch effect starts.
            AudioController.getSingleton().muteBGM(false);
            AudioController.getSingleton().muteSFX(false);
        }
    }
}

/// <summary>
/// First of the tier classes. Each Ach_X_n passes its type key to setAchievementType and stores a
/// threshold in statLevel, and its requermentMeet is true once the named item's owned count is
/// strictly greater than statLevel. The amino-acid family uses the keys ac_acid_1 to ac_acid_5.
/// </summary>
public class Ach_Acid_1 : AchievementFactory
{
    public Ach_Acid_1() {
        setAchievementType("ac_acid_1");
        // Because requermentMeet uses a strict >, 24 means 25 owned passes and 24 owned does not.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        // The item is fetched by name through FindItem on every check rather than cached in a
        // field, so the result always reflects the current owned value.
        return (ItemInfo.FindItem("item_amino_acid").owned > statLevel);
    }
}

public class Ach_Acid_2 : AchievementFactory
{
    public Ach_Acid_2() {
        setAchievementType("ac_acid_2");
        // Second tier: 49 must be exceeded, so for whole counts 50 owned is the first value that
        // passes.
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_amino_acid").owned > statLevel);
    }
}

public class Ach_Acid_3 : AchievementFactory
{
    public Ach_Acid_3() {
        setAchievementType("ac_acid_3");
        // Third tier: the first whole count above 99 is 100 owned.
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_amino_acid").owned > statLevel);
    }
}

public class Ach_Acid_4 : AchievementFactory
{
    public Ach_Acid_4() {
        setAchievementType("ac_acid_4");
        // Fourth tier: 150 owned is the first whole count that passes.
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_amino_acid").owned > statLevel);
    }
}

public class Ach_Acid_5 : AchievementFactory
{
    public Ach_Acid_5() {
        setAchievementType("ac_acid_5");
        // Fifth tier: 250 owned passes. Across the tiers the thresholds run 24, 49, 99, 149 and
        // 249, each one below a round count because of the strict comparison.
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_amino_acid").owned > statLevel);
    }
}
/// <summary>
/// Android tiers read t_android, whose key has a t_ prefix, unlike the item_ keys of the biological
/// families.
/// </summary>
public class Ach_Android_1 : AchievementFactory
{
    public Ach_Android_1()
    {
        setAchievementType("ac_android_1");
        // With 24 here, 25 androids is the first whole count that completes tier 1.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("t_android").owned > statLevel);
    }
}

public class Ach_Android_2 : AchievementFactory
{
    public Ach_Android_2()
    {
        setAchievementType("ac_android_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("t_android").owned > statLevel);
    }
}

public class Ach_Android_3 : AchievementFactory
{
    public Ach_Android_3()
    {
        setAchievementType("ac_android_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("t_android").owned > statLevel);
    }
}

public class Ach_Android_4 : AchievementFactory
{
    public Ach_Android_4()
    {
        setAchievementType("ac_android_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("t_android").owned > statLevel);
    }
}

public class Ach_Android_5 : AchievementFactory
{
    public Ach_Android_5()
    {
        setAchievementType("ac_android_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        // For tier 5, t_android owned must reach 250 (above 249) before this returns true.
        return (ItemInfo.FindItem("t_android").owned > statLevel);
    }
}
/// <summary>
/// Ape tiers are keyed ac_ape_n but count item_monkey, so the type key and the item key share no
/// name.
/// </summary>
public class Ach_Ape_1 : AchievementFactory
{
    public Ach_Ape_1()
    {
        setAchievementType("ac_ape_1");
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        // 24 owned monkeys returns false; at 25 this becomes true.
        return (ItemInfo.FindItem("item_monkey").owned > statLevel);
    }
}

public class Ach_Ape_2 : AchievementFactory
{
    public Ach_Ape_2()
    {
        setAchievementType("ac_ape_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_monkey").owned > statLevel);
    }
}

public class Ach_Ape_3 : AchievementFactory
{
    public Ach_Ape_3()
    {
        setAchievementType("ac_ape_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_monkey").owned > statLevel);
    }
}

public class Ach_Ape_4 : AchievementFactory
{
    public Ach_Ape_4()
    {
        setAchievementType("ac_ape_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_monkey").owned > statLevel);
    }
}

public class Ach_Ape_5 : AchievementFactory
{
    public Ach_Ape_5()
    {
        setAchievementType("ac_ape_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_monkey").owned > statLevel);
    }
}

/// <summary>
/// DNA tiers read item_dna.
/// </summary>
public class Ach_DNA_1 : AchievementFactory
{
    /// <summary>
    /// The constructor only sets the key and threshold; no item is read until requermentMeet runs,
    /// so building these instances does not depend on item_dna being loaded yet.
    /// </summary>
    public Ach_DNA_1()
    {
        setAchievementType("ac_dna_1");
        // Tier 1 of the DNA family: true from 25 owned.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_dna").owned > statLevel);
    }
}

public class Ach_DNA_2 : AchievementFactory
{
    public Ach_DNA_2()
    {
        setAchievementType("ac_dna_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_dna").owned > statLevel);
    }
}

public class Ach_DNA_3 : AchievementFactory
{
    public Ach_DNA_3()
    {
        setAchievementType("ac_dna_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_dna").owned > statLevel);
    }
}

public class Ach_DNA_4 : AchievementFactory
{
    public Ach_DNA_4()
    {
        setAchievementType("ac_dna_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_dna").owned > statLevel);
    }
}

public class Ach_DNA_5 : AchievementFactory
{
    public Ach_DNA_5()
    {
        setAchievementType("ac_dna_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        // Top DNA tier: 249 owned is still false, 250 is true.
        return (ItemInfo.FindItem("item_dna").owned > statLevel);
    }
}

/// <summary>
/// Prokaryotic cell tiers read item_prokaryotic_cell.
/// </summary>
public class Ach_Prok_1 : AchievementFactory
{
    /// <summary>
    /// Each class owns its threshold independently, so changing statLevel in one tier does not move
    /// any other tier of the family.
    /// </summary>
    public Ach_Prok_1()
    {
        setAchievementType("ac_prok_1");
        // For example, 30 prokaryotic cells meets tier 1 (30 > 24) but not tier 2 (30 is not >
        // 49).
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_prokaryotic_cell").owned > statLevel);
    }
}

public class Ach_Prok_2 : AchievementFactory
{
    public Ach_Prok_2()
    {
        setAchievementType("ac_prok_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_prokaryotic_cell").owned > statLevel);
    }
}

public class Ach_Prok_3 : AchievementFactory
{
    public Ach_Prok_3()
    {
        setAchievementType("ac_prok_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_prokaryotic_cell").owned > statLevel);
    }
}

public class Ach_Prok_4 : AchievementFactory
{
    public Ach_Prok_4()
    {
        setAchievementType("ac_prok_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_prokaryotic_cell").owned > statLevel);
    }
}

public class Ach_Prok_5 : AchievementFactory
{
    public Ach_Prok_5()
    {
        setAchievementType("ac_prok_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_prokaryotic_cell").owned > statLevel);
    }
}

/// <summary>
/// Eukaryotic cell tiers read item_eukayoitc_cell.
/// </summary>
public class Ach_Euk_1 : AchievementFactory
{
    /// <summary>
    /// The family's item key is passed to FindItem in the spelling item_eukayoitc_cell, and every
    /// tier of this family uses that same string.
    /// </summary>
    public Ach_Euk_1()
    {
        setAchievementType("ac_euk_1");
        // 25 or more eukaryotic cells meets this tier.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_eukayoitc_cell").owned > statLevel);
    }
}

public class Ach_Euk_2 : AchievementFactory
{
    public Ach_Euk_2()
    {
        setAchievementType("ac_euk_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_eukayoitc_cell").owned > statLevel);
    }
}

public class Ach_Euk_3 : AchievementFactory
{
    public Ach_Euk_3()
    {
        setAchievementType("ac_euk_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_eukayoitc_cell").owned > statLevel);
    }
}

public class Ach_Euk_4 : AchievementFactory
{
    public Ach_Euk_4()
    {
        setAchievementType("ac_euk_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_eukayoitc_cell").owned > statLevel);
    }
}

public class Ach_Euk_5 : AchievementFactory
{
    public Ach_Euk_5()
    {
        setAchievementType("ac_euk_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_eukayoitc_cell").owned > statLevel);
    }
}

/// <summary>
/// Sponge tiers read item_sponge.
/// </summary>
public class Ach_Sponge_1 : AchievementFactory
{
    /// <summary>
    /// Sponge tiers follow the shared pattern with keys ac_sponge_1 to ac_sponge_5.
    /// </summary>
    public Ach_Sponge_1()
    {
        setAchievementType("ac_sponge_1");
        // With 60 sponges owned, tiers 1 and 2 pass (60 > 24 and 60 > 49) and tier 3 does not (60
        // is not > 99).
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_sponge").owned > statLevel);
    }
}

public class Ach_Sponge_2 : AchievementFactory
{
    public Ach_Sponge_2()
    {
        setAchievementType("ac_sponge_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_sponge").owned > statLevel);
    }
}

public class Ach_Sponge_3 : AchievementFactory
{
    public Ach_Sponge_3()
    {
        setAchievementType("ac_sponge_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_sponge").owned > statLevel);
    }
}

public class Ach_Sponge_4 : AchievementFactory
{
    public Ach_Sponge_4()
    {
        setAchievementType("ac_sponge_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_sponge").owned > statLevel);
    }
}

public class Ach_Sponge_5 : AchievementFactory
{
    public Ach_Sponge_5()
    {
        setAchievementType("ac_sponge_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_sponge").owned > statLevel);
    }
}

/// <summary>
/// Jellyfish tiers read item_jelly_fish.
/// </summary>
public class Ach_Jelly_1 : AchievementFactory
{
    /// <summary>
    /// Jellyfish tiers are keyed ac_jelly_n and count item_jelly_fish, which has an underscore the
    /// type key lacks.
    /// </summary>
    public Ach_Jelly_1()
    {
        setAchievementType("ac_jelly_1");
        // True once more than 24 jellyfish are owned.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_jelly_fish").owned > statLevel);
    }
}

public class Ach_Jelly_2 : AchievementFactory
{
    public Ach_Jelly_2()
    {
        setAchievementType("ac_jelly_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_jelly_fish").owned > statLevel);
    }
}

public class Ach_Jelly_3 : AchievementFactory
{
    public Ach_Jelly_3()
    {
        setAchievementType("ac_jelly_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_jelly_fish").owned > statLevel);
    }
}

public class Ach_Jelly_4 : AchievementFactory
{
    public Ach_Jelly_4()
    {
        setAchievementType("ac_jelly_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_jelly_fish").owned > statLevel);
    }
}

public class Ach_Jelly_5 : AchievementFactory
{
    public Ach_Jelly_5()
    {
        setAchievementType("ac_jelly_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_jelly_fish").owned > statLevel);
    }
}

/// <summary>
/// Flatworm tiers read item_flat_worm.
/// </summary>
public class Ach_Flatworm_1 : AchievementFactory
{
    /// <summary>
    /// The type keys here are ac_flat_n, not a form built from the class name Ach_Flatworm, so code
    /// that refers to these achievements by key must use ac_flat_.
    /// </summary>
    public Ach_Flatworm_1()
    {
        setAchievementType("ac_flat_1");
        // Tier 1 needs a flat worm count above 24.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_flat_worm").owned > statLevel);
    }
}

public class Ach_Flatworm_2 : AchievementFactory
{
    public Ach_Flatworm_2()
    {
        setAchievementType("ac_flat_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_flat_worm").owned > statLevel);
    }
}

public class Ach_Flatworm_3 : AchievementFactory
{
    public Ach_Flatworm_3()
    {
        setAchievementType("ac_flat_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_flat_worm").owned > statLevel);
    }
}

public class Ach_Flatworm_4 : AchievementFactory
{
    public Ach_Flatworm_4()
    {
        setAchievementType("ac_flat_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_flat_worm").owned > statLevel);
    }
}

public class Ach_Flatworm_5 : AchievementFactory
{
    public Ach_Flatworm_5()
    {
        setAchievementType("ac_flat_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_flat_worm").owned > statLevel);
    }
}

/// <summary>
/// Fish tiers read item_fish.
/// </summary>
public class Ach_Fish_1 : AchievementFactory
{
    /// <summary>
    /// Fish tiers read item_fish, and the thresholds rise from 24 to 249 as in the other families.
    /// </summary>
    public Ach_Fish_1()
    {
        setAchievementType("ac_fish_1");
        // At exactly 24 fish this tier is still unmet; at 25 it is met.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_fish").owned > statLevel);
    }
}

public class Ach_Fish_2 : AchievementFactory
{
    public Ach_Fish_2()
    {
        setAchievementType("ac_fish_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_fish").owned > statLevel);
    }
}

public class Ach_Fish_3 : AchievementFactory
{
    public Ach_Fish_3()
    {
        setAchievementType("ac_fish_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_fish").owned > statLevel);
    }
}

public class Ach_Fish_4 : AchievementFactory
{
    public Ach_Fish_4()
    {
        setAchievementType("ac_fish_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_fish").owned > statLevel);
    }
}

public class Ach_Fish_5 : AchievementFactory
{
    public Ach_Fish_5()
    {
        setAchievementType("ac_fish_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_fish").owned > statLevel);
    }
}

/// <summary>
/// Reptile tiers read item_lizard.
/// </summary>
public class Ach_Reptile_1 : AchievementFactory
{
    /// <summary>
    /// Reptile tiers are keyed ac_reptile_n but count item_lizard.
    /// </summary>
    public Ach_Reptile_1()
    {
        setAchievementType("ac_reptile_1");
        // A lizard count of 25 or more meets tier 1.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_lizard").owned > statLevel);
    }
}

public class Ach_Reptile_2 : AchievementFactory
{
    public Ach_Reptile_2()
    {
        setAchievementType("ac_reptile_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_lizard").owned > statLevel);
    }
}

public class Ach_Reptile_3 : AchievementFactory
{
    public Ach_Reptile_3()
    {
        setAchievementType("ac_reptile_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_lizard").owned > statLevel);
    }
}

public class Ach_Reptile_4 : AchievementFactory
{
    public Ach_Reptile_4()
    {
        setAchievementType("ac_reptile_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_lizard").owned > statLevel);
    }
}

public class Ach_Reptile_5 : AchievementFactory
{
    public Ach_Reptile_5()
    {
        setAchievementType("ac_reptile_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_lizard").owned > statLevel);
    }
}

/// <summary>
/// Mammal tiers read item_mammal.
/// </summary>
public class Ach_Mammal_1 : AchievementFactory
{
    /// <summary>
    /// Mammal tiers read item_mammal, one of the item_ keys shared with the other creature
    /// families.
    /// </summary>
    public Ach_Mammal_1()
    {
        setAchievementType("ac_mammal_1");
        // Tier 1: item_mammal owned must be greater than 24.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_mammal").owned > statLevel);
    }
}

public class Ach_Mammal_2 : AchievementFactory
{
    public Ach_Mammal_2()
    {
        setAchievementType("ac_mammal_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_mammal").owned > statLevel);
    }
}

public class Ach_Mammal_3 : AchievementFactory
{
    public Ach_Mammal_3()
    {
        setAchievementType("ac_mammal_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_mammal").owned > statLevel);
    }
}

public class Ach_Mammal_4 : AchievementFactory
{
    public Ach_Mammal_4()
    {
        setAchievementType("ac_mammal_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_mammal").owned > statLevel);
    }
}

public class Ach_Mammal_5 : AchievementFactory
{
    public Ach_Mammal_5()
    {
        setAchievementType("ac_mammal_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_mammal").owned > statLevel);
    }
}

/// <summary>
/// Human tiers read item_humen.
/// </summary>
public class Ach_Human_1 : AchievementFactory
{
    /// <summary>
    /// Human tiers are keyed ac_human_n and count item_humen, the key spelled as written here.
    /// </summary>
    public Ach_Human_1()
    {
        setAchievementType("ac_human_1");
        // Tier 1 completes at 25 humen owned.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_humen").owned > statLevel);
    }
}

public class Ach_Human_2 : AchievementFactory
{
    public Ach_Human_2()
    {
        setAchievementType("ac_human_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_humen").owned > statLevel);
    }
}

public class Ach_Human_3 : AchievementFactory
{
    public Ach_Human_3()
    {
        setAchievementType("ac_human_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_humen").owned > statLevel);
    }
}

public class Ach_Human_4 : AchievementFactory
{
    public Ach_Human_4()
    {
        setAchievementType("ac_human_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("item_humen").owned > statLevel);
    }
}

public class Ach_Human_5 : AchievementFactory
{
    public Ach_Human_5()
    {
        setAchievementType("ac_human_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        // Top human tier: item_humen owned must exceed 249.
        return (ItemInfo.FindItem("item_humen").owned > statLevel);
    }
}

/// <summary>
/// Cyborg tiers read i_cyborg.
/// </summary>
public class Ach_Cyborg_1 : AchievementFactory
{
    /// <summary>
    /// From here on several families read i_ keys instead of item_ keys; cyborg tiers count
    /// i_cyborg.
    /// </summary>
    public Ach_Cyborg_1()
    {
        setAchievementType("ac_cyborg_1");
        // 25 cyborgs or more meets this tier.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("i_cyborg").owned > statLevel);
    }
}

public class Ach_Cyborg_2 : AchievementFactory
{
    public Ach_Cyborg_2()
    {
        setAchievementType("ac_cyborg_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("i_cyborg").owned > statLevel);
    }
}

public class Ach_Cyborg_3 : AchievementFactory
{
    public Ach_Cyborg_3()
    {
        setAchievementType("ac_cyborg_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("i_cyborg").owned > statLevel);
    }
}

public class Ach_Cyborg_4 : AchievementFactory
{
    public Ach_Cyborg_4()
    {
        setAchievementType("ac_cyborg_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("i_cyborg").owned > statLevel);
    }
}

public class Ach_Cyborg_5 : AchievementFactory
{
    public Ach_Cyborg_5()
    {
        setAchievementType("ac_cyborg_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("i_cyborg").owned > statLevel);
    }
}

/// <summary>
/// Superhuman tiers read i_super_human.
/// </summary>
public class Ach_Super_1 : AchievementFactory
{
    /// <summary>
    /// Superhuman tiers are keyed ac_superhuman_n, which differs from the class name Ach_Super, and
    /// count i_super_human.
    /// </summary>
    public Ach_Super_1()
    {
        setAchievementType("ac_superhuman_1");
        // Tier 1 needs more than 24 i_super_human owned.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("i_super_human").owned > statLevel);
    }
}

public class Ach_Super_2 : AchievementFactory
{
    public Ach_Super_2()
    {
        setAchievementType("ac_superhuman_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("i_super_human").owned > statLevel);
    }
}

public class Ach_Super_3 : AchievementFactory
{
    public Ach_Super_3()
    {
        setAchievementType("ac_superhuman_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("i_super_human").owned > statLevel);
    }
}

public class Ach_Super_4 : AchievementFactory
{
    public Ach_Super_4()
    {
        setAchievementType("ac_superhuman_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("i_super_human").owned > statLevel);
    }
}

public class Ach_Super_5 : AchievementFactory
{
    public Ach_Super_5()
    {
        setAchievementType("ac_superhuman_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("i_super_human").owned > statLevel);
    }
}

/// <summary>
/// Colonist tiers read i_extraterrest_human.
/// </summary>
public class Ach_Colonist_1 : AchievementFactory
{
    /// <summary>
    /// Colonist tiers count i_extraterrest_human under keys ac_colonist_1 to ac_colonist_5.
    /// </summary>
    public Ach_Colonist_1()
    {
        setAchievementType("ac_colonist_1");
        // For example, 100 owned passes tiers 1 to 3 (above 24, 49 and 99) but not tier 4, which
        // needs more than 149.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("i_extraterrest_human").owned > statLevel);
    }
}

public class Ach_Colonist_2 : AchievementFactory
{
    public Ach_Colonist_2()
    {
        setAchievementType("ac_colonist_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("i_extraterrest_human").owned > statLevel);
    }
}

public class Ach_Colonist_3 : AchievementFactory
{
    public Ach_Colonist_3()
    {
        setAchievementType("ac_colonist_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("i_extraterrest_human").owned > statLevel);
    }
}

public class Ach_Colonist_4 : AchievementFactory
{
    public Ach_Colonist_4()
    {
        setAchievementType("ac_colonist_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("i_extraterrest_human").owned > statLevel);
    }
}

public class Ach_Colonist_5 : AchievementFactory
{
    public Ach_Colonist_5()
    {
        setAchievementType("ac_colonist_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("i_extraterrest_human").owned > statLevel);
    }
}

/// <summary>
/// Stone Age tiers read tech_survival.
/// </summary>
public class Ach_Stone_1 : AchievementFactory
{
    /// <summary>
    /// The age families from here count tech_ items rather than creatures. Stone tiers read
    /// tech_survival, so their condition follows that tech's owned count.
    /// </summary>
    public Ach_Stone_1()
    {
        setAchievementType("ac_stone_1");
        // Tier 1 requires tech_survival owned above 24.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_survival").owned > statLevel);
    }
}

public class Ach_Stone_2 : AchievementFactory
{
    public Ach_Stone_2()
    {
        setAchievementType("ac_stone_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_survival").owned > statLevel);
    }
}

public class Ach_Stone_3 : AchievementFactory
{
    public Ach_Stone_3()
    {
        setAchievementType("ac_stone_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_survival").owned > statLevel);
    }
}

public class Ach_Stone_4 : AchievementFactory
{
    public Ach_Stone_4()
    {
        setAchievementType("ac_stone_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_survival").owned > statLevel);
    }
}

public class Ach_Stone_5 : AchievementFactory
{
    public Ach_Stone_5()
    {
        setAchievementType("ac_stone_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_survival").owned > statLevel);
    }
}

/// <summary>
/// Neolithic tiers read tech_production.
/// </summary>
public class Ach_Neo_1 : AchievementFactory
{
    /// <summary>
    /// Neolithic tiers read tech_production with keys ac_neo_1 to ac_neo_5.
    /// </summary>
    public Ach_Neo_1()
    {
        setAchievementType("ac_neo_1");
        // tech_production owned of 25 or more meets this tier.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_production").owned > statLevel);
    }
}

public class Ach_Neo_2 : AchievementFactory
{
    public Ach_Neo_2()
    {
        setAchievementType("ac_neo_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_production").owned > statLevel);
    }
}

public class Ach_Neo_3 : AchievementFactory
{
    public Ach_Neo_3()
    {
        setAchievementType("ac_neo_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_production").owned > statLevel);
    }
}

public class Ach_Neo_4 : AchievementFactory
{
    public Ach_Neo_4()
    {
        setAchievementType("ac_neo_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_production").owned > statLevel);
    }
}

public class Ach_Neo_5 : AchievementFactory
{
    public Ach_Neo_5()
    {
        setAchievementType("ac_neo_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_production").owned > statLevel);
    }
}

/// <summary>
/// Bronze Age tiers read tech_culture.
/// </summary>
public class Ach_Bronze_1 : AchievementFactory
{
    /// <summary>
    /// Bronze tiers count tech_culture, under keys ac_bronze_n.
    /// </summary>
    public Ach_Bronze_1()
    {
        setAchievementType("ac_bronze_1");
        // True once tech_culture owned exceeds 24.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_culture").owned > statLevel);
    }
}

public class Ach_Bronze_2 : AchievementFactory
{
    public Ach_Bronze_2()
    {
        setAchievementType("ac_bronze_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_culture").owned > statLevel);
    }
}

public class Ach_Bronze_3 : AchievementFactory
{
    public Ach_Bronze_3()
    {
        setAchievementType("ac_bronze_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_culture").owned > statLevel);
    }
}

public class Ach_Bronze_4 : AchievementFactory
{
    public Ach_Bronze_4()
    {
        setAchievementType("ac_bronze_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_culture").owned > statLevel);
    }
}

public class Ach_Bronze_5 : AchievementFactory
{
    public Ach_Bronze_5()
    {
        setAchievementType("ac_bronze_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_culture").owned > statLevel);
    }
}

/// <summary>
/// Iron Age tiers read tech_warfare.
/// </summary>
public class Ach_Iron_1 : AchievementFactory
{
    /// <summary>
    /// Iron tiers count tech_warfare; their keys are ac_iron_n, separate from the named
    /// ach_iron_age achievement.
    /// </summary>
    public Ach_Iron_1()
    {
        setAchievementType("ac_iron_1");
        // Met from 25 tech_warfare owned.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_warfare").owned > statLevel);
    }
}

public class Ach_Iron_2 : AchievementFactory
{
    public Ach_Iron_2()
    {
        setAchievementType("ac_iron_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_warfare").owned > statLevel);
    }
}

public class Ach_Iron_3 : AchievementFactory
{
    public Ach_Iron_3()
    {
        setAchievementType("ac_iron_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_warfare").owned > statLevel);
    }
}

public class Ach_Iron_4 : AchievementFactory
{
    public Ach_Iron_4()
    {
        setAchievementType("ac_iron_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_warfare").owned > statLevel);
    }
}

public class Ach_Iron_5 : AchievementFactory
{
    public Ach_Iron_5()
    {
        setAchievementType("ac_iron_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_warfare").owned > statLevel);
    }
}

/// <summary>
/// Middle Ages tiers read tech_economy.
/// </summary>
public class Ach_Middle_1 : AchievementFactory
{
    /// <summary>
    /// Middle tiers read tech_economy under keys ac_middle_1 to ac_middle_5.
    /// </summary>
    public Ach_Middle_1()
    {
        setAchievementType("ac_middle_1");
        // The first whole tech_economy count that satisfies this tier is 25.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_economy").owned > statLevel);
    }
}

public class Ach_Middle_2 : AchievementFactory
{
    public Ach_Middle_2()
    {
        setAchievementType("ac_middle_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_economy").owned > statLevel);
    }
}

public class Ach_Middle_3 : AchievementFactory
{
    public Ach_Middle_3()
    {
        setAchievementType("ac_middle_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_economy").owned > statLevel);
    }
}

public class Ach_Middle_4 : AchievementFactory
{
    public Ach_Middle_4()
    {
        setAchievementType("ac_middle_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_economy").owned > statLevel);
    }
}

public class Ach_Middle_5 : AchievementFactory
{
    public Ach_Middle_5()
    {
        setAchievementType("ac_middle_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_economy").owned > statLevel);
    }
}

/// <summary>
/// Age of Discovery tiers read tech_empire.
/// </summary>
public class Ach_Discovery_1 : AchievementFactory
{
    /// <summary>
    /// Discovery tiers count tech_empire, under keys ac_discovery_n.
    /// </summary>
    public Ach_Discovery_1()
    {
        setAchievementType("ac_discovery_1");
        // Requires tech_empire owned above 24.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_empire").owned > statLevel);
    }
}

public class Ach_Discovery_2 : AchievementFactory
{
    public Ach_Discovery_2()
    {
        setAchievementType("ac_discovery_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_empire").owned > statLevel);
    }
}

public class Ach_Discovery_3 : AchievementFactory
{
    public Ach_Discovery_3()
    {
        setAchievementType("ac_discovery_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_empire").owned > statLevel);
    }
}

public class Ach_Discovery_4 : AchievementFactory
{
    public Ach_Discovery_4()
    {
        setAchievementType("ac_discovery_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_empire").owned > statLevel);
    }
}

public class Ach_Discovery_5 : AchievementFactory
{
    public Ach_Discovery_5()
    {
        setAchievementType("ac_discovery_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_empire").owned > statLevel);
    }
}

/// <summary>
/// Scientific Revolution tiers read tech_scientific_rev.
/// </summary>
public class Ach_Sci_Rev_1 : AchievementFactory
{
    /// <summary>
    /// Sci_Rev tiers read tech_scientific_rev with keys ac_sci_rev_1 to ac_sci_rev_5.
    /// </summary>
    public Ach_Sci_Rev_1()
    {
        setAchievementType("ac_sci_rev_1");
        // Met at 25 or more tech_scientific_rev owned.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_scientific_rev").owned > statLevel);
    }
}

public class Ach_Sci_Rev_2 : AchievementFactory
{
    public Ach_Sci_Rev_2()
    {
        setAchievementType("ac_sci_rev_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_scientific_rev").owned > statLevel);
    }
}

public class Ach_Sci_Rev_3 : AchievementFactory
{
    public Ach_Sci_Rev_3()
    {
        setAchievementType("ac_sci_rev_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_scientific_rev").owned > statLevel);
    }
}

public class Ach_Sci_Rev_4 : AchievementFactory
{
    public Ach_Sci_Rev_4()
    {
        setAchievementType("ac_sci_rev_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_scientific_rev").owned > statLevel);
    }
}

public class Ach_Sci_Rev_5 : AchievementFactory
{
    public Ach_Sci_Rev_5()
    {
        setAchievementType("ac_sci_rev_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_scientific_rev").owned > statLevel);
    }
}

/// <summary>
/// Industrial Revolution tiers read tech_mass_production.
/// </summary>
public class Ach_Industrial_1 : AchievementFactory
{
    /// <summary>
    /// Industrial tiers count tech_mass_production, a different item from the named ach_mass_prod
    /// achievement's key.
    /// </summary>
    public Ach_Industrial_1()
    {
        setAchievementType("ac_industrial_1");
        // tech_mass_production owned must exceed 24 here.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_mass_production").owned > statLevel);
    }
}

public class Ach_Industrial_2 : AchievementFactory
{
    public Ach_Industrial_2()
    {
        setAchievementType("ac_industrial_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_mass_production").owned > statLevel);
    }
}

public class Ach_Industrial_3 : AchievementFactory
{
    public Ach_Industrial_3()
    {
        setAchievementType("ac_industrial_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_mass_production").owned > statLevel);
    }
}

public class Ach_Industrial_4 : AchievementFactory
{
    public Ach_Industrial_4()
    {
        setAchievementType("ac_industrial_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_mass_production").owned > statLevel);
    }
}

public class Ach_Industrial_5 : AchievementFactory
{
    public Ach_Industrial_5()
    {
        setAchievementType("ac_industrial_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_mass_production").owned > statLevel);
    }
}

/// <summary>
/// Atomic Age tiers read tech_mass_media.
/// </summary>
public class Ach_Atomic_1 : AchievementFactory
{
    /// <summary>
    /// Atomic tiers count tech_mass_media under keys ac_atomic_n.
    /// </summary>
    public Ach_Atomic_1()
    {
        setAchievementType("ac_atomic_1");
        // 25 tech_mass_media owned meets tier 1.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_mass_media").owned > statLevel);
    }
}

public class Ach_Atomic_2 : AchievementFactory
{
    public Ach_Atomic_2()
    {
        setAchievementType("ac_atomic_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_mass_media").owned > statLevel);
    }
}

public class Ach_Atomic_3 : AchievementFactory
{
    public Ach_Atomic_3()
    {
        setAchievementType("ac_atomic_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_mass_media").owned > statLevel);
    }
}

public class Ach_Atomic_4 : AchievementFactory
{
    public Ach_Atomic_4()
    {
        setAchievementType("ac_atomic_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_mass_media").owned > statLevel);
    }
}

public class Ach_Atomic_5 : AchievementFactory
{
    public Ach_Atomic_5()
    {
        setAchievementType("ac_atomic_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_mass_media").owned > statLevel);
    }
}

/// <summary>
/// Information Age tiers read tech_information_technoligy.
/// </summary>
public class Ach_Info_1 : AchievementFactory
{
    /// <summary>
    /// Info tiers read tech_information_technoligy, the key spelled as written, with keys ac_info_1
    /// to ac_info_5.
    /// </summary>
    public Ach_Info_1()
    {
        setAchievementType("ac_info_1");
        // Tier 1 is met once the count passes 24.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_information_technoligy").owned > statLevel);
    }
}

public class Ach_Info_2 : AchievementFactory
{
    public Ach_Info_2()
    {
        setAchievementType("ac_info_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_information_technoligy").owned > statLevel);
    }
}

public class Ach_Info_3 : AchievementFactory
{
    public Ach_Info_3()
    {
        setAchievementType("ac_info_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_information_technoligy").owned > statLevel);
    }
}

public class Ach_Info_4 : AchievementFactory
{
    public Ach_Info_4()
    {
        setAchievementType("ac_info_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_information_technoligy").owned > statLevel);
    }
}

public class Ach_Info_5 : AchievementFactory
{
    public Ach_Info_5()
    {
        setAchievementType("ac_info_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_information_technoligy").owned > statLevel);
    }
}

/// <summary>
/// Emergent Age tiers read tech_emergent_technoligy.
/// </summary>
public class Ach_Emergent_1 : AchievementFactory
{
    /// <summary>
    /// Emergent tiers count tech_emergent_technoligy under keys ac_emergent_n.
    /// </summary>
    public Ach_Emergent_1()
    {
        setAchievementType("ac_emergent_1");
        // 25 or more owned meets this tier.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_emergent_technoligy").owned > statLevel);
    }
}

public class Ach_Emergent_2 : AchievementFactory
{
    public Ach_Emergent_2()
    {
        setAchievementType("ac_emergent_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_emergent_technoligy").owned > statLevel);
    }
}

public class Ach_Emergent_3 : AchievementFactory
{
    public Ach_Emergent_3()
    {
        setAchievementType("ac_emergent_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_emergent_technoligy").owned > statLevel);
    }
}

public class Ach_Emergent_4 : AchievementFactory
{
    public Ach_Emergent_4()
    {
        setAchievementType("ac_emergent_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_emergent_technoligy").owned > statLevel);
    }
}

public class Ach_Emergent_5 : AchievementFactory
{
    public Ach_Emergent_5()
    {
        setAchievementType("ac_emergent_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_emergent_technoligy").owned > statLevel);
    }
}

/// <summary>
/// Singularity tiers read tech_singularity. ItemDefs has no ac_sing_* entries; Achievement adds
/// them.
/// </summary>
public class Ach_Sing_1 : AchievementFactory
{
    /// <summary>
    /// tech_singularity is the same item whose owned count complete_achievement_singularity sets to
    /// zero when the reboot offer opens. After that reset these tiers compare 0 against their
    /// thresholds and return false until the count climbs again.
    /// </summary>
    public Ach_Sing_1()
    {
        setAchievementType("ac_sing_1");
        // Tier 1 needs tech_singularity owned above 24; right after the reset this is false.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_singularity").owned > statLevel);
    }
}

public class Ach_Sing_2 : AchievementFactory
{
    public Ach_Sing_2()
    {
        setAchievementType("ac_sing_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_singularity").owned > statLevel);
    }
}

public class Ach_Sing_3 : AchievementFactory
{
    public Ach_Sing_3()
    {
        setAchievementType("ac_sing_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_singularity").owned > statLevel);
    }
}

public class Ach_Sing_4 : AchievementFactory
{
    public Ach_Sing_4()
    {
        setAchievementType("ac_sing_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_singularity").owned > statLevel);
    }
}

public class Ach_Sing_5 : AchievementFactory
{
    public Ach_Sing_5()
    {
        setAchievementType("ac_sing_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("tech_singularity").owned > statLevel);
    }
}

/// <summary>
/// Sentient android tiers read i_sentient_android.
/// </summary>
public class Ach_Sentient_Android_1 : AchievementFactory
{
    /// <summary>
    /// Sentient android tiers read i_sentient_android, which is distinct from the t_android item
    /// the Android tiers count.
    /// </summary>
    public Ach_Sentient_Android_1()
    {
        setAchievementType("ac_sentient_android_1");
        // Met at 25 or more sentient androids.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("i_sentient_android").owned > statLevel);
    }
}

public class Ach_Sentient_Android_2 : AchievementFactory
{
    public Ach_Sentient_Android_2()
    {
        setAchievementType("ac_sentient_android_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("i_sentient_android").owned > statLevel);
    }
}

public class Ach_Sentient_Android_3 : AchievementFactory
{
    public Ach_Sentient_Android_3()
    {
        setAchievementType("ac_sentient_android_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("i_sentient_android").owned > statLevel);
    }
}

public class Ach_Sentient_Android_4 : AchievementFactory
{
    public Ach_Sentient_Android_4()
    {
        setAchievementType("ac_sentient_android_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("i_sentient_android").owned > statLevel);
    }
}

public class Ach_Sentient_Android_5 : AchievementFactory
{
    public Ach_Sentient_Android_5()
    {
        setAchievementType("ac_sentient_android_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("i_sentient_android").owned > statLevel);
    }
}

/// <summary>
/// Mars rover tiers read m_rover.
/// </summary>
public class Ach_Rover_1 : AchievementFactory
{
    /// <summary>
    /// The Mars families from here read m_ keys. Rover tiers count m_rover.
    /// </summary>
    public Ach_Rover_1()
    {
        setAchievementType("ac_rover_1");
        // Tier 1 requires m_rover owned above 24.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_rover").owned > statLevel);
    }
}

public class Ach_Rover_2 : AchievementFactory
{
    public Ach_Rover_2()
    {
        setAchievementType("ac_rover_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_rover").owned > statLevel);
    }
}

public class Ach_Rover_3 : AchievementFactory
{
    public Ach_Rover_3()
    {
        setAchievementType("ac_rover_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_rover").owned > statLevel);
    }
}

public class Ach_Rover_4 : AchievementFactory
{
    public Ach_Rover_4()
    {
        setAchievementType("ac_rover_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_rover").owned > statLevel);
    }
}

public class Ach_Rover_5 : AchievementFactory
{
    public Ach_Rover_5()
    {
        setAchievementType("ac_rover_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_rover").owned > statLevel);
    }
}

/// <summary>
/// Mars expedition tiers read m_human_expedition.
/// </summary>
public class Ach_Expedition_1 : AchievementFactory
{
    /// <summary>
    /// Expedition tiers count m_human_expedition under keys ac_expedition_n.
    /// </summary>
    public Ach_Expedition_1()
    {
        setAchievementType("ac_expedition_1");
        // 25 expeditions or more satisfies this tier.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_human_expedition").owned > statLevel);
    }
}

public class Ach_Expedition_2 : AchievementFactory
{
    public Ach_Expedition_2()
    {
        setAchievementType("ac_expedition_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_human_expedition").owned > statLevel);
    }
}

public class Ach_Expedition_3 : AchievementFactory
{
    public Ach_Expedition_3()
    {
        setAchievementType("ac_expedition_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_human_expedition").owned > statLevel);
    }
}

public class Ach_Expedition_4 : AchievementFactory
{
    public Ach_Expedition_4()
    {
        setAchievementType("ac_expedition_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_human_expedition").owned > statLevel);
    }
}

public class Ach_Expedition_5 : AchievementFactory
{
    public Ach_Expedition_5()
    {
        setAchievementType("ac_expedition_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_human_expedition").owned > statLevel);
    }
}

/// <summary>
/// Mars settlement tiers read m_settlement.
/// </summary>
public class Ach_Settlement_1 : AchievementFactory
{
    /// <summary>
    /// Settlement tiers read m_settlement with keys ac_settlement_1 to ac_settlement_5.
    /// </summary>
    public Ach_Settlement_1()
    {
        setAchievementType("ac_settlement_1");
        // Met once m_settlement owned exceeds 24.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_settlement").owned > statLevel);
    }
}

public class Ach_Settlement_2 : AchievementFactory
{
    public Ach_Settlement_2()
    {
        setAchievementType("ac_settlement_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_settlement").owned > statLevel);
    }
}

public class Ach_Settlement_3 : AchievementFactory
{
    public Ach_Settlement_3()
    {
        setAchievementType("ac_settlement_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_settlement").owned > statLevel);
    }
}

public class Ach_Settlement_4 : AchievementFactory
{
    public Ach_Settlement_4()
    {
        setAchievementType("ac_settlement_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_settlement").owned > statLevel);
    }
}

public class Ach_Settlement_5 : AchievementFactory
{
    public Ach_Settlement_5()
    {
        setAchievementType("ac_settlement_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_settlement").owned > statLevel);
    }
}

/// <summary>
/// Martian factory tiers read m_martian_factory.
/// </summary>
public class Ach_M_Factory_1 : AchievementFactory
{
    /// <summary>
    /// Factory tiers count m_martian_factory, but their type keys are ac_factory_n, without any
    /// Mars marker.
    /// </summary>
    public Ach_M_Factory_1()
    {
        setAchievementType("ac_factory_1");
        // Tier 1 passes from 25 martian factories owned.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_martian_factory").owned > statLevel);
    }
}

public class Ach_M_Factory_2 : AchievementFactory
{
    public Ach_M_Factory_2()
    {
        setAchievementType("ac_factory_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_martian_factory").owned > statLevel);
    }
}

public class Ach_M_Factory_3 : AchievementFactory
{
    public Ach_M_Factory_3()
    {
        setAchievementType("ac_factory_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_martian_factory").owned > statLevel);
    }
}

public class Ach_M_Factory_4 : AchievementFactory
{
    public Ach_M_Factory_4()
    {
        setAchievementType("ac_factory_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_martian_factory").owned > statLevel);
    }
}

public class Ach_M_Factory_5 : AchievementFactory
{
    public Ach_M_Factory_5()
    {
        setAchievementType("ac_factory_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_martian_factory").owned > statLevel);
    }
}

/// <summary>
/// Martian city tiers read m_first_city.
/// </summary>
public class Ach_M_City_1 : AchievementFactory
{
    /// <summary>
    /// City tiers count m_first_city under keys ac_city_1 to ac_city_5, which again differ from the
    /// class name Ach_M_City.
    /// </summary>
    public Ach_M_City_1()
    {
        setAchievementType("ac_city_1");
        // For example, with m_first_city owned at 150, tiers 1 to 4 pass (150 > 149) and tier 5
        // still needs more than 249.
        statLevel = 24;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_first_city").owned > statLevel);
    }
}

public class Ach_M_City_2 : AchievementFactory
{
    public Ach_M_City_2()
    {
        setAchievementType("ac_city_2");
        statLevel = 49;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_first_city").owned > statLevel);
    }
}

public class Ach_M_City_3 : AchievementFactory
{
    public Ach_M_City_3()
    {
        setAchievementType("ac_city_3");
        statLevel = 99;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_first_city").owned > statLevel);
    }
}

public class Ach_M_City_4 : AchievementFactory
{
    public Ach_M_City_4()
    {
        setAchievementType("ac_city_4");
        statLevel = 149;
    }

    public override bool requermentMeet()
    {
        return (ItemInfo.FindItem("m_first_city").owned > statLevel);
    }
}

public class Ach_M_City_5 : AchievementFactory
{
    public Ach_M_City_5()
    {
        setAchievementType("ac_city_5");
        statLevel = 249;
    }

    public override bool requermentMeet()
    {
        // Last tier in the list: true only when m_first_city owned is above 249, so 250 is the
        // first whole count that passes.
        return (ItemInfo.FindItem("m_first_city").owned > statLevel);
    }
}
