/// <summary>
/// FMOD event paths of the game's sounds, the two mixer VCAs, and the intro music clip in Resources.
/// </summary>
public class Sounds {
    /// <summary>
    /// These are the two VCA paths; in FMOD Studio a vca:/ path addresses a volume control, not a
    /// playable event.
    /// </summary>
    public static readonly string MUSIC_VCA = "vca:/Music";
    public static readonly string SFX_VCA = "vca:/SFX";
    /// <summary>
    /// This is not an FMOD path but a Resources path without an extension, in the form
    /// Resources.Load expects.
    /// </summary>
    public static readonly string INTRO_SONG = "music/intro";
    /// <summary>
    /// Every entry from here down is an FMOD event path, kept in alphabetical order by name. Each
    /// string must match an event in the built banks exactly, or the FMOD lookup for it fails when
    /// the sound is played.
    /// </summary>
    public static readonly string AMBIENCE_CROWD = "event:/ambience_crowd";
    public static readonly string ANVIL = "event:/anvil";
    public static readonly string BATTLE_VICTORY = "event:/battle_victory";
    public static readonly string BEAR_BIOME_PICK = "event:/bear_biome_pick";
    public static readonly string BOSS_APPEARS = "event:/boss_appears";
    /// <summary>
    /// The settings view, the shop page and the card dialog all play this click on their buttons.
    /// </summary>
    public static readonly string BUTTON_CLICK = "event:/button_click";
    public static readonly string CARD_DECK_RESHUFFLE = "event:/card_deck_reshuffle";
    public static readonly string CARD_PLAY = "event:/card_play";
    public static readonly string CHEST_CLOSE = "event:/chest_close";
    public static readonly string CHEST_OPEN = "event:/chest_open";
    public static readonly string CHEST_TAP_1 = "event:/chest_tap_1";
    public static readonly string CHEST_TAP_2 = "event:/chest_tap_2";
    /// <summary>
    /// Plays on each purchase in the shop encounter.
    /// </summary>
    public static readonly string COIN = "event:/coin";
    public static readonly string COINS_APPEAR = "event:/coins_appear";
    public static readonly string COMBAT_ANIMALISTIC = "event:/combat_animalistic";
    public static readonly string COMBAT_ATTACK_BLADE = "event:/combat_attack_blade";
    /// <summary>
    /// This is the thud SlamSoundGenerator plays when its object drops back to table depth.
    /// </summary>
    public static readonly string COMBAT_BLUNT = "event:/combat_blunt";
    public static readonly string COMBAT_BUFF_DEFENSIVE = "event:/combat_buff_defensive";
    public static readonly string COMBAT_BUFF_NEUTRAL = "event:/combat_buff_neutral";
    public static readonly string COMBAT_BUFF_OFFENSIVE = "event:/combat_buff_offensive";
    public static readonly string COMBAT_DEBUFF_NO_DAMAGE = "event:/combat_debuff_no_damage";
    public static readonly string COMBAT_DEBUFF_WITH_DAMAGE = "event:/combat_debuff_with_damage";
    public static readonly string COMBAT_DODGE = "event:/combat_dodge";
    public static readonly string COMBAT_EQUIP_ITEM = "event:/combat_equip_item";
    public static readonly string COMBAT_HEAL = "event:/combat_heal";
    public static readonly string COMBAT_IMMUNE = "event:/combat_immune";
    public static readonly string COMBAT_MEDITATE = "event:/combat_meditate";
    public static readonly string COMBAT_POTION = "event:/combat_potion";
    public static readonly string COMBAT_REJUVENATE = "event:/combat_rejuvenate";
    public static readonly string COMBAT_SELF_DAMAGE = "event:/combat_self_damage";
    public static readonly string COMBAT_SPELL_DARK = "event:/combat_spell_dark";
    public static readonly string COMBAT_SPELL_ELECTRICITY = "event:/combat_spell_electricity";
    public static readonly string COMBAT_SPELL_FIRE = "event:/combat_spell_fire";
    public static readonly string COMBAT_SPELL_HEX = "event:/combat_spell_hex";
    public static readonly string COMBAT_SPELL_ICE = "event:/combat_spell_ice";
    public static readonly string COMBAT_SPELL_METEORFALL = "event:/combat_spell_meteorfall";
    public static readonly string COMPASS_TICK = "event:/compass_tick";
    /// <summary>
    /// Plays when the score board's back button sends the camera back up to the menu.
    /// </summary>
    public static readonly string DECK_CLOSE = "event:/deck_close";
    public static readonly string DECK_OPEN = "event:/deck_open";
    /// <summary>
    /// Marks a refused purchase: too little gold in the shop encounter, or too few gems on the shop
    /// page.
    /// </summary>
    public static readonly string ERROR = "event:/error";
    public static readonly string EXP_GET = "event:/exp_get";
    public static readonly string FLIP_CARD = "event:/flip_card";
    public static readonly string HAPPY_EMOJI = "event:/happy_emoji";
    public static readonly string HERO_DEATH = "event:/hero_death";
    /// <summary>
    /// Also plays after a successful bundle unlock on the shop page.
    /// </summary>
    public static readonly string LEVEL_UP = "event:/level_up";
    public static readonly string LEVEL_UP_CHOOSE_CARD = "event:/level_up_choose_card";
    public static readonly string LICH_APPEARS = "event:/lich_appears";
    public static readonly string MENU_OPENING = "event:/menu_opening";
    public static readonly string SKIP_CARD = "event:/skip_card";
    public static readonly string ZENRATIA_LOGO = "event:/zenratia_logo";
}
