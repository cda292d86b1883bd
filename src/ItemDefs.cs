/*
 * Declares the string keys that name items, effects, tech entries, achievements, stats and
 * game-state flags, along with private double constants for costs, a multiplier pair and income
 * ratios, two static ItemInfo fields and a static ItemInfo array. Every key is a const: its value
 * is fixed when the code is compiled, it needs no instance and no setup call, and any code can
 * read it as ItemDefs.NAME. The doubles and the array are private to the class. The static fields
 * are the only values that can change; each is a single slot shared by every ItemDefs component
 * and by the class itself, and it holds its type's default until some code assigns it. A key means
 * something only to code that compares strings against it, so the value, not the identifier, is
 * what has to stay stable.
 */
using UnityEngine;

public partial class ItemDefs : MonoBehaviour
{
	/// <summary>
	/// Eleven base costs climb from 15 to 67,000,000,000, and each is larger than the one before
	/// it. All of them are whole numbers far below 2^53 (about 9.0e15), so a double stores every
	/// one exactly, with no rounding.
	/// </summary>
	private const double BASECOST_1 = 15.0;

	/// <summary>
	/// 100 / 15 ≈ 6.67 is the step from the first base cost to this one. The steps after it are 6,
	/// 5, 3.33, 4, 5, 8.33, 44.07, 22.54 and 40.47, so the series does not grow by a fixed ratio
	/// and cannot be rebuilt from one multiplier.
	/// </summary>
	private const double BASECOST_2 = 100.0;

	/// <summary>
	/// 600 / 100 = 6. As written the series is strictly increasing, so sorting the eleven values by
	/// size gives the same order as their numeric suffixes; a change that breaks this would make
	/// the two orders disagree.
	/// </summary>
	private const double BASECOST_3 = 600.0;

	/// <summary>
	/// 3000 / 600 = 5, and 3000 is 200 times BASECOST_1 (3000 / 15).
	/// </summary>
	private const double BASECOST_4 = 3000.0;

	/// <summary>
	/// 10000 / 3000 ≈ 3.33, the smallest step anywhere in the series.
	/// </summary>
	private const double BASECOST_5 = 10000.0;

	/// <summary>
	/// 40000 / 10000 = 4.
	/// </summary>
	private const double BASECOST_6 = 40000.0;

	/// <summary>
	/// 200000 / 40000 = 5; the steps after this one are much larger.
	/// </summary>
	private const double BASECOST_7 = 200000.0;

	/// <summary>
	/// 1666666 / 200000 ≈ 8.33, the first step in the series that is not a whole number.
	/// </summary>
	private const double BASECOST_8 = 1666666.0;

	/// <summary>
	/// 73456789 / 1666666 ≈ 44.07, the largest step in the series.
	/// </summary>
	private const double BASECOST_9 = 73456789.0;

	/// <summary>
	/// 1655555505 / 73456789 ≈ 22.54. This is the last base cost that fits in a 32-bit int, whose
	/// maximum is 2,147,483,647.
	/// </summary>
	private const double BASECOST_10 = 1655555505.0;

	/// <summary>
	/// 67000000000 / 1655555505 ≈ 40.47. At about 31 times int.MaxValue, this value needs a long or
	/// a double; an explicit cast to int cannot hold it.
	/// </summary>
	private const double BASECOST_11 = 67000000000.0;

	/// <summary>
	/// The f suffix makes the literal a float first. The float nearest to 2.3 is
	/// 2.2999999523162841796875, and widening it to double keeps that value, so this constant is
	/// not the double nearest 2.3. A test against 2.3 written without the suffix returns false.
	/// </summary>
	private const double CIVDEX = 2.3f;

	/// <summary>
	/// 38657168 / 35672 ≈ 1083.7, so the second multiplier is roughly a thousand times this one.
	/// Both are whole-valued and exact as doubles.
	/// </summary>
	private const double PRODUCTION_MULTIPLIER_75 = 35672.0;

	private const double PRODUCTION_MULTIPLIER_125 = 38657168.0;

	/// <summary>
	/// The three ratios rise together: 8000 is 20 times 400, and 130000 is 325 times 400 and 16.25
	/// times 8000.
	/// </summary>
	private const double BASECOST_INCOME_RATIO = 400.0;

	private const double BASECOST_INCOME_RATIO_POST_SING = 8000.0;

	private const double BASECOST_INCOME_RATIO_MARS = 130000.0;

	// EFFECT DEF'S
	public const string ITEM_ERROR = "item_error";

	/// <summary>
	/// A key matches only under exact equality. C# string == and string.Equals without options
	/// compare ordinally and case-sensitively, so 'Effect_Evo_Tap', or the key with a trailing
	/// space, would not match. Because each key is const, it can also label a switch case or serve
	/// as an attribute argument, which a static readonly field could not.
	/// </summary>
	public const string EFFECT_EVO_TAP = "effect_evo_tap";

	/// <summary>
	/// 'effect_evo_offer' and 'effect_evo_tap' share the prefix 'effect_evo_', so telling the two
	/// apart needs the whole string, not a prefix test.
	/// </summary>
	public const string EFFECT_EVO_OFFER = "effect_evo_offer";

	public const string EFFECT_IDEA_OFFER = "effect_idea_offer";

	/// <summary>
	/// A public const string is copied into each compiled caller. A caller built in another
	/// assembly keeps the old text after a value here changes, until that caller is compiled again;
	/// within one assembly the change reaches every use at the next build.
	/// </summary>
	public const string EFFECT_IDEA_TAP = "effect_idea_tap";

	/// <summary>
	/// The A_SPEED_ keys further down are separate 'a_speed_&lt;n&gt;' strings and never equal
	/// 'effect_game_speed'.
	/// </summary>
	public const string EFFECT_GAME_SPEED = "effect_game_speed";

	/// <summary>
	/// 'effect_evo_tap' is a prefix of this value, so StartsWith(EFFECT_EVO_TAP) would also accept
	/// 'effect_evo_tap_precent', and the idea keys form the same kind of pair. The spelling
	/// 'precent' is part of the value itself, so any text compared against it must use that
	/// spelling.
	/// </summary>
	public const string EFFECT_EVO_TAP_PRECENT = "effect_evo_tap_precent";

	public const string EFFECT_IDEA_TAP_PRECENT = "effect_idea_tap_precent";

	/// <summary>
	/// Eight of the nine keys in this group start with 'effect_'. ITEM_ERROR above starts with
	/// 'item_', so a check for the 'effect_' prefix leaves it out.
	/// </summary>
	public const string EFFECT_IDLE = "effect_idle";
	// ====================___DEF'S_FOR_CHRONOSPHERE__==================== //
	// <<<<<<<<<<<<<<<<<<<<<<<<<___BIOLOGY_BUILDINGS___>>>>>>>>>>>>>>>>>>>>>>>>> //

	public const string ITEM_AMINO_ACID = "item_amino_acid";

	/// <summary>
	/// ITEM_AMINO_ACID through ITEM_HUMEN form a run of thirteen 'item_' keys. The evolution keys
	/// further down use the same prefix, so the prefix alone does not tell these two runs apart.
	/// </summary>
	public const string ITEM_PROTEIN = "item_protein";

	public const string ITEM_PROKARYOTIC_CELL = "item_prokaryotic_cell";

	/// <summary>
	/// The value spells 'eukayoitc', which is not the identifier lowercased. Comparisons see only
	/// the value, so text built from the identifier would not match.
	/// </summary>
	public const string ITEM_EUKAYOTIC_CELL = "item_eukayoitc_cell";

	public const string ITEM_SPONGE = "item_sponge";

	public const string ITEM_JELLY_FISH = "item_jelly_fish";

	public const string ITEM_FLAT_WORM = "item_flat_worm";

	public const string ITEM_FISH = "item_fish";

	public const string ITEM_LIZARD = "item_lizard";

	public const string ITEM_MAMMAL = "item_mammal";

	public const string ITEM_PRIMATE = "item_primate";

	public const string ITEM_MONKEY = "item_monkey";

	/// <summary>
	/// 'humen' appears in both the identifier and the value, and in ACHIEVEMENT_ROAD_TO_HUMEN's
	/// value as well, while STAT_HUMAN and the ACH_HUMAN keys use 'human'. Text written one way
	/// never matches keys written the other way.
	/// </summary>
	public const string ITEM_HUMEN = "item_humen";
	// <<<<<<<<<<<<<<<<<<<<<<<<<___TECH_TREE___>>>>>>>>>>>>>>>>>>>>>>>>> //
	// SDTART ERA //
	public const string TECH_SURVIVAL = "tech_survival";

	/// <summary>
	/// Tech values here begin with 'tech_'. From TECH_GOVERNMENT onward many switch to 't_' while
	/// the identifiers keep TECH_, so code that picks out techs by value prefix has to accept both
	/// forms.
	/// </summary>
	public const string TECH_RELIGION = "tech_religion";

	public const string TECH_PRODUCTION = "tech_production";

	public const string TECH_CULTURE = "tech_culture";

	public const string TECH_WARFARE = "tech_warfare";

	public const string TECH_COMMUNICATION = "tech_communication";

	public const string TECH_EMPIRE = "tech_empire";

	public const string TECH_ECONOMY = "tech_economy";

	public const string TECH_SCIENTIFIC_REV = "tech_scientific_rev";

	public const string TECH_SCIENCE = "tech_science";

	public const string TECH_LIQUID_PROP = "tech_liquid_prop";

	public const string TECH_PARACHUTE = "tech_parachute";

	public const string TECH_ICBM = "tech_icbm";

	public const string TECH_SPACE_RACE = "tech_space_race";

	public const string TECH_APOLLO = "tech_apollo";

	public const string TECH_MASS_PRODUCTION = "tech_mass_production";

	public const string TECH_MASS_MEDIA = "tech_mass_media";

	/// <summary>
	/// The identifier spells INFROMATION but the value spells 'information', so a text search for
	/// one spelling does not find uses of the other.
	/// </summary>
	public const string TECH_INFROMATION_TECHNOLIGY = "tech_information_technoligy";

	public const string TECH_EMERGENT_TECHNOLIGY = "tech_emergent_technoligy";

	public const string TECH_NEWSPAPER = "tech_newspaper";
	// == BIOLOGY EVOLUTION SDTART ERA == //
	//BASE
	public const string ITEM_SUN = "item_sun";

	/// <summary>
	/// ITEM_SUN, ITEM_EARTH and ITEM_PRIMORDIAL_SOUP lead the evolution keys. ACHIEVEMENT_EARTH
	/// ('achievement_earth') and ACHIEVEMENT_SOUP ('achievement_soup') are distinct strings, so an
	/// achievement check cannot reuse these values.
	/// </summary>
	public const string ITEM_EARTH = "item_earth";

	public const string ITEM_PRIMORDIAL_SOUP = "item_primordial_soup";
	//AMINO ACID BRNACH
	public const string ITEM_NUCLEOTIDES = "item_nucleotides";

	public const string ITEM_BACTERIUM = "item_bacterium";

	/// <summary>
	/// 'item_dna' is a prefix of 'item_dna_replication' (ITEM_DNA_REPLICATION), so a StartsWith
	/// test on this key would also accept the replication key; only full equality separates them.
	/// </summary>
	public const string ITEM_DNA = "item_dna";

	public const string ITEM_VIRUS = "item_virus";

	public const string ITEM_MITOCHONDRIA = "item_mitochondria";

	/// <summary>
	/// The identifier reads NUCLUES while the value reads 'item_nucleus'. Only the value is
	/// compared, so any text for this key must use the value's spelling.
	/// </summary>
	public const string ITEM_NUCLUES = "item_nucleus";

	public const string ITEM_TISSUE = "item_tissue";
	//SPONGE BRANCH
	public const string ITEM_FILTER_FEEDING = "item_filter_feeding";

	public const string ITEM_SEXUAL_REPRODUCTION = "item_sexual_reproduction";

	public const string ITEM_PLASMA_MEMBRANE = "item_plasma_membrane";
	//JELLY FISH BRANCH
	public const string ITEM_RADIAL_SYMMETRY = "item_radial_symmetry";

	/// <summary>
	/// The value 'item_muscules' does not follow the identifier's spelling MUSCLES, so any key
	/// written out by hand has to follow the value.
	/// </summary>
	public const string ITEM_MUSCLES = "item_muscules";

	public const string ITEM_MOVEMENT = "item_movement";

	public const string ITEM_SWIMMING = "item_swimming";

	public const string ITEM_CNIDOCYTES = "item_cnidocytes";
	//FLAT WORM BRANCH
	public const string ITEM_EYE_PIGMENT = "item_eye_pigment";

	public const string ITEM_BILATERAL_SYMMETRY = "item_bilateral_symmetry";

	public const string ITEM_CYTOPLASM = "item_cytoplasm";
	// FISH BRANCH
	public const string ITEM_NERVES = "item_nerves";

	public const string ITEM_NERVE_CORD = "item_nerve_cord";

	/// <summary>
	/// 'item_brain' is a prefix of the seven numbered keys that follow, from 'item_brain_10' to
	/// 'item_brain_100', so only exact comparison keeps this key apart from them.
	/// </summary>
	public const string ITEM_BRAIN = "item_brain";

	/// <summary>
	/// The suffixes run 10, 20, 25, 50, 74, 93 and 100 with uneven gaps, so these keys cannot be
	/// made by stepping a counter in a loop; each value has to be named.
	/// </summary>
	public const string ITEM_BRAIN_10 = "item_brain_10";

	public const string ITEM_BRAIN_20 = "item_brain_20";

	public const string ITEM_BRAIN_25 = "item_brain_25";

	public const string ITEM_BRAIN_50 = "item_brain_50";

	public const string ITEM_BRAIN_74 = "item_brain_74";

	public const string ITEM_BRAIN_93 = "item_brain_93";

	/// <summary>
	/// 'item_brain_10' is itself a prefix of 'item_brain_100', so StartsWith would match these two
	/// keys as well.
	/// </summary>
	public const string ITEM_BRAIN_100 = "item_brain_100";

	public const string ITEM_HEART = "item_heart";

	public const string ITEM_COMPLEX_EYE = "item_complex_eye";

	public const string ITEM_VERTEBRATES = "item_vertebrates";
	// REPTILE BRANCH
	public const string ITEM_EAR = "item_ear";

	public const string ITEM_TETROPODS = "item_tetropods";
	// == HUMEN EVOLUTION INTERMEDIATE TECH == //
	//BASE
	public const string TECH_STONE_TOOL = "tech_stone_tool";

	/// <summary>
	/// 'tech_hunting' is a prefix of 'tech_hunting_big_game' just below, in the same way that
	/// 'tech_stone_tool' above is a prefix of TECH_STONE_TOOL_ADVANCED's value.
	/// </summary>
	public const string TECH_HUNTING = "tech_hunting";

	public const string TECH_HUNTING_BIG_GAME = "tech_hunting_big_game";

	/// <summary>
	/// 'tech_fire' begins both 'tech_fire_hearth' (TECH_FIRE_HEARTH) and 'tech_fire_lance'
	/// (TECH_FIRE_LANCE), so three keys share it as a start.
	/// </summary>
	public const string TECH_FIRE = "tech_fire";
	//BASE
	public const string MAN_HOMO_AUSTRALOPITHECUS = "man_homo_australopithecus";

	/// <summary>
	/// The seven MAN_ keys, from 'man_homo_australopithecus' to 'man_running', are the only values
	/// here that start with 'man_'.
	/// </summary>
	public const string MAN_NEANDERTHAL = "man_neanderthal";

	public const string MAN_HOMO_ERECTUS = "man_homo_erectus";

	public const string MAN_HOMO_HABILIS = "man_homo_habilis";
	//Branch Australopithecus
	public const string MAN_BIPEDAL = "man_bipedal";
	//Branch homo habilis
	public const string MAN_THUMB = "man_thumb";

	public const string MAN_RUNNING = "man_running";
	// == HUMEN COMBINED BRANCHES == //
	public const string TECH_FISHING = "tech_fishing";

	public const string TECH_POTTERY = "tech_pottery";

	public const string TECH_SCULPTURE = "tech_sculpture";

	public const string TECH_CAVE_PAINTING = "tech_cave_painting";

	public const string TECH_COOKING = "tech_cooking";

	public const string TECH_STONE_TOOL_ADVANCED = "tech_stone_tool_advanced";

	public const string TECH_FARMING = "tech_farming";

	public const string TECH_CLOTHING = "tech_clothing";

	public const string TECH_FIRE_HEARTH = "tech_fire_hearth";

	public const string TECH_PLOW = "tech_plow";
	// == STOEN AGE == //
	public const string TECH_COPPER = "tech_copper";
	// WRITING BRANCH
	public const string TECH_WRITING = "tech_writing";

	public const string TECH_WHEEL = "tech_wheel";

	public const string TECH_ANIMAL_DOMESTICATION = "tech_animal_domestication";
	// GLASS BRANCH
	public const string TECH_GLASS = "tech_glass";
	// == BRONZE AGE == //
	public const string TECH_MATH = "tech_math";

	public const string TECH_BRONZE = "tech_bronze";
	// == IRON == //
	public const string TECH_IRON = "tech_iron";

	public const string TECH_ALGEBRA = "tech_algebra";

	public const string TECH_GUNPOWDER = "tech_gunpowder";

	public const string TECH_ALCHEMY = "tech_alchemy";

	public const string TECH_ABSTRACT_THINKING = "tech_abstract_thinking";

	public const string TECH_BURIAL = "tech_burial";

	public const string TECH_PULLEY = "tech_pulley";

	public const string TECH_SPEECH = "tech_speech";

	public const string TECH_TELEVISION = "tech_television";

	public const string TECH_MINING = "tech_mining";

	public const string TECH_CITY = "tech_city";

	public const string TECH_SAIL = "tech_sail";

	public const string TECH_HORSE = "tech_horse";

	public const string TECH_CHARIOT = "tech_chariot";

	public const string TECH_NAIL = "tech_nail";

	public const string TECH_PAPER = "tech_paper";

	public const string TECH_ALPHABET = "tech_alphabet";

	/// <summary>
	/// 'tech_fertilizer' and M_FERTILIZER's 'm_fertilizer' both end in 'fertilizer', so an EndsWith
	/// test would match both.
	/// </summary>
	public const string TECH_FERTILIZER = "tech_fertilizer";

	public const string TECH_FERMENTATION = "tech_fermentation";
	// == MIDDLE AGES == //
	public const string TECH_GOVERNMENT = "t_government";

	/// <summary>
	/// From TECH_GOVERNMENT through TECH_MAGNETIC_COMPASS the values use 't_', and then
	/// TECH_CALCULUS returns to 'tech_'. The identifier prefix TECH_ says nothing about which form
	/// a value takes.
	/// </summary>
	public const string TECH_MILITARY = "t_military";

	public const string TECH_IRON_SWORD = "t_iron_sword";

	public const string TECH_COINAGE = "t_coinage";

	public const string TECH_ADVANCED_TOOLS = "t_advanced_tools";

	public const string TECH_SANITATION = "t_sanitation";
	// DISCOVERY BRANCH
	public const string TECH_MAGNIFYING_LENS = "t_magnifying_lens";

	public const string TECH_PAPER_MONEY = "t_paper_money";

	public const string TECH_FEUDALISM = "t_feudalism";

	public const string TECH_HERBALISM = "t_herbalism";

	public const string TECH_WIND_MILL = "t_wind_mill";

	public const string TECH_ORGANIZED_RELIGION = "t_organized_religion";

	public const string TECH_SEXTANT = "t_sextant";

	/// <summary>
	/// The value is the singular 't_telescope' while the identifier is plural.
	/// </summary>
	public const string TECH_TELESCOPES = "t_telescope";

	public const string TECH_MICROSCOPE = "t_microscope";

	public const string TECH_GLASSES = "t_glasses";
	// == RENISANCE ERA == //
	public const string TECH_BANKING = "t_banking";

	public const string TECH_GALLEON = "t_galleon";

	public const string TECH_ASTROLOBE = "t_astrolobe";

	public const string TECH_CARAVEL = "t_caravel";

	public const string TECH_MAGNETIC_COMPASS = "t_magnetic_compass";

	public const string TECH_CALCULUS = "tech_calculus";

	/// <summary>
	/// Lowercasing the identifier would give 'tech_laws_of_motion', not this value. The same gap
	/// appears for many keys here, so no rule from identifier to value can be relied on, and each
	/// value must be read as written.
	/// </summary>
	public const string TECH_LAWS_OF_MOTION = "tech_law_motion";
	// SCIENTIFIC REVLUTION CALCULUS // OPTICS // COMP_LIGHT // LAW_GRAV
	public const string TECH_OPTICS = "tech_optics";

	public const string TECH_COMPOSITION_OF_LIGHT = "tech_comp_light";

	public const string TECH_LAW_GRAVITATION = "tech_law_gravitation";
	// == INDUSTRIAL REVOLUTION ==//
	public const string TECH_RADIO = "tech_radio";

	/// <summary>
	/// 'tech_computer' is a prefix of 'tech_computer_chip' (TECH_COMPUTER_CHIP). It is not a prefix
	/// of 'tech_personal_computer', which only ends with it.
	/// </summary>
	public const string TECH_COMPUTER = "tech_computer";

	public const string TECH_SILENT_FILM = "tech_silent_film";

	public const string TECH_FACTORY = "tech_factory";

	public const string TECH_BIOLOGY = "tech_biology";

	public const string TECH_INTERNET = "tech_internet";

	public const string TECH_AI = "tech_ai";

	public const string TECH_SELF_DRIVING_CAR = "tech_self_driving_car";

	public const string TECH_DRONES = "tech_drones";

	public const string TECH_SMART_PHONE = "tech_smart_phone";

	public const string TECH_VR = "tech_vr";

	public const string TECH_CRYPTOCURRENCY = "tech_cryptocurrency";

	public const string TECH_3D_PRINTING = "tech_3d_printing";

	public const string TECH_MACHINE_LEARNING = "tech_machine_learning";

	public const string TECH_SEARCH_ENGINE = "tech_search_engine";

	public const string TECH_NANOTECH = "tech_nanotech";

	public const string TECH_SELF_ASSEMBLY = "tech_self_assembly";

	public const string TECH_MIND_UPLOAD = "tech_mind_upload";

	public const string TECH_BIOTECH = "tech_biotech";

	public const string TECH_PERSONAL_COMPUTER = "tech_personal_computer";

	public const string TECH_ARPANET = "tech_arpanet";

	public const string TECH_EMAIL = "tech_email";

	public const string TECH_GUI = "tech_gui";

	public const string TECH_TERMINAL = "tech_terminal";

	public const string TECH_COMPUTER_CHIP = "tech_computer_chip";

	public const string TECH_INTEGRATED_CIRCUIT = "tech_integrated_circuit";

	public const string TECH_TRANSISTOR = "tech_transistor";

	public const string TECH_CELL_PHONE = "tech_cell_phone";

	public const string TECH_VIDEO_GAME_CONSOLE = "tech_video_game_console";

	public const string TECH_CD_ROM = "tech_cd_rom";

	public const string TECH_GAME_ENGINE = "tech_game_engine";

	public const string TECH_ATOMIC_BOMB = "tech_atomic_bomb";

	public const string TECH_NUCLEAR_POWER = "tech_nuclear_power";

	public const string TECH_V2_ROCKET = "tech_v2_rocket";

	public const string TECH_FLIGHT = "tech_flight";

	public const string TECH_PLASTIC = "tech_plastic";

	/// <summary>
	/// The value reads 'tech_light_blub', not the identifier's BULB, so a key typed from the
	/// identifier's words would not match.
	/// </summary>
	public const string TECH_LIGHT_BULB = "tech_light_blub";

	public const string TECH_TELEPHONE = "tech_telephone";

	public const string TECH_PHONOGRAPH = "tech_phonograph";

	public const string TECH_ZIPPER = "tech_zipper";

	public const string TECH_REINFORCED_CONCRETE = "tech_reinforced_concrete";

	public const string TECH_PORTLAND_CEMENT = "tech_portland_cement";

	public const string TECH_MORSE_CODE = "tech_morse_code";

	public const string TECH_CANNING = "tech_canning";

	public const string TECH_GENERAL_ANESTHETIC = "tech_general_anesthetic";

	public const string TECH_MORPHINE = "tech_morphine";

	public const string TECH_ARC_LAMP = "tech_arc_lamp";

	public const string TECH_COTTON_GIN = "tech_cotton_gin";

	public const string TECH_STEAM_ENGINE = "tech_steam_engine";

	public const string TECH_STEAM_CAR = "tech_steam_car";

	public const string TECH_PHOTOGRAPHY = "tech_photography";

	public const string TECH_CHEMISTRY = "tech_chemistry";

	public const string TECH_PRINTING_PRESS = "tech_printing_press";

	public const string TECH_MOVABLE_TYPE = "tech_movable_type";

	public const string TECH_RIFLE = "tech_rifle";

	public const string TECH_CANNON = "tech_cannon";

	public const string TECH_ROCKET = "tech_rocket";

	public const string TECH_FIREWORK = "tech_firework";

	public const string TECH_FIRE_LANCE = "tech_fire_lance";

	public const string TECH_ZERO = "tech_zero";

	public const string TECH_LOOM = "tech_loom";

	public const string TECH_PUNCH_CARD = "tech_punch_card";

	public const string TECH_WEAVING = "tech_weaving";

	public const string TECH_RED_OCHRE_DYE = "tech_red_ochre_dye";

	public const string TECH_TATTOS = "tech_tattos";

	public const string TECH_JEWELRY = "tech_jewelry";

	/// <summary>
	/// 'tech_singularity' differs from ACHIEVEMENT_SINGULARITY's 'achievement_singularity' and from
	/// STAT_SING's 'stat_sing'; the three are separate keys.
	/// </summary>
	public const string TECH_SINGULARITY = "tech_singularity";

	/// <summary>
	/// ITEM_SEXUAL_REPRODUCTION's value is not a prefix of this one, but both values end in
	/// 'sexual_reproduction', so an EndsWith test would match the pair.
	/// </summary>
	public const string ITEM_A_SEXUAL_REPRODUCTION = "item_a_sexual_reproduction";

	public const string ITEM_CELL_DIVISION = "item_cell_division";

	public const string ITEM_OZONE = "item_ozone";

	public const string ITEM_GRAVITY_FIELD = "item_gravity_field";

	public const string ITEM_OCEANS = "item_oceans";

	public const string ITEM_MILKY_WAY = "item_milky_way";

	public const string ITEM_OXYGEN = "item_oxygen";

	public const string ITEM_SHELL = "item_shell";

	public const string ITEM_FISH_JAW = "item_fish_jaw";

	public const string ITEM_FISH_FINS = "item_fish_fins";

	public const string ITEM_LUNGS = "item_lungs";

	public const string ITEM_SKELETON = "item_skeleton";

	public const string ITEM_WARM_BLOOD = "item_warm_blood";

	public const string ITEM_HAIRY = "item_hairy";

	public const string ITEM_COMPLEX_TEETH = "item_complex_teeth";

	public const string ITEM_WOMB = "item_womb";

	public const string ITEM_SWEAT_GLAND = "item_sweat_gland";

	public const string ITEM_SCENT_GLAND = "item_scent_gland";

	/// <summary>
	/// 'item_ear' (ITEM_EAR) is a prefix of this value.
	/// </summary>
	public const string ITEM_EAR_3_BONE = "item_ear_3_bone";

	public const string ITEM_MILK = "item_milk";

	public const string ITEM_EGG_AMNIOTIC = "item_egg_amniotic";

	public const string ITEM_FISH_EGG = "item_fish_egg";

	public const string ITEM_WORM_EGG = "item_worm_egg";

	public const string ITEM_LEGS = "item_legs";

	public const string ITEM_STRONG_JOINTS = "item_strong_joints";

	public const string ITEM_DINOSAUR = "item_dinosaur";

	public const string ITEM_MASS_EXTINCTION = "item_mass_extinction";

	public const string ITEM_EMOTION = "item_emotion";

	public const string ITEM_RNA = "item_rna";

	public const string ITEM_VOLCANO = "item_volcano";

	public const string ITEM_MOON = "item_moon";

	/// <summary>
	/// The identifiers keep ITEM_, but the values from here to ITEM_SPECIATION start with 'i_',
	/// except for ITEM_GENOME_MAPPING. A test for 'item_' misses all of them.
	/// </summary>
	public const string ITEM_CYBORG = "i_cyborg";

	public const string ITEM_SENTIENT_ANDROID = "i_sentient_android";

	public const string ITEM_SUPERHUMAN = "i_super_human";

	public const string ITEM_EXTRATERREST_HUMAN = "i_extraterrest_human";

	/// <summary>
	/// This ITEM_ key's value starts with 't_', and TECH_GENOME's 't_genome' is a prefix of it, so
	/// under any prefix test it groups with the 't_' tech values.
	/// </summary>
	public const string ITEM_GENOME_MAPPING = "t_genome_mapping";

	public const string ITEM_HUMAN_CLONING = "i_human_cloning";

	public const string ITEM_BIOENGINEERING = "i_bioengineering";

	public const string ITEM_PROSTHETICS = "i_prosthetics";

	public const string ITEM_ARTIFICAL_ORGAN = "i_artifical_organ";

	public const string ITEM_NEURAL_INTERFACE = "i_neural_interface";

	public const string ITEM_PERSONALITY_PROGRAM = "i_personality_program";

	public const string ITEM_EMBODIED_CONSCIOUSNESS = "i_embodied_consciousness";

	public const string ITEM_STYLE_APPEAR = "i_style_appear";

	public const string ITEM_STYLE_HUM_APPEAR = "i_style_hum_appear";

	public const string ITEM_MOD_ABILITIES = "i_mod_abilities";

	public const string ITEM_ENHANCED_INTELLIGENCE = "i_enhanced_intelligence";

	public const string ITEM_ENHANCED_PHYSIQUE = "i_enhanced_physique";

	public const string ITEM_ENHANCED_LIFESPAN = "i_enhanced_lifespan";

	public const string ITEM_ENVRO_ADAPTATION = "i_envro_adaptation";

	public const string ITEM_GENETIC_MODIFICATION = "i_genetic_modification";

	public const string ITEM_SPECIATION = "i_speciation";

	/// <summary>
	/// TECH_ values in this run start with 't_' again, through TECH_MULTIVERSE.
	/// </summary>
	public const string TECH_AUTONOMOUS_DRONES = "t_autonomous_drones";

	public const string TECH_MOON_MISSION = "t_moon_mission";

	public const string TECH_MARS_MISSION = "t_mars_mission";

	public const string TECH_SPACE_STATION = "t_space_station";

	public const string TECH_HUMANOID_ROBOT = "t_humanoid_robot";

	public const string TECH_ANDROID = "t_android";

	public const string TECH_ROBOTICS = "t_robotics";

	public const string TECH_UNMAN_SPACE = "t_unman_space";

	public const string TECH_MAN_SPACE = "t_man_space";

	public const string TECH_DNA_STORAGE = "t_dna_storage";

	public const string TECH_GENOME = "t_genome";

	public const string TECH_MOLE_BIO = "t_mole_bio";

	public const string TECH_NARROW_AI = "t_narrow_ai";

	public const string TECH_GENERAL_AI = "t_general_ai";

	public const string TECH_SUPER_AI = "t_super_ai";

	public const string TECH_STASIS_TRAVEL = "t_stasis_travel";

	public const string TECH_ASTEROID_MINING = "t_asteroid_mining";

	public const string TECH_MARS_COLONY = "t_mars_colony";

	public const string TECH_SOLAR_COLONY = "t_solar_colony";

	public const string TECH_VON_NEUMANN = "t_von_neumann";

	public const string TECH_GENERATION_SHIP = "t_generation_ship";

	public const string TECH_WORMHOLE = "t_worm_hole";

	/// <summary>
	/// After its prefix, the value 't_ftp_shop' shares no word with the identifier, so code that
	/// needs this key must use the constant or the value exactly as written.
	/// </summary>
	public const string TECH_FTL_SHIP = "t_ftp_shop";

	/// <summary>
	/// 't_colony' is a suffix of 't_mars_colony' and 't_solar_colony', so EndsWith would match
	/// three keys; only equality isolates this one.
	/// </summary>
	public const string TECH_EXOPLANET_COLONY = "t_colony";

	public const string TECH_DYSON = "t_dyson";

	public const string TECH_STAR_STSTEM = "t_star_system";

	public const string TECH_GALAXY = "t_galaxy";

	public const string TECH_CLUSTER = "t_cluster";

	public const string TECH_SUPERCLUSTER = "t_supercluster";

	public const string TECH_UNIVERSE = "t_universe";

	public const string TECH_MULTIVERSE = "t_multiverse";

	/// <summary>
	/// Values return to 'item_' here for the ITEM_ keys through ITEM_MORALITY.
	/// </summary>
	public const string ITEM_POLYPEPTIDES = "item_polypeptides";

	public const string ITEM_ENZYMES = "item_enzymes";

	public const string ITEM_CHROMOSOMES = "item_chromosomes";

	public const string ITEM_DNA_REPLICATION = "item_dna_replication";

	public const string ITEM_RIBOSOMES = "item_ribosomes";

	public const string ITEM_FLAGELLUM = "item_flagellum";

	public const string ITEM_CHLOROPLASTS = "item_chloroplasts";

	public const string ITEM_PHAGOCYTIC_CELL = "item_phagocytic_cell";

	public const string ITEM_OSCULA = "item_oscula";

	public const string ITEM_HERMAPHRODITISM = "item_hermaphroditism";

	public const string ITEM_POLYP = "item_polyp";

	public const string ITEM_BIOLUMINESCENCE = "item_bioluminescence";

	public const string ITEM_PREDATION = "item_predation";

	public const string ITEM_THREE_LAYER_SKIN = "item_three_layer_skin";

	public const string ITEM_EXCRETION_OPENING = "item_excretion_opening";

	public const string ITEM_GILLS = "item_gills";

	public const string ITEM_EPIDERMIS = "item_epidermis";

	public const string ITEM_ECDYSIS = "item_ecdysis";

	public const string ITEM_NEOCORTEX = "item_neocortex";

	public const string ITEM_HIBERNATION = "item_hibernation";

	public const string ITEM_WRIST_JOINTS = "item_wrist_joints";

	public const string ITEM_REDUCED_TAIL = "item_reduced_tail";

	public const string ITEM_PROBLEM_SOLVING = "item_problem_solving";

	public const string ITEM_MORALITY = "item_morality";

	/// <summary>
	/// The TECH_ keys from here to TECH_MACHINE_RIGHTS use 'tech_' again.
	/// </summary>
	public const string TECH_MUSIC = "tech_music";

	public const string TECH_TRIBALISM = "tech_tribalism";

	public const string TECH_SELECTIVE_BREEDING = "tech_selective_breeding";

	public const string TECH_MUDBRICK = "tech_mudbrick";

	public const string TECH_MEDICINE = "tech_medicine";

	public const string TECH_GEOMETRY = "tech_geometry";

	public const string TECH_AQUEDUCT = "tech_aqueduct";

	public const string TECH_ASTRONOMY = "tech_astronomy";

	public const string TECH_UNIVERSITY = "tech_university";

	public const string TECH_ILLUMINATED_MANUSCRIPTS = "tech_illuminated_manuscripts";

	public const string TECH_STEEL = "tech_steel";

	public const string TECH_COLONIALISM = "tech_colonialism";

	public const string TECH_TURBINE = "tech_turbine";

	public const string TECH_STANDARDIZED_TIME = "tech_standardized_time";

	public const string TECH_COMBUSTION_ENGINE = "tech_combustion_engine";

	public const string TECH_MACHINE_GUN = "tech_machine_gun";

	public const string TECH_RELATIVITY = "tech_relativity";

	public const string TECH_ANTIBIOTICS = "tech_antibiotics";

	public const string TECH_CLONING = "tech_cloning";

	public const string TECH_ISS = "tech_iss";

	public const string TECH_SOCIAL_MEDIA = "tech_social_media";

	public const string TECH_SELF_LANDING_ROCKET = "tech_self_landing_rocket";

	public const string TECH_UPLOADED_CONSCIOUSNESS = "tech_uploaded_consciousness";

	public const string TECH_MACHINE_RIGHTS = "tech_machine_rights";

	/// <summary>
	/// Forty-seven M_ keys follow, from M_ROVER to M_TERRAFORM_COMPLETE, and for every one of them
	/// the identifier prefix and the value prefix 'm_' agree.
	/// </summary>
	public const string M_ROVER = "m_rover";

	public const string M_ATMOS_RESEARCH = "m_atmos_research";

	public const string M_MAGNETIC_RESEARCH = "m_magnetic_research";

	public const string M_OLYMPUS_MONS = "m_olympus_mons";

	public const string M_ICE = "m_ice";

	public const string M_SOLAR = "m_solar";

	/// <summary>
	/// 'm_interplanetary' is a prefix of 'm_interplanetary_tourism' (M_INTERPLANETARY_TOURISM),
	/// just as 'm_terraform' is a prefix of 'm_terraform_complete'.
	/// </summary>
	public const string M_INTERPLANETARY = "m_interplanetary";

	public const string M_HUMAN_EXPEDITION = "m_human_expedition";

	public const string M_CARGO = "m_cargo";

	public const string M_CYANO = "m_cyano";

	public const string M_DEFLECTION = "m_deflection";

	public const string M_MICROGRAVITY = "m_microgravity";

	public const string M_HAB = "m_hab";

	public const string M_BIODOME = "m_biodome";

	public const string M_MARTIAN_MINING = "m_martian_mining";

	public const string M_LAVA_TUBES = "m_lava_tubes";

	public const string M_RESOURCE_EXTRACT = "m_resource_extract";

	public const string M_PROPELLANT_PROD = "m_propellant_prod";

	public const string M_PSYCHOLOGY = "m_psychology";

	/// <summary>
	/// 'm_settlement', STAT_SETTLEMENT's 'stat_settlement' and the 'ac_settlement_&lt;n&gt;' keys
	/// share a word but no value, so each has to be compared separately.
	/// </summary>
	public const string M_SETTLEMENT = "m_settlement";

	public const string M_WATER_DRILLING = "m_water_drilling";

	public const string M_ORE_REFINEMENT = "m_ore_refinement";

	public const string M_FERTILIZER = "m_fertilizer";

	public const string M_CREWED_ROVERS = "m_crewed_rovers";

	public const string M_RADIATION_PROT = "m_radiation_prot";

	public const string M_GENETIC_ENGINEERING = "m_genetic_engineering";

	public const string M_MARTIAN_FACTORY = "m_martian_factory";

	public const string M_MARTIAN_TRADE = "m_martian_trade";

	public const string M_COMM_FLIGHT = "m_comm_flight";

	public const string M_ADVANCED_ROBOTICS = "m_advanced_robotics";

	public const string M_LARGE_EXTRACTION = "m_large_extraction";

	public const string M_SPACE_SUIT = "m_space_suit";

	public const string M_NUCLEAR_FUSION = "m_nuclear_fusion";

	public const string M_RENEWABLE_ENERGY = "m_renewable_energy";

	public const string M_WORKER_LIVING_QUARTERS = "m_worker_living_quarters";

	public const string M_ADVANCED_PROPULSION = "m_advanced_propulsion";

	public const string M_FIRST_CITY = "m_first_city";

	public const string M_MARTIANBORN_ADAPT = "m_martianborn_adapt";

	public const string M_ECONOMIC_PROSP = "m_economic_prosp";

	public const string M_PHOBOS_SPACE_ELE = "m_phobos_space_ele";

	public const string M_TERRAFORM = "m_terraform";

	public const string M_ORBITAL_GH_HEATING = "m_orbital_gh_heating";

	public const string M_ATMOSPHERE = "m_atmosphere";

	public const string M_MAGNETOSPHERE = "m_magnetosphere";

	public const string M_IMPORT_AMMONIA = "m_import_ammonia";

	public const string M_INTERPLANETARY_TOURISM = "m_interplanetary_tourism";

	public const string M_TERRAFORM_COMPLETE = "m_terraform_complete";

	/// <summary>
	/// Thirty-seven D_ keys follow, each value starting with 'd_', through D_TRICERATOPS.
	/// </summary>
	public const string D_ARCHOSAUR = "d_archosaur";

	public const string D_AQUATIC_DIAPSID = "d_aquatic_diapsid";

	public const string D_ICTHYOSAUR = "d_icthyosaur";

	public const string D_PLEISIOSAUR = "d_pleisiosaur";

	public const string D_WINGS = "d_wings";

	public const string D_PTEROSAUR = "d_pterosaur";

	public const string D_PSEUDOSUCHIAN = "d_pseudosuchian";

	public const string D_CROCODILIAN = "d_crocodilian";

	public const string D_GRASPING_HANDS = "d_grasping_hands";

	public const string D_PROPUBIC_PELVIS = "d_propubic_pelvis";

	public const string D_MOBILE_NECK = "d_mobile_neck";

	public const string D_OPISTHOPUBIC_PELVIS = "d_opisthopubic_pelvis";

	public const string D_PREDENTARY_BONE = "d_predentary_bone";

	public const string D_SAURISCHIA = "d_saurischia";

	public const string D_THEROPODA = "d_theropoda";

	public const string D_FEATHERS = "d_feathers";

	public const string D_SHARP_TEETH = "d_sharp_teeth";

	public const string D_ARCHEOPTERYX = "d_archeopteryx";

	public const string D_SMALL_BODIES = "d_small_bodies";

	public const string D_LARGE_BODIES = "d_large_bodies";

	public const string D_MODERN_BIRDS = "d_modern_birds";

	public const string D_SICKLE_CLAWS = "d_sickle_claws";

	public const string D_VELOCIRAPTOR = "d_velociraptor";

	public const string D_TREX = "d_trex";

	public const string D_SAUROPODA = "d_sauropoda";

	public const string D_RAPID_TOOTH_REP = "d_rapid_tooth_rep";

	public const string D_LONG_TAILS = "d_long_tails";

	public const string D_HERD_BEHAVIOR = "d_herd_behavior";

	public const string D_BRACHIOSAUR = "d_brachiosaur";

	public const string D_ORNITHISCHIA = "d_ornithischia";

	public const string D_ARMOR = "d_armor";

	public const string D_TAIL_CLUB = "d_tail_club";

	public const string D_STEGOSAURUS = "d_stegosaurus";

	public const string D_ANKYLOSAURUS = "d_ankylosaurus";

	public const string D_FRILL = "d_frill";

	public const string D_NOSE_BROW_HORNS = "d_nose_brow_horns";

	public const string D_TRICERATOPS = "d_triceratops";

	/// <summary>
	/// Sixty-four A_ keys follow, all valued 'a_'. Many come in numbered runs written
	/// 'a_&lt;name&gt;_&lt;n&gt;', so 'a_idle_' + 3 yields 'a_idle_3', which equals A_IDLE_3.
	/// </summary>
	public const string A_ASCENSION = "a_ascension";

	public const string A_DARWINEUM = "a_darwineum";

	public const string A_PREMIUM = "a_premium";

	public const string A_IDLE_1 = "a_idle_1";

	public const string A_IDLE_2 = "a_idle_2";

	public const string A_IDLE_3 = "a_idle_3";

	public const string A_IDLE_4 = "a_idle_4";

	public const string A_SPEED_1 = "a_speed_1";

	public const string A_SPEED_2 = "a_speed_2";

	public const string A_SPEED_3 = "a_speed_3";

	public const string A_SPEED_4 = "a_speed_4";

	public const string A_SPEED_5 = "a_speed_5";

	public const string A_SPEED_6 = "a_speed_6";

	public const string A_SPEED_7 = "a_speed_7";

	public const string A_SPEED_8 = "a_speed_8";

	public const string A_SPEED_9 = "a_speed_9";

	/// <summary>
	/// 'a_speed_1' is a prefix of 'a_speed_10', so a StartsWith test on the first speed key would
	/// also take the last; compare whole strings.
	/// </summary>
	public const string A_SPEED_10 = "a_speed_10";

	public const string A_CLICK_POW_1 = "a_click_pow_1";

	public const string A_CLICK_POW_2 = "a_click_pow_2";

	public const string A_CLICK_POW_3 = "a_click_pow_3";

	public const string A_CLICK_POW_4 = "a_click_pow_4";

	public const string A_CLICK_POW_5 = "a_click_pow_5";

	public const string A_CLICK_POW_6 = "a_click_pow_6";

	public const string A_CLICK_POW_7 = "a_click_pow_7";

	public const string A_CLICK_POW_8 = "a_click_pow_8";

	/// <summary>
	/// The click-power run stops at 9, the speed run at 10, and the idle and quantum-spawn runs at
	/// 4, so a loop that forms these keys needs each run's own upper bound.
	/// </summary>
	public const string A_CLICK_POW_9 = "a_click_pow_9";

	public const string A_QUANTUM_SPAWN_1 = "a_quantum_spawn_1";

	public const string A_QUANTUM_SPAWN_2 = "a_quantum_spawn_2";

	public const string A_QUANTUM_SPAWN_3 = "a_quantum_spawn_3";

	public const string A_QUANTUM_SPAWN_4 = "a_quantum_spawn_4";

	public const string A_REALITY_SPACE_1 = "a_reality_space_1";

	public const string A_REALITY_SPACE_2 = "a_reality_space_2";

	public const string A_FREE_RESEARCH_1 = "a_free_research_1";

	public const string A_FREE_RESEARCH_2 = "a_free_research_2";

	public const string A_FREE_FACTORY_1 = "a_free_factory_1";

	public const string A_FREE_FACTORY_2 = "a_free_factory_2";

	public const string A_QUANTUM_UPGRADE_1 = "a_quantum_upgrade_1";

	public const string A_QUANTUM_UPGRADE_2 = "a_quantum_upgrade_2";

	public const string A_QUANTUM_UPGRADE_3 = "a_quantum_upgrade_3";

	public const string A_UI_UPGRADE_1 = "a_ui_upgrade_1";

	public const string A_UI_UPGRADE_2 = "a_ui_upgrade_2";

	public const string A_UI_UPGRADE_3 = "a_ui_upgrade_3";

	public const string A_UI_UPGRADE_4 = "a_ui_upgrade_4";

	public const string A_UI_UPGRADE_5 = "a_ui_upgrade_5";

	public const string A_SHOOTING_STAR_SPAWN_1 = "a_shooting_star_spawn_1";

	public const string A_SHOOTING_STAR_SPAWN_2 = "a_shooting_star_spawn_2";

	public const string A_SHOOTING_STAR_SPAWN_3 = "a_shooting_star_spawn_3";

	public const string A_FACTORY_COST_1 = "a_factory_cost_1";

	public const string A_FACTORY_COST_2 = "a_factory_cost_2";

	public const string A_FACTORY_COST_3 = "a_factory_cost_3";

	public const string A_FACTORY_COST_4 = "a_factory_cost_4";

	/// <summary>
	/// The factory-cost and research-cost runs both go from 1 to 5, and the random-event runs go
	/// from 1 to 3 on each side.
	/// </summary>
	public const string A_FACTORY_COST_5 = "a_factory_cost_5";

	public const string A_RESEARCH_COST_1 = "a_research_cost_1";

	public const string A_RESEARCH_COST_2 = "a_research_cost_2";

	public const string A_RESEARCH_COST_3 = "a_research_cost_3";

	public const string A_RESEARCH_COST_4 = "a_research_cost_4";

	public const string A_RESEARCH_COST_5 = "a_research_cost_5";

	public const string A_RAND_EVENT_SPAWN = "a_rand_event_spawn";

	public const string A_POS_RAND_EVENT_1 = "a_pos_rand_event_1";

	public const string A_POS_RAND_EVENT_2 = "a_pos_rand_event_2";

	public const string A_POS_RAND_EVENT_3 = "a_pos_rand_event_3";

	public const string A_NEG_RAND_EVENT_1 = "a_neg_rand_event_1";

	public const string A_NEG_RAND_EVENT_2 = "a_neg_rand_event_2";

	public const string A_NEG_RAND_EVENT_3 = "a_neg_rand_event_3";

	/// <summary>
	/// Achievement keys use three value prefixes: 'achievement_' for most of this run, 'ach_' for
	/// ACHIEVEMENT_TUT_PHOTO and the nine keys from ACH_WRITING to ACH_SCIENCE, and 'ac_' for the
	/// levelled keys further down.
	/// </summary>
	public const string ACHIVEMENT_FIRST_LIFE = "achievement_first_life";

	public const string ACHIEVEMENT_BUILDING_BLOCKS_OF_LIFE = "achievement_building_blocks_of_life";

	public const string ACHIEVEMENT_ROAD_TO_HUMEN = "achievement_road_to_humen";

	public const string ACHIEVEMENT_ON_DRY_LAND = "achievement_on_dry_land";

	public const string ACHIEVEMENT_MARCHING_LAND = "achievement_marching_land";

	public const string ACHIEVEMENT_FIRST_HUMAN = "achievement_first_human";

	public const string ACHIEVEMENT_REPLICATOR = "achievement_replicator";

	public const string ACHIEVEMENT_FIRST_TECH = "achievement_first_tech";

	public const string ACHIEVEMENT_FIRST_MULTICELLULAR = "achievement_first_multicellular";

	public const string ACHIEVEMENT_LEAVE_OCEAN_FLOOR = "achievement_leave_ocean_floor";

	public const string ACHIEVEMENT_FIRST_MONEY = "achievement_first_money";

	public const string ACHIEVEMENT_SURVIVAL = "achievement_survival";

	public const string ACHIEVEMENT_PHILOSOPHY = "achievement_philosophy";

	public const string ACHIEVEMENT_CULTURE = "achievement_culture";

	public const string ACHIEVEMENT_EMPIRE = "achievement_empire";

	public const string ACHIEVEMENT_INDUSTRIAL_REVOLUTION = "achievement_industrial_revolution";

	public const string ACHIEVEMENT_PRODUCTION = "achievement_production";

	public const string ACHIEVEMENT_ROAD_TO_SINGULARITY = "achievement_road_to_singularity";

	public const string ACHIEVEMENT_MOON = "achievement_moon";

	public const string ACHIEVEMENT_EARTH = "achievement_earth";

	public const string ACHIEVEMENT_THINKING = "achievement_thinking";

	public const string ACHIEVEMENT_SOUP = "achievement_soup";

	public const string ACHIEVEMENT_TUT_STORE = "achievement_tut_store";

	public const string ACHIEVEMENT_TUT_SAVES = "achievement_tut_saves";

	public const string ACHIEVEMENT_TUT_LIFE = "achievement_tut_life";

	public const string ACHIEVEMENT_REWARD = "achievement_reward";

	public const string ACHIEVEMENT_PHOTO_BOOTH = "achievement_photo_booth";

	/// <summary>
	/// This key is named ACHIEVEMENT_ but valued 'ach_tut_photo', so under a prefix test it falls
	/// in the 'ach_' group.
	/// </summary>
	public const string ACHIEVEMENT_TUT_PHOTO = "ach_tut_photo";

	public const string ACHIEVEMENT_SINGULARITY = "achievement_singularity";

	public const string ACHIEVEMENT_MIND_UPLOAD = "achievement_mind_upload";

	public const string ACHIEVEMENT_AI = "achievement_ai";

	public const string ACHIEVEMENT_SELF_ASSEMBLY = "achievement_self_assembly";

	public const string ACHIEVEMENT_REALTY_MACHINE = "achievement_reality_machine";

	public const string ACHIEVEMENT_TERRAFORM = "achievement_terraform";

	public const string ACHIEVEMENT_HELLO_MARS = "achievement_hello_mars";

	public const string ACH_WRITING = "ach_writing";

	public const string ACH_ATOM_BOMB = "ach_atom_bomb";

	public const string ACH_SPEECH = "ach_speech";

	public const string ACH_FARMING = "ach_farming";

	public const string ACH_MASS_PROD = "ach_mass_prod";

	/// <summary>
	/// The value is only 'ach_', which begins every other 'ach_' value, such as 'ach_writing'.
	/// StartsWith(ACH_STEAM_ENGINE) therefore accepts all of them, while exact equality matches
	/// only this key.
	/// </summary>
	public const string ACH_STEAM_ENGINE = "ach_";

	public const string ACH_COINS = "ach_coins";

	public const string ACH_IRON_AGE = "ach_iron_age";

	public const string ACH_SCIENCE = "ach_science";

	/// <summary>
	/// Thirty-five STAT_ keys follow, each starting with 'stat_', through STAT_ASCEND.
	/// </summary>
	public const string STAT_AMINO = "stat_amino";

	public const string STAT_DNA = "stat_dna";

	public const string STAT_PROKARYOTIC = "stat_prokaryotic";

	public const string STAT_EUKARYOTIC = "stat_eukaryotic";

	public const string STAT_SPONGE = "stat_sponge";

	public const string STAT_JELLYFISH = "stat_jellyfish";

	public const string STAT_FLATWORM = "stat_flatworm";

	public const string STAT_FISH = "stat_fish";

	public const string STAT_REPTILE = "stat_reptile";

	public const string STAT_MAMMAL = "stat_mammal";

	public const string STAT_APE = "stat_ape";

	public const string STAT_HUMAN = "stat_human";

	public const string STAT_CYBORG = "stat_cyborg";

	public const string STAT_SUPERHUMAN = "stat_superhuman";

	public const string STAT_COLONIST = "stat_colonist";

	public const string STAT_STONE = "stat_stone";

	public const string STAT_NEO = "stat_neo";

	public const string STAT_BRONZE = "stat_bronze";

	public const string STAT_IRON = "stat_iron";

	public const string STAT_MIDDLE = "stat_middle";

	public const string STAT_DISCOVERY = "stat_discovery";

	public const string STAT_SCI_REV = "stat_sci_rev";

	public const string STAT_INDUSTRIAL = "stat_industrial";

	public const string STAT_ATOMIC = "stat_atomic";

	public const string STAT_INFO = "stat_info";

	public const string STAT_EMERGENT = "stat_emergent";

	public const string STAT_SING = "stat_sing";

	public const string STAT_ROVER = "stat_rover";

	public const string STAT_SETTLEMENT = "stat_settlement";

	public const string STAT_EXPEDITION = "stat_expedition";

	public const string STAT_FACTORY = "stat_factory";

	public const string STAT_CITY = "stat_city";

	public const string STAT_ANDROID = "stat_android";

	public const string STAT_SENTIENT_ANDROID = "stat_sentient_android";

	/// <summary>
	/// No key below has the form 'ac_ascend_&lt;n&gt;'.
	/// </summary>
	public const string STAT_ASCEND = "stat_ascend";

	/// <summary>
	/// Levelled keys follow the form 'ac_&lt;group&gt;_&lt;n&gt;' with n from 1 to 5, so 'ac_' +
	/// "acid" + "_" + 2 gives 'ac_acid_2'. The group word is not always the last word of a STAT_
	/// key: no STAT_ value ends in 'acid', 'prok', 'euk', 'jelly' or 'flat', so a level key cannot
	/// be built by swapping 'stat_' for 'ac_'.
	/// </summary>
	public const string ACH_ACID_LVL_1 = "ac_acid_1";

	public const string ACH_ACID_LVL_2 = "ac_acid_2";

	public const string ACH_ACID_LVL_3 = "ac_acid_3";

	public const string ACH_ACID_LVL_4 = "ac_acid_4";

	/// <summary>
	/// Level 5 is the top of every run, so forming 'ac_acid_6' yields a string that no constant
	/// here holds.
	/// </summary>
	public const string ACH_ACID_LVL_5 = "ac_acid_5";

	public const string ACH_DNA_LVL_1 = "ac_dna_1";

	public const string ACH_DNA_LVL_2 = "ac_dna_2";

	public const string ACH_DNA_LVL_3 = "ac_dna_3";

	public const string ACH_DNA_LVL_4 = "ac_dna_4";

	public const string ACH_DNA_LVL_5 = "ac_dna_5";

	public const string ACH_PROK_LVL_1 = "ac_prok_1";

	public const string ACH_PROK_LVL_2 = "ac_prok_2";

	public const string ACH_PROK_LVL_3 = "ac_prok_3";

	public const string ACH_PROK_LVL_4 = "ac_prok_4";

	public const string ACH_PROK_LVL_5 = "ac_prok_5";

	public const string ACH_EUK_LVL_1 = "ac_euk_1";

	public const string ACH_EUK_LVL_2 = "ac_euk_2";

	public const string ACH_EUK_LVL_3 = "ac_euk_3";

	public const string ACH_EUK_LVL_4 = "ac_euk_4";

	public const string ACH_EUK_LVL_5 = "ac_euk_5";

	public const string ACH_SPONGE_LVL_1 = "ac_sponge_1";

	public const string ACH_SPONGE_LVL_2 = "ac_sponge_2";

	public const string ACH_SPONGE_LVL_3 = "ac_sponge_3";

	public const string ACH_SPONGE_LVL_4 = "ac_sponge_4";

	public const string ACH_SPONGE_LVL_5 = "ac_sponge_5";

	public const string ACH_JELLY_LVL_1 = "ac_jelly_1";

	public const string ACH_JELLY_LVL_2 = "ac_jelly_2";

	public const string ACH_JELLY_LVL_3 = "ac_jelly_3";

	public const string ACH_JELLY_LVL_4 = "ac_jelly_4";

	public const string ACH_JELLY_LVL_5 = "ac_jelly_5";

	public const string ACH_FLAT_LVL_1 = "ac_flat_1";

	public const string ACH_FLAT_LVL_2 = "ac_flat_2";

	public const string ACH_FLAT_LVL_3 = "ac_flat_3";

	public const string ACH_FLAT_LVL_4 = "ac_flat_4";

	public const string ACH_FLAT_LVL_5 = "ac_flat_5";

	public const string ACH_FISH_LVL_1 = "ac_fish_1";

	public const string ACH_FISH_LVL_2 = "ac_fish_2";

	public const string ACH_FISH_LVL_3 = "ac_fish_3";

	public const string ACH_FISH_LVL_4 = "ac_fish_4";

	public const string ACH_FISH_LVL_5 = "ac_fish_5";

	public const string ACH_REPTILE_LVL_1 = "ac_reptile_1";

	public const string ACH_REPTILE_LVL_2 = "ac_reptile_2";

	public const string ACH_REPTILE_LVL_3 = "ac_reptile_3";

	public const string ACH_REPTILE_LVL_4 = "ac_reptile_4";

	public const string ACH_REPTILE_LVL_5 = "ac_reptile_5";

	public const string ACH_MAMMAL_LVL_1 = "ac_mammal_1";

	public const string ACH_MAMMAL_LVL_2 = "ac_mammal_2";

	public const string ACH_MAMMAL_LVL_3 = "ac_mammal_3";

	public const string ACH_MAMMAL_LVL_4 = "ac_mammal_4";

	public const string ACH_MAMMAL_LVL_5 = "ac_mammal_5";

	public const string ACH_APE_LVL_1 = "ac_ape_1";

	public const string ACH_APE_LVL_2 = "ac_ape_2";

	public const string ACH_APE_LVL_3 = "ac_ape_3";

	public const string ACH_APE_LVL_4 = "ac_ape_4";

	public const string ACH_APE_LVL_5 = "ac_ape_5";

	public const string ACH_HUMAN_LVL_1 = "ac_human_1";

	public const string ACH_HUMAN_LVL_2 = "ac_human_2";

	public const string ACH_HUMAN_LVL_3 = "ac_human_3";

	public const string ACH_HUMAN_LVL_4 = "ac_human_4";

	public const string ACH_HUMAN_LVL_5 = "ac_human_5";

	public const string ACH_CYBORG_LVL_1 = "ac_cyborg_1";

	public const string ACH_CYBORG_LVL_2 = "ac_cyborg_2";

	public const string ACH_CYBORG_LVL_3 = "ac_cyborg_3";

	public const string ACH_CYBORG_LVL_4 = "ac_cyborg_4";

	public const string ACH_CYBORG_LVL_5 = "ac_cyborg_5";

	public const string ACH_SUPERHUMAN_LVL_1 = "ac_superhuman_1";

	public const string ACH_SUPERHUMAN_LVL_2 = "ac_superhuman_2";

	public const string ACH_SUPERHUMAN_LVL_3 = "ac_superhuman_3";

	public const string ACH_SUPERHUMAN_LVL_4 = "ac_superhuman_4";

	public const string ACH_SUPERHUMAN_LVL_5 = "ac_superhuman_5";

	public const string ACH_COLONIST_LVL_1 = "ac_colonist_1";

	public const string ACH_COLONIST_LVL_2 = "ac_colonist_2";

	public const string ACH_COLONIST_LVL_3 = "ac_colonist_3";

	public const string ACH_COLONIST_LVL_4 = "ac_colonist_4";

	public const string ACH_COLONIST_LVL_5 = "ac_colonist_5";

	public const string ACH_STONE_LVL_1 = "ac_stone_1";

	public const string ACH_STONE_LVL_2 = "ac_stone_2";

	public const string ACH_STONE_LVL_3 = "ac_stone_3";

	public const string ACH_STONE_LVL_4 = "ac_stone_4";

	public const string ACH_STONE_LVL_5 = "ac_stone_5";

	public const string ACH_NEO_LVL_1 = "ac_neo_1";

	public const string ACH_NEO_LVL_2 = "ac_neo_2";

	public const string ACH_NEO_LVL_3 = "ac_neo_3";

	public const string ACH_NEO_LVL_4 = "ac_neo_4";

	public const string ACH_NEO_LVL_5 = "ac_neo_5";

	public const string ACH_BRONZE_LVL_1 = "ac_bronze_1";

	public const string ACH_BRONZE_LVL_2 = "ac_bronze_2";

	public const string ACH_BRONZE_LVL_3 = "ac_bronze_3";

	public const string ACH_BRONZE_LVL_4 = "ac_bronze_4";

	public const string ACH_BRONZE_LVL_5 = "ac_bronze_5";

	public const string ACH_IRON_LVL_1 = "ac_iron_1";

	public const string ACH_IRON_LVL_2 = "ac_iron_2";

	public const string ACH_IRON_LVL_3 = "ac_iron_3";

	public const string ACH_IRON_LVL_4 = "ac_iron_4";

	public const string ACH_IRON_LVL_5 = "ac_iron_5";

	public const string ACH_MIDDLE_LVL_1 = "ac_middle_1";

	public const string ACH_MIDDLE_LVL_2 = "ac_middle_2";

	public const string ACH_MIDDLE_LVL_3 = "ac_middle_3";

	public const string ACH_MIDDLE_LVL_4 = "ac_middle_4";

	public const string ACH_MIDDLE_LVL_5 = "ac_middle_5";

	public const string ACH_DISCOVERY_LVL_1 = "ac_discovery_1";

	public const string ACH_DISCOVERY_LVL_2 = "ac_discovery_2";

	public const string ACH_DISCOVERY_LVL_3 = "ac_discovery_3";

	public const string ACH_DISCOVERY_LVL_4 = "ac_discovery_4";

	public const string ACH_DISCOVERY_LVL_5 = "ac_discovery_5";

	public const string ACH_SCI_REV_LVL_1 = "ac_sci_rev_1";

	public const string ACH_SCI_REV_LVL_2 = "ac_sci_rev_2";

	public const string ACH_SCI_REV_LVL_3 = "ac_sci_rev_3";

	public const string ACH_SCI_REV_LVL_4 = "ac_sci_rev_4";

	public const string ACH_SCI_REV_LVL_5 = "ac_sci_rev_5";

	public const string ACH_INDUSTRIAL_LVL_1 = "ac_industrial_1";

	public const string ACH_INDUSTRIAL_LVL_2 = "ac_industrial_2";

	public const string ACH_INDUSTRIAL_LVL_3 = "ac_industrial_3";

	public const string ACH_INDUSTRIAL_LVL_4 = "ac_industrial_4";

	public const string ACH_INDUSTRIAL_LVL_5 = "ac_industrial_5";

	public const string ACH_ATOMIC_LVL_1 = "ac_atomic_1";

	public const string ACH_ATOMIC_LVL_2 = "ac_atomic_2";

	public const string ACH_ATOMIC_LVL_3 = "ac_atomic_3";

	public const string ACH_ATOMIC_LVL_4 = "ac_atomic_4";

	public const string ACH_ATOMIC_LVL_5 = "ac_atomic_5";

	public const string ACH_INFO_LVL_1 = "ac_info_1";

	public const string ACH_INFO_LVL_2 = "ac_info_2";

	public const string ACH_INFO_LVL_3 = "ac_info_3";

	public const string ACH_INFO_LVL_4 = "ac_info_4";

	public const string ACH_INFO_LVL_5 = "ac_info_5";

	public const string ACH_EMERGENT_LVL_1 = "ac_emergent_1";

	public const string ACH_EMERGENT_LVL_2 = "ac_emergent_2";

	public const string ACH_EMERGENT_LVL_3 = "ac_emergent_3";

	public const string ACH_EMERGENT_LVL_4 = "ac_emergent_4";

	public const string ACH_EMERGENT_LVL_5 = "ac_emergent_5";

	public const string ACH_SING_LVL_1 = "ac_sing_1";

	public const string ACH_SING_LVL_2 = "ac_sing_2";

	public const string ACH_SING_LVL_3 = "ac_sing_3";

	public const string ACH_SING_LVL_4 = "ac_sing_4";

	public const string ACH_SING_LVL_5 = "ac_sing_5";

	/// <summary>
	/// The 'ac_android_&lt;n&gt;' and 'ac_sentient_android_&lt;n&gt;' keys both end in
	/// 'android_&lt;n&gt;', so an EndsWith test cannot tell the two runs apart.
	/// </summary>
	public const string ACH_ANDROID_LVL_1 = "ac_android_1";

	public const string ACH_ANDROID_LVL_2 = "ac_android_2";

	public const string ACH_ANDROID_LVL_3 = "ac_android_3";

	public const string ACH_ANDROID_LVL_4 = "ac_android_4";

	public const string ACH_ANDROID_LVL_5 = "ac_android_5";

	public const string ACH_SENTIENT_ANDROID_LVL_1 = "ac_sentient_android_1";

	public const string ACH_SENTIENT_ANDROID_LVL_2 = "ac_sentient_android_2";

	public const string ACH_SENTIENT_ANDROID_LVL_3 = "ac_sentient_android_3";

	public const string ACH_SENTIENT_ANDROID_LVL_4 = "ac_sentient_android_4";

	public const string ACH_SENTIENT_ANDROID_LVL_5 = "ac_sentient_android_5";

	public const string ACH_ROVER_LVL_1 = "ac_rover_1";

	public const string ACH_ROVER_LVL_2 = "ac_rover_2";

	public const string ACH_ROVER_LVL_3 = "ac_rover_3";

	public const string ACH_ROVER_LVL_4 = "ac_rover_4";

	public const string ACH_ROVER_LVL_5 = "ac_rover_5";

	public const string ACH_EXPEDITION_LVL_1 = "ac_expedition_1";

	public const string ACH_EXPEDITION_LVL_2 = "ac_expedition_2";

	public const string ACH_EXPEDITION_LVL_3 = "ac_expedition_3";

	public const string ACH_EXPEDITION_LVL_4 = "ac_expedition_4";

	public const string ACH_EXPEDITION_LVL_5 = "ac_expedition_5";

	public const string ACH_SETTLEMENT_LVL_1 = "ac_settlement_1";

	public const string ACH_SETTLEMENT_LVL_2 = "ac_settlement_2";

	public const string ACH_SETTLEMENT_LVL_3 = "ac_settlement_3";

	public const string ACH_SETTLEMENT_LVL_4 = "ac_settlement_4";

	public const string ACH_SETTLEMENT_LVL_5 = "ac_settlement_5";

	public const string ACH_FACTORY_LVL_1 = "ac_factory_1";

	public const string ACH_FACTORY_LVL_2 = "ac_factory_2";

	public const string ACH_FACTORY_LVL_3 = "ac_factory_3";

	public const string ACH_FACTORY_LVL_4 = "ac_factory_4";

	public const string ACH_FACTORY_LVL_5 = "ac_factory_5";

	public const string ACH_CITY_LVL_1 = "ac_city_1";

	public const string ACH_CITY_LVL_2 = "ac_city_2";

	public const string ACH_CITY_LVL_3 = "ac_city_3";

	public const string ACH_CITY_LVL_4 = "ac_city_4";

	/// <summary>
	/// This is the last of the 170 level keys: thirty-four groups of five.
	/// </summary>
	public const string ACH_CITY_LVL_5 = "ac_city_5";

	/// <summary>
	/// Four GS_ keys, valued 'gs_', close the string groups, apart from ITEM_SHARK and the two
	/// store keys.
	/// </summary>
	public const string GS_OPEN_MARS = "gs_open_mars";

	public const string GS_TER_COMP = "gs_ter_comp";

	public const string GS_DRY_LAND_BG = "gs_dry_land_bg";

	public const string GS_FIRST_HUMAN = "gs_first_human";

	/// <summary>
	/// ITEM_SHARK uses 'item_' like the evolution keys, although it sits apart from them; its
	/// position in the class has no effect on its value.
	/// </summary>
	public const string ITEM_SHARK = "item_shark";

	/// <summary>
	/// Unlike the keys, this is a writable public static field: one slot for the whole program, not
	/// one per ItemDefs component. Unity's serializer skips static fields, so it cannot be set in
	/// the Inspector, and it keeps ItemInfo's default value until code assigns it.
	/// </summary>
	public static ItemInfo ITEM_STORE_AD_DOUBLE;

	/// <summary>
	/// Any code can reassign either store field at any time. A variable that read the field earlier
	/// still holds what it read, so reading the field again is the only way to see a later
	/// assignment.
	/// </summary>
	public static ItemInfo ITEM_STORE_AD_SINGLE;

	/// <summary>
	/// STORE_AD_DOUBLE and STORE_AD_SINGLE are fixed keys, while the ITEM_STORE_AD_ fields above
	/// are slots that can change at run time; changing one does not change the other.
	/// </summary>
	public const string STORE_AD_DOUBLE = "store_ad_double";

	public const string STORE_AD_SINGLE = "store_ad_single";

	/// <summary>
	/// This private static array is shared by every instance and hidden outside the class. As an
	/// array reference it is null until assigned, so reading defs.Length or an element before then
	/// throws NullReferenceException. An array's length never changes, so holding more entries
	/// means assigning a new array to the field.
	/// </summary>
	private static ItemInfo[] defs;
}
