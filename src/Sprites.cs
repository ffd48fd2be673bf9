/*
 * System supplies Type and System.Reflection supplies FieldInfo; both are used only by SpriteById
 * for its name-based field lookup.
 */
using System;
using System.Reflection;

/// <summary>
/// Holds relative asset paths as public static readonly strings, each built from a folder prefix
/// plus a file name with no extension, and lets callers fetch any of them by field name at runtime
/// through SpriteById. Several fields resolve to the same path, so this maps names to files, not
/// files to names.
/// </summary>
public class Sprites
{
	/// <summary>
	/// Static readonly fields initialize in textual order, so each prefix must stay above every
	/// field that concatenates it. A prefix moved below its users would still be null when they
	/// run, and C# concatenation treats null as empty, giving block instead of
	/// sprites/abilities/block.
	/// </summary>
	public static readonly string PREFAB_UI_PATH = "prefabs/ui/";
	/// <summary>
	/// ABILITY_ICON_PATH is the prefix most card and encounter fields build on, so moving that
	/// folder means changing only this one string.
	/// </summary>
	public static readonly string ABILITY_ICON_PATH = "sprites/abilities/";
	public static readonly string CHARACTER_UI_PATH = "sprites/characters/";
	public static readonly string UI_SPRITE_PATH = "sprites/ui/";

	/// <summary>
	/// MONSTER_SPRITE_PATH, CARD_SPRITE_PATH, BIOME_PATH and UI_PATH all equal sprites/, so paths
	/// built on any of them land in the same folder and differ only by file name.
	/// </summary>
	public static readonly string MONSTER_SPRITE_PATH = "sprites/";
	public static readonly string CARD_SPRITE_PATH = "sprites/";
	public static readonly string BIOME_PATH = "sprites/";

	/// <summary>
	/// Unlike UI_SPRITE_PATH, this resolves to sprites/ rather than sprites/ui/: UI_PATH +
	/// red_shield gives sprites/red_shield, while UI_SPRITE_PATH + sticker_red gives
	/// sprites/ui/sticker_red.
	/// </summary>
	public static readonly string UI_PATH = "sprites/";
	
	/// <summary>
	/// Three entries indexed 0 to 2, resolving to sprites/ui/coin1 through sprites/ui/coin3.
	/// Because the field is a string array, SpriteById returns null for COIN_SPRITES rather than
	/// any entry.
	/// </summary>
	public static readonly string[] COIN_SPRITES = new string[] { UI_SPRITE_PATH + "coin1", UI_SPRITE_PATH + "coin2", UI_SPRITE_PATH + "coin3" };
	/// <summary>
	/// Carries no folder prefix, so it resolves to ui/cardBack exactly; it is not joined with
	/// PREFAB_UI_PATH.
	/// </summary>
	public static readonly string CARD_BACK_PREFAB = "ui/cardBack";
	/// <summary>
	/// CARD_BACK and CARD_BACKGROUND are separate files: sprites/ui/ability_card versus
	/// sprites/card_back.
	/// </summary>
	public static readonly string CARD_BACK = "sprites/ui/ability_card";
	public static readonly string CARD_BACKGROUND = "sprites/card_back";
	/// <summary>
	/// Each CARD_ field joins a prefix with a file name; the field name is the key SpriteById looks
	/// up and the string is the path it returns, so CARD_BLOCK gives sprites/abilities/block. Field
	/// and file names need not agree.
	/// </summary>
	public static readonly string CARD_BLOCK = ABILITY_ICON_PATH + "block";
	public static readonly string CARD_KICK = ABILITY_ICON_PATH + "kick";
	public static readonly string CARD_DARK_PRESENCE = ABILITY_ICON_PATH + "dark_presence";
	public static readonly string CARD_SOUL_CHALICE = ABILITY_ICON_PATH + "soul_chalice";
	public static readonly string CARD_TRIDENT = ABILITY_ICON_PATH + "trident";
	public static readonly string CARD_SHAKEITOFF = ABILITY_ICON_PATH + "shakeitoff";
	public static readonly string CARD_SHADES = ABILITY_ICON_PATH + "shades";
	public static readonly string CARD_MININGPICK = ABILITY_ICON_PATH + "miningpick";
	public static readonly string CARD_ARTIFACTCOLLECTOR = ABILITY_ICON_PATH + "artifactcollector";
	public static readonly string CARD_DEFENSIVESTANCE = ABILITY_ICON_PATH + "defensivestance";
	public static readonly string CARD_SWIGOGROG = ABILITY_ICON_PATH + "swigogrog";
	public static readonly string CARD_BULLHORNS = ABILITY_ICON_PATH + "bullhorns";
	public static readonly string CARD_WARMBLOODED = ABILITY_ICON_PATH + "warmblooded";

	public static readonly string CARD_SKULLBASH = ABILITY_ICON_PATH + "skullbash";
	public static readonly string CARD_STAB = ABILITY_ICON_PATH + "stab";
	public static readonly string CARD_CHAR = ABILITY_ICON_PATH + "char";
	public static readonly string CARD_SCORCH = ABILITY_ICON_PATH + "scorch";
	public static readonly string CARD_DISPEL = ABILITY_ICON_PATH + "dispel";
	public static readonly string CARD_DEVOURMAGIC = ABILITY_ICON_PATH + "devourmagic";
	public static readonly string CARD_DIGTREASURE = ABILITY_ICON_PATH + "digtreasure";
	public static readonly string CARD_MAGEHUNTER = ABILITY_ICON_PATH + "magehunter";

	public static readonly string CARD_SLAM = ABILITY_ICON_PATH + "slam";
	/// <summary>
	/// CARD_SLASH and CARD_SWORD both resolve to sprites/abilities/sword, so replacing that file
	/// changes both cards.
	/// </summary>
	public static readonly string CARD_SLASH = ABILITY_ICON_PATH + "sword";
	/// <summary>
	/// Shares sprites/abilities/curse with CARD_CURSE further down.
	/// </summary>
	public static readonly string CARD_POISON_DAGGER = ABILITY_ICON_PATH + "curse";
	public static readonly string CARD_HOLY_STRIKE = ABILITY_ICON_PATH + "holystrike";
	public static readonly string CARD_IRON_SKIN = ABILITY_ICON_PATH + "ironskin";
	public static readonly string CARD_HAMSTRING = ABILITY_ICON_PATH + "hamstring";
	public static readonly string CARD_BACKSTAB = ABILITY_ICON_PATH + "backstab";
	public static readonly string CARD_RECKLESS_STRIKE = ABILITY_ICON_PATH + "recklessstrike";
	public static readonly string CARD_DODGE = ABILITY_ICON_PATH + "dodge";
	/// <summary>
	/// Built on CARD_SPRITE_PATH, so it resolves to sprites/piercingstrike, outside the abilities
	/// folder most of its neighbours use; CARD_BLEEDING and CARD_FORCE_OF_WILL do the same.
	/// </summary>
	public static readonly string CARD_PIERCING_STRIKE = CARD_SPRITE_PATH + "piercingstrike";
	public static readonly string CARD_MEDITATE = ABILITY_ICON_PATH + "meditate";
	public static readonly string CARD_FIREBALL = ABILITY_ICON_PATH + "fireball";
	public static readonly string CARD_EVISCERATE = ABILITY_ICON_PATH + "eviscerate";
	public static readonly string CARD_SWORD = ABILITY_ICON_PATH + "sword";
	public static readonly string CARD_STAFF = ABILITY_ICON_PATH + "staff";
	/// <summary>
	/// The file name differs from the field here: CARD_MIGHTY_SWING loads sprites/abilities/fist.
	/// </summary>
	public static readonly string CARD_MIGHTY_SWING = ABILITY_ICON_PATH + "fist";
	public static readonly string CARD_BITE = ABILITY_ICON_PATH + "bite";
	public static readonly string CARD_BLEEDING = CARD_SPRITE_PATH + "blood";
	public static readonly string CARD_POUNCE = ABILITY_ICON_PATH + "pounce";
	public static readonly string CARD_CLAW = ABILITY_ICON_PATH + "claw";
	public static readonly string CARD_QUICKNESS = ABILITY_ICON_PATH + "quickness";
	public static readonly string CARD_CHARGE = ABILITY_ICON_PATH + "charge";
	public static readonly string CARD_BESERK = ABILITY_ICON_PATH + "beserk";
	public static readonly string CARD_RUPTURE = ABILITY_ICON_PATH + "rupture";
	public static readonly string CARD_FORCE_OF_WILL = CARD_SPRITE_PATH + "forceofwill";
	public static readonly string CARD_QUICKCAST = ABILITY_ICON_PATH + "quickcast";
	public static readonly string CARD_WINTER_WINDS = ABILITY_ICON_PATH + "winterwinds";
	public static readonly string CARD_ICE_BOLT = ABILITY_ICON_PATH + "icebolt";
	public static readonly string CARD_SHATTER = ABILITY_ICON_PATH + "shatter";
	public static readonly string CARD_HEX = ABILITY_ICON_PATH + "hex";
	public static readonly string CARD_WITCHSBREW = ABILITY_ICON_PATH + "witchsbrew";
	public static readonly string CARD_CURSE = ABILITY_ICON_PATH + "curse";
	public static readonly string CARD_BRAMBLES_FORTITUTDE = ABILITY_ICON_PATH + "bramblesfortitude";
	public static readonly string CARD_HEAL = ABILITY_ICON_PATH + "heal";
	public static readonly string CARD_PACIFISM = ABILITY_ICON_PATH + "pacifism";
	/// <summary>
	/// CARD_CHILLOUT and CARD_PACIFISM share sprites/abilities/pacifism.
	/// </summary>
	public static readonly string CARD_CHILLOUT = ABILITY_ICON_PATH + "pacifism";
	public static readonly string CARD_SMITE = ABILITY_ICON_PATH + "smite";
	public static readonly string CARD_ENCHANTWEAPON = ABILITY_ICON_PATH + "enchantweapon";
	public static readonly string CARD_FIRESHIELD = ABILITY_ICON_PATH + "fireshield";
	public static readonly string CARD_FEAR_THE_REAPER = ABILITY_ICON_PATH + "reap";
	public static readonly string CARD_ICY_TOUCH = ABILITY_ICON_PATH + "ghost";
	public static readonly string CARD_BATTLE_STANCE = ABILITY_ICON_PATH + "battlestance";

	/// <summary>
	/// CARD_OBSERVE loads mysteriouseye and CARD_MAGICDANCE loads manasurge; CARD_BLINDINGLIGHT
	/// reuses mysteriouseye as well.
	/// </summary>
	public static readonly string CARD_OBSERVE = ABILITY_ICON_PATH + "mysteriouseye";
	public static readonly string CARD_MAGICDANCE = ABILITY_ICON_PATH + "manasurge";
	public static readonly string CARD_SHADOWBURN = ABILITY_ICON_PATH + "shadowburn";
	public static readonly string CARD_SPIDERBITE = ABILITY_ICON_PATH + "spiderbite";
	public static readonly string CARD_MISCHIEVOUS_SPIDER = ABILITY_ICON_PATH + "mischievous_spider";
	public static readonly string CARD_GREATERHEAL = ABILITY_ICON_PATH + "greaterheal";
	public static readonly string CARD_MANASHIELD = ABILITY_ICON_PATH + "manashield";
	public static readonly string CARD_LIGHTNINGSTORM = ABILITY_ICON_PATH + "lightningstorm";
	public static readonly string CARD_BLINDINGLIGHT = ABILITY_ICON_PATH + "mysteriouseye";
	public static readonly string CARD_OVERGROWTH = ABILITY_ICON_PATH + "overgrowth";
	public static readonly string CARD_ENTANGLING_ROOTS = ABILITY_ICON_PATH + "entanglingroots";
	public static readonly string CARD_REGENERATE = ABILITY_ICON_PATH + "lifesblessing";
	public static readonly string CARD_TAKEFLIGHT = ABILITY_ICON_PATH + "takeflight";
	public static readonly string CARD_TOUGHHIDE = ABILITY_ICON_PATH + "toughhide";
	public static readonly string CARD_DRAGONBREATH = ABILITY_ICON_PATH + "searingflame";
	public static readonly string CARD_HEMORRHAGE = ABILITY_ICON_PATH + "hemorrhage";
	public static readonly string CARD_TAUNT = ABILITY_ICON_PATH + "taunt";
	public static readonly string CARD_DAGGER = ABILITY_ICON_PATH + "dagger";
	public static readonly string CARD_ARMOR = ABILITY_ICON_PATH + "armor";
	/// <summary>
	/// Resolves to sprites/abilities/forceofwill, a different path from CARD_FORCE_OF_WILL, which
	/// is sprites/forceofwill.
	/// </summary>
	public static readonly string CARD_MINDSEYE = ABILITY_ICON_PATH + "forceofwill";
	/// <summary>
	/// Shares sprites/abilities/block with CARD_BLOCK.
	/// </summary>
	public static readonly string CARD_HEARTY = ABILITY_ICON_PATH + "block";
	public static readonly string CARD_TRAMPLE = ABILITY_ICON_PATH + "trample";
	public static readonly string CARD_FEEDBACK = ABILITY_ICON_PATH + "feedback";
	public static readonly string CARD_MACE = ABILITY_ICON_PATH + "mace";
	public static readonly string CARD_NEXUS_ENERGY = ABILITY_ICON_PATH + "nexusenergy";
	public static readonly string CARD_NUCLEAR = ABILITY_ICON_PATH + "nuclear";
	public static readonly string CARD_METEORFALL = ABILITY_ICON_PATH + "meteorfall";
	public static readonly string CARD_RITUAL = ABILITY_ICON_PATH + "ritual";
	public static readonly string CARD_REJUVENATE = ABILITY_ICON_PATH + "rejuvenate";
	public static readonly string CARD_BLESSING = ABILITY_ICON_PATH + "blessing";
	public static readonly string CARD_POTION = ABILITY_ICON_PATH + "potion";
	public static readonly string CARD_HELM = ABILITY_ICON_PATH + "helm";
	/// <summary>
	/// CARD_SKELETON and CARD_SUMMON_SKELETON both point at sprites/abilities/raise_dead.
	/// </summary>
	public static readonly string CARD_SKELETON = ABILITY_ICON_PATH + "raise_dead";
	public static readonly string CARD_SUMMON_SKELETON = ABILITY_ICON_PATH + "raise_dead";
	public static readonly string CARD_BLOOD_MAGIC = ABILITY_ICON_PATH + "blood_magic";
	public static readonly string CARD_BONE_ARMOR = ABILITY_ICON_PATH + "bone_armor";
	/// <summary>
	/// Resolves to sprites/abilities/devouer; the string, not the field name, is what has to match
	/// the asset.
	/// </summary>
	public static readonly string CARD_DEVOUR = ABILITY_ICON_PATH + "devouer";
	public static readonly string CARD_SCYTHE = ABILITY_ICON_PATH + "scythe";
	public static readonly string CARD_HARVEST = ABILITY_ICON_PATH + "harvest";
	public static readonly string CARD_BONE_SPEAR = ABILITY_ICON_PATH + "bone_spear";
	public static readonly string CARD_KRIS = ABILITY_ICON_PATH + "kris";
	public static readonly string CARD_ACID_TRAP = ABILITY_ICON_PATH + "blood_pool";
	public static readonly string CARD_WRAITH = ABILITY_ICON_PATH + "spectre";
	public static readonly string CARD_DRAIN_LIFE = ABILITY_ICON_PATH + "weaken";
	public static readonly string CARD_INTIMIDATE = ABILITY_ICON_PATH + "goddessfury";
	public static readonly string CARD_TOMBSTONE = ABILITY_ICON_PATH + "tombstone";
	public static readonly string CARD_DISINTEGRATE = ABILITY_ICON_PATH + "disintegrate";
	public static readonly string CARD_MULDORFS_TOME = ABILITY_ICON_PATH + "muldorfs_tome";
	public static readonly string CARD_GOLEM = ABILITY_ICON_PATH + "raise_golem";
	public static readonly string CARD_OVERPOWER = ABILITY_ICON_PATH + "overpower";
	public static readonly string CARD_GUTPUNCH = ABILITY_ICON_PATH + "gutpunch";
	public static readonly string CARD_SOULLINK = ABILITY_ICON_PATH + "soullink";
	public static readonly string CARD_FLASHEAL = ABILITY_ICON_PATH + "flashheal";

	public static readonly string CARD_HAUNT = ABILITY_ICON_PATH + "haunt";
	public static readonly string CARD_BEWITCH = ABILITY_ICON_PATH + "bewitch";

	public static readonly string CARD_PIRATEBOOTS = ABILITY_ICON_PATH + "pirateboots";
	public static readonly string CARD_FEAR = ABILITY_ICON_PATH + "fear";
	public static readonly string CARD_MASTER_SUMMONER = ABILITY_ICON_PATH + "master_summoner";
	public static readonly string CARD_SKELETON_PARTY = ABILITY_ICON_PATH + "skeleton_party";
	public static readonly string CARD_PUPPET_MASTER = ABILITY_ICON_PATH + "puppet_master";
	public static readonly string CARD_KRUMIT = ABILITY_ICON_PATH + "krumit";
	/// <summary>
	/// The path keeps the capital S in krumits_Signet_ring; SpriteById uppercases only the lookup
	/// key, never the returned value, so the path's case passes through unchanged.
	/// </summary>
	public static readonly string CARD_KRUMITS_SIGNET_RING = ABILITY_ICON_PATH + "krumits_Signet_ring";
	public static readonly string CARD_CORRUPTION = ABILITY_ICON_PATH + "corruption";
	public static readonly string CARD_ACOLYTES_HOOD = ABILITY_ICON_PATH + "acolytes_hood";
	public static readonly string CARD_AEGIS = ABILITY_ICON_PATH + "aegis";
	public static readonly string CARD_BAT_KING = ABILITY_ICON_PATH + "bat_king";
	public static readonly string CARD_HOLY_PROTECTION = ABILITY_ICON_PATH + "holy_protection";
	public static readonly string CARD_HOLY_STRENGTH = ABILITY_ICON_PATH + "holy_strength";
	public static readonly string CARD_BLESSED_STRENGTH = ABILITY_ICON_PATH + "blessed_strength";
	public static readonly string CARD_CALMING_WIND = ABILITY_ICON_PATH + "calming_wind";
	public static readonly string CARD_HARMONY = ABILITY_ICON_PATH + "harmony";
	public static readonly string CARD_DIVINE_FURY = ABILITY_ICON_PATH + "divine_fury";
	public static readonly string CARD_SHADOWBOMB = ABILITY_ICON_PATH + "shadow_bomb";
	public static readonly string CARD_ENFEEBLE = ABILITY_ICON_PATH + "enfeeble";
	public static readonly string CARD_COSMIC_HORROR = ABILITY_ICON_PATH + "cosmic_horrors";
	public static readonly string CARD_DESPERATE_PRAYER = ABILITY_ICON_PATH + "desperate_prayer";
	public static readonly string CARD_SUNLIGHT_CUIRASS = ABILITY_ICON_PATH + "sunlight_cuirass";
	public static readonly string CARD_ENDURING_SPIRIT = ABILITY_ICON_PATH + "enduring_spirit";
	public static readonly string CARD_DEVILS_BARGAIN = ABILITY_ICON_PATH + "devils_bargain";


	/// <summary>
	/// These three carry no folder prefix, so SpriteById with laststandpower returns just
	/// laststandpower.
	/// </summary>
	public static readonly string LASTSTANDPOWER = "laststandpower";
	public static readonly string MANAFOUNTAIN = "manafountain";
	public static readonly string ADRENALINERUSH = "adrenalinerush";

	public static readonly string CARD_ARCANEBARRAGE = ABILITY_ICON_PATH + "arcanebarrage";
	public static readonly string CARD_INFERNO = ABILITY_ICON_PATH + "inferno";
	public static readonly string CARD_ZAP = ABILITY_ICON_PATH + "zap";

	/// <summary>
	/// TAILWHIP is also a bare name, while BURNINGBLOOD sits under sprites/abilities/ but has no
	/// CARD_ prefix in its field name, so its lookup key is burningblood, not card_burningblood.
	/// </summary>
	public static readonly string TAILWHIP = "tailwhip";
	public static readonly string BURNINGBLOOD = ABILITY_ICON_PATH + "burningblood";

	/// <summary>
	/// All encounter icons but one sit in sprites/abilities/ beside the cards, often under file
	/// names that differ from the field: ENCOUNTER_POTION loads campfire and ENCOUNTER_QUEST loads
	/// letter.
	/// </summary>
	public static readonly string ENCOUNTER_SHOP = ABILITY_ICON_PATH + "shop";
    public static readonly string ENCOUNTER_TEMPLE = ABILITY_ICON_PATH + "temple";
    public static readonly string ENCOUNTER_POTION = ABILITY_ICON_PATH + "campfire";
	public static readonly string ENCOUNTER_COIN = ABILITY_ICON_PATH + "gold_bag";
    public static readonly string ENCOUNTER_TRAIN = ABILITY_ICON_PATH + "train";
    /// <summary>
    /// The one encounter built on CARD_SPRITE_PATH, giving sprites/biome.
    /// </summary>
    public static readonly string ENCOUNTER_BIOME_SELECTION = CARD_SPRITE_PATH + "biome";
    public static readonly string ENCOUNTER_TREASURE = ABILITY_ICON_PATH + "treasure";
    public static readonly string ENCOUNTER_MONSTER = ABILITY_ICON_PATH + "monster";
    public static readonly string ENCOUNTER_FORTUNE = ABILITY_ICON_PATH + "choice";
    public static readonly string ENCOUNTER_BLACKSMITH = ABILITY_ICON_PATH + "blacksmith";
    public static readonly string ENCOUNTER_QUEST = ABILITY_ICON_PATH + "letter";

    /// <summary>
    /// All three resolve directly under sprites/.
    /// </summary>
    public static readonly string MANA_ICON = CARD_SPRITE_PATH + "mana_icon";
    public static readonly string XP_BUBBLE = CARD_SPRITE_PATH + "xp_bubble";
    public static readonly string GOLD_BUBBLE = CARD_SPRITE_PATH + "gold_bubble";

    public static readonly string ACCEPT_BUTTON = UI_PATH + "approve_button";
    public static readonly string REJECT_BUTTON = UI_PATH + "decline_button";

    /// <summary>
    /// Composite format templates: string.Format(SMALL_PORTRAIT_PATH, bear) yields
    /// sprites/bear_portrait_small. SpriteById returns the template with the {0} placeholder still
    /// in it, so the name has to be filled in before the path is usable.
    /// </summary>
    public static readonly string SMALL_PORTRAIT_PATH = UI_PATH + "{0}_portrait_small";
    public static readonly string FULL_PORTRAIT_PATH = UI_PATH + "{0}_portrait_full";

    /// <summary>
    /// The shields resolve directly under sprites/.
    /// </summary>
    public static readonly string RED_SHIELD = UI_PATH + "red_shield";
    public static readonly string PURPLE_SHIELD = UI_PATH + "purple_shield";
    public static readonly string YELLOW_SHIELD = UI_PATH + "yellow_shield";
    public static readonly string GREEN_SHIELD = UI_PATH + "green_shield";

    /// <summary>
    /// Stickers live under sprites/ui/, unlike the shields above.
    /// </summary>
    public static readonly string STICKER_RED = UI_SPRITE_PATH + "sticker_red";
    public static readonly string STICKER_BLUE = UI_SPRITE_PATH + "sticker_blue";
    public static readonly string STICKER_GREEN = UI_SPRITE_PATH + "sticker_green";
    public static readonly string STICKER_PURPLE = UI_SPRITE_PATH + "sticker_purple";
    public static readonly string STICKER_GRAY = UI_SPRITE_PATH + "sticker_gray";
    public static readonly string STICKER_YELLOW = UI_SPRITE_PATH + "sticker_yellow";
    public static readonly string HEALTH = ABILITY_ICON_PATH + "health";
    /// <summary>
    /// STAMINA loads sprites/abilities/endurance; key and file name differ.
    /// </summary>
    public static readonly string STAMINA = ABILITY_ICON_PATH + "endurance";

    /// <summary>
    /// The key is GEM but the file is sprites/ui/crystal.
    /// </summary>
    public static readonly string GEM = UI_SPRITE_PATH + "crystal";

    /// <summary>
    /// The only field built on CHARACTER_UI_PATH, giving sprites/characters/bearwarrior.
    /// </summary>
    public static readonly string CHARACTER_BEAR = CHARACTER_UI_PATH + "bearwarrior";

    // Demon Kill Badges
    public static readonly string[] DEMON_BADGES =new []{
        UI_SPRITE_PATH + "demon_badge0",
        UI_SPRITE_PATH + "demon_badge1",
        UI_SPRITE_PATH + "demon_badge2",
        UI_SPRITE_PATH + "demon_badge3",
        UI_SPRITE_PATH + "demon_badge4",
        UI_SPRITE_PATH + "demon_badge5",
    };
    
    /// <summary>
    /// Looks up a path by the name of one of the public fields above, so the set of valid ids is
    /// exactly the set of public fields, and a new field becomes reachable with no other change.
    /// Example: card_block becomes CARD_BLOCK, the field is found, and sprites/abilities/block is
    /// returned.
    /// </summary>
    public static string SpriteById(string id)
    {
        // GetField matches names case-sensitively and every field here is upper case, so
        // uppercasing makes the lookup case-insensitive in effect: Card_Slash, card_slash and
        // CARD_SLASH all match. A null id throws NullReferenceException here, before any lookup.
        id = id.ToUpperInvariant();
        
        Type type = typeof(Sprites);
        // GetField with no binding flags searches public static and instance fields, so non-public
        // names never match, and an id with no matching field yields null.
        FieldInfo field = type.GetField(id);

        if (field != null)
        {
            // GetValue takes null because the fields are static. The as cast turns any non-string
            // field into null, so the array fields COIN_SPRITES and DEMON_BADGES return null just
            // like an unknown id.
            return field.GetValue(null) as string;
        }

        // An unknown id gives null rather than an exception, so callers receive null and need to
        // check for it.
        return null;
    }
}
