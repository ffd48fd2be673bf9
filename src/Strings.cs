/*
 * Keeps the game's display text in public static string fields and rewrites them in place the
 * first time Render is called. Render first has Localizer.Load copy translated cells from a
 * tab-separated resource table into the fields, but only when the system language is Simplified or
 * Traditional Chinese. It then replaces <b> tags and wraps a fixed set of keywords using values
 * from Colors. Both passes find fields by reflection and store through SetStaticField, which
 * compiles a small IL method for each write. Text read before that first Render call holds the
 * compiled-in values. StringById, StringsById and StringForDamageType read the fields at call
 * time, so they return whatever the passes left there.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// Holds the game's display strings as public static fields, and also supplies the code that
/// rewrites them in place at startup. The field name is the lookup key for the localization table,
/// for StringById and for the NOSUB skip in Render. Renaming a field therefore breaks those lookups
/// without any compile error. Most fields are readonly, but SetStaticField still overwrites
/// them at runtime.
/// </summary>
public class Strings {
    /// <summary>
    /// Slots such as {0} and {1} are composite-format placeholders numbered by argument position,
    /// so formatting this with 7 and 20 gives "7/20". The value has no &lt;b&gt; tag and none of
    /// Render's keywords, so Render leaves it as written.
    /// </summary>
    public static readonly string FORMATTED_STAT = "{0}/{1}";
    public static readonly string ENCOUNTER_BOSS = "Boss";
    public static readonly string ENCOUNTER_MONSTER = "Monster";
    public static readonly string ENCOUNTER_MONSTER_LEFT_TITLE = "Flee";
    public static readonly string ENCOUNTER_MONSTER_LEFT = "Hide and rest. Recover {0} health";
    public static readonly string ENCOUNTER_MONSTER_RIGHT_TITLE = "Fight";
    public static readonly string ENCOUNTER_MONSTER_RIGHT = "Fight this monster ({0} XP)";
    /// <summary>
    /// Takes the same single slot as ENCOUNTER_MONSTER_RIGHT above, so one XP value can fill
    /// either. The level-up note in brackets is fixed text with no slot of its own.
    /// </summary>
    public static readonly string ENCOUNTER_MONSTER_RIGHT_LEVEL_UP = "Fight this monster ({0} XP) (Defeating this monster will give you enough XP to level up!)";

    public static readonly string ENCOUNTER_MONSTER_ACTION_LEFT_TITLE = "Rest";
    /// <summary>
    /// The 4 is literal text, not a slot, so no value passed in can change it. Only an edit to this
    /// string or to its table row does.
    /// </summary>
    public static readonly string ENCOUNTER_MONSTER_ACTION_LEFT = "Skip this action and gain 4 Stamina";
    public static readonly string ENCOUNTER_MONSTER_ACTION_RIGHT_TITLE = "Play Card";
    /// <summary>
    /// {0} is filled after Render has run, so Render scans only the template. Text substituted into
    /// the slot later is never checked for keywords.
    /// </summary>
    public static readonly string ENCOUNTER_MONSTER_ACTION_RIGHT = "Play {0} and pay the required cost for it";

    public static readonly string ENCOUNTER_POTION_LEFT = "Sell this potion for gold";
    public static readonly string ENCOUNTER_POTION_RIGHT = "Fully restore health and all spell charges";
    /// <summary>
    /// Needs two arguments in order. For 40 of 75 HP it reads "currently 40 / 75 HP". Unlike
    /// FORMATTED_STAT, the slash here has spaces around it.
    /// </summary>
    public static readonly string ENCOUNTER_POTION_ACTION = "Rest and fully recover HP (currently {0} / {1} HP) and all spell charges";

    public static readonly string ENCOUNTER_TREASURE = "Treasure";
    public static readonly string ENCOUNTER_TREASURE_LEFT = "Ignore this card";
    public static readonly string ENCOUNTER_TREASURE_RIGHT = "Add this card to your deck";
    public static readonly string ENCOUNTER_TREASURE_ACTION = "Search for treasure";

    public static readonly string ENCOUNTER_BLACKSMITH = "Blacksmith";
    public static readonly string ENCOUNTER_BLACKSMITH_ACTION = "Upgrade cards at the blacksmith";

    public static readonly string ENCOUNTER_TEMPLE = "Temple";
    /// <summary>
    /// The double space after the first period is part of the value. It is kept when Load writes
    /// nothing (non-Chinese languages), and Render does not touch spacing.
    /// </summary>
    public static readonly string ENCOUNTER_TEMPLE_ACTION = "Remove a card from your deck.  TIP: Removing cards that don't fit your deck well help to make it more efficient";

    public static readonly string ENCOUNTER_SHOP = "Shop";
    /// <summary>
    /// Four slots, {0} to {3}. Composite formatting with fewer than four arguments throws a
    /// FormatException, so every call needs all four.
    /// </summary>
    public static readonly string ENCOUNTER_SHOP_ACTION = "Buy cards at the shop, featuring the {0} bundle ({1}, {2}, {3})!";

    public static readonly string ACTION_BUY = "BUY";
    public static readonly string ACTION_UPGRADE = "UPGRADE";
    public static readonly string ACTION_REMOVE = "REMOVE";

    public static readonly string ACTION_DIALOG_DECK_TITLE = "Current Deck";
    public static readonly string ACTION_DIALOG_DECK_INFO = "View the composition of cards in your battle deck";

    public static readonly string ACTION_DIALOG_TEMPLE_TITLE = "Temple";
    /// <summary>
    /// The 25 and the '$' are literal text. '$' is the same character GOLD_ICON holds further down,
    /// and Render does not replace it.
    /// </summary>
    public static readonly string ACTION_DIALOG_TEMPLE_INFO = "TIP: Removing cards that don't fit your deck well help to make it more efficient.  Each time you remove a card, the cost to remove a card increases (max 25$)";
    
    public static readonly string ACTION_DIALOG_BLACKSMITH_TITLE = "Blacksmith";
    /// <summary>
    /// NOSUB in the name makes Render skip this field. Load still writes a translation into it,
    /// because Load applies every named row whatever the suffix.
    /// </summary>
    public static readonly string ACTION_DIALOG_BLACKSMITH_INFO_NOSUB = "A hearty blacksmith greets you. He can upgrade your abilities for a price";

    /// <summary>
    /// The \n escapes are already real line breaks in the compiled value. Table cells differ: there
    /// Load must turn the two characters backslash and n into a break.
    /// </summary>
    public static readonly string ENCOUNTER_TREASURE_INFO =
        "Ignore card\n- OR -\nAdd this card to your deck";

    /// <summary>
    /// One slot. The location names further down (CAVE to SWAMP) have no slots and match none of
    /// Render's keywords.
    /// </summary>
    public static readonly string ENCOUNTER_BIOME = "Venture to {0}";


    public static readonly string NOT_ENOUGH_GOLD = "Not enough gold!";
    public static readonly string NOT_ENOUGH_STAMINA = "Not enough stamina!";
    public static readonly string NOT_ENOUGH_CHARGES = "Not enough charges!";
    public static readonly string NOT_ENOUGH_MANA = "Not enough mana!";
    public static readonly string CANT_UPGRADE = "This card can't be upgraded!";

    public static readonly string LEVEL_UP = "Level up!";
    public static readonly string RESTED = "You rested and regained {0} HP";
    public static readonly string LEVEL_UP_EXPLANATION = "You are now Level {0}!";
    public static readonly string CHOOSE_ONE = "Choose one";
    public static readonly string PLUS_HEALTH = "+Health";
    public static readonly string PLUS_STAMINA = "+Stamina";
    public static readonly string LEVEL_UP_CONFIRM_UPGRADE = "Level up {0}?";
    /// <summary>
    /// Render turns both &lt;b&gt; tags into Colors.MU and Colors.MUX. After startup the name
    /// passed as {0} therefore sits between those values rather than between bold tags, while {1}
    /// stays plain.
    /// </summary>
    public static readonly string LEVEL_UP_CONFIRM_UPGRADE_WITH_COST = "Level up <b>{0}</b> for {1} gold?";
    public static readonly string CARD_LEVEL_MAXED = "Card is already at max level";

    public static readonly string MONSTER_BANDIT = "Bandit";
    public static readonly string MONSTER_WARRIOR = "Warrior";
    public static readonly string MONSTER_SCORPION = "Scorpion";
    public static readonly string MONSTER_GOLEM = "Golem";
    /// <summary>
    /// Same text as GOBLIN further down, but a separate field with its own table row. A translation
    /// written to one does not reach the other.
    /// </summary>
    public static readonly string MONSTER_GOBLIN = "Filthy Gobloid";

    public static readonly string CARD_BACKSTAB = "Backstab";
    /// <summary>
    /// Two slots used in order: damage for the first card played, then damage otherwise. '1@'
    /// embeds the character ACTION_ICON holds, and Render leaves '@' unchanged.
    /// </summary>
    public static readonly string CARD_BACKSTAB_DESCRIPTION_OOB = "Gain 1@.  If this is the first card played this turn, deal {0} damage; otherwise, deal {1} damage";
    /// <summary>
    /// The asterisks around {0} are literal characters. Neither Load nor Render removes or converts
    /// them.
    /// </summary>
    public static readonly string CARD_BACKSTAB_DESCRIPTION = "Gain 1@, then deal *{0}* damage";

    public static readonly string CARD_SHATTER = "Shatter";
    /// <summary>
    /// 'Frozen' is capitalised here, so Render's case-sensitive 'frozen' rule does not wrap it.
    /// Three slots are needed, filled in order.
    /// </summary>
    public static readonly string CARD_SHATTER_DESCRIPTION = "Deal *{0}* damage (Deal {1} damage ({2} damage if target is Frozen)";
    public static readonly string CARD_SHATTER_DESCRIPTION_OOB = "Deal {0} damage ({1} damage if target is Frozen";

    public static readonly string CARD_SMITE = "Smite";
    public static readonly string CARD_SMITE_DESCRIPTION = "Deal *{0}* damage  (Deal {1} damage ({2} damage if you gained health this turn or are at full health))";
    public static readonly string CARD_SMITE_DESCRIPTION_OOB = "Deal {0} damage ({1} damage if you gained health this turn or are at full health)";

    public static readonly string CARD_FOCUSED_STRIKE = "Focused Strike";
    public static readonly string CARD_FOCUSED_STRIKE_DESCRIPTION = "Deal *{0}* damage ({1} damage plus {2} damage for each card skipped this turn)";
    public static readonly string CARD_FOCUSED_STRIKE_DESCRIPTION_OOB = "Deal {0} damage plus {1} damage for each card skipped this turn";

    public static readonly string CARD_VETERAN_STRIKE = "Veteran Strike";
    /// <summary>
    /// The -2 is literal text, not a slot. Only {0} and {1} take arguments.
    /// </summary>
    public static readonly string CARD_VETERAN_STRIKE_DESCRIPTION = "Deal *{0}* damage.  (Deal {1} damage, -2 for each basic 'Attack' card played)";
    public static readonly string CARD_VETERAN_STRIKE_DESCRIPTION_OOB = "Deal {0} damage, -2 for each basic 'Attack' card played";

    public static readonly string CARD_BATTLE_STANCE = "Battle Stance";
    /// <summary>
    /// Three slots. 'armor' and the words between the slots are fixed text, and no Render rule
    /// matches anything here, so the value stays unchanged after startup.
    /// </summary>
    public static readonly string CARD_BATTLE_STANCE_DESCRIPTION = "When you play this card, deal {0} damage + {1} for each time you skipped it this battle.  Skipping this card also adds {2} armor.";
    /// <summary>
    /// Two slots. {1} follows the damage after a single space with no brackets, so any brackets the
    /// text needs must come inside the argument itself.
    /// </summary>
    public static readonly string CARD_BATTLE_STANCE_DESCRIPTION_EMPOWERED = "Deal *{0}* damage {1}";

    public static readonly string CARD_IRONSKIN = "Iron Skin";
    public static readonly string CARD_IRONSKIN_DESCRIPTION = "Until your next turn, reduce damage from any source by {0}";

    public static readonly string CARD_BLOCK = "Block";
    public static readonly string CARD_BLOCK_DESCRIPTION = "Block the next {0} damage you receive and gain 1@";
    public static readonly string CARD_BLOCK_BUFF_DESCRIPTION = "Block the next {0} damage you receive";

    public static readonly string CARD_STAB = "Stab";
    public static readonly string CARD_STAB_DESCRIPTION = "Gain 1 @ and deal {0} damage";
    /// <summary>
    /// Render wraps the capitalised 'Poison' here, so after startup that word sits between
    /// Colors.MU and Colors.MUX. The {1} after it stays outside the wrap.
    /// </summary>
    public static readonly string CARD_STAB_SUPER_DESCRIPTION = "Gain 1 @, deal {0} damage, and inflict Poison ({1})";
    
    public static readonly string CARD_SLAM = "Slam";
    public static readonly string CARD_SLAM_DESCRIPTION = "Deal damage equal to {0} percent of your remaining health";

    public static readonly string CARD_HAMSTRING = "Hamstring";
    public static readonly string CARD_HAMSTRING_DESCRIPTION = "Deal {0} damage, then reduce enemy @ by 1 on their next turn";

    public static readonly string CARD_DODGE = "Dodge";
    /// <summary>
    /// Lower-case 'avoid' matches a Render rule and is wrapped. The '%' after {0} is literal, so 25
    /// gives "25% chance to avoid enemy attacks".
    /// </summary>
    public static readonly string CARD_DODGE_DESCRIPTION = "{0}% chance to avoid enemy attacks";

    public static readonly string CARD_PIERCING_STRIKE = "Piercing Strike";
    /// <summary>
    /// Trace through Render: the tag swap gives "Deal {0} " + Colors.MU + "piercing" + Colors.MUX +
    /// " damage". The 'piercing' rule then wraps the word again, so it ends up inside two MU/MUX
    /// pairs.
    /// </summary>
    public static readonly string CARD_PIERCING_STRIKE_DESCRIPTION = "Deal {0} <b>piercing</b> damage";

    public static readonly string CARD_FIREBALL = "Fireball";
    /// <summary>
    /// Lower-case 'fire' matches Render's rule and is wrapped. The card name 'Fireball' in
    /// CARD_FIREBALL starts with a capital F and is left alone.
    /// </summary>
    public static readonly string CARD_FIREBALL_DESCRIPTION = "Deal {0} fire damage";

    public static readonly string CARD_MEDITATE = "Meditate";
    /// <summary>
    /// Two slots side by side, {0} a count and {1} a word, both supplied by the caller. Render
    /// never scans the word placed in {1}.
    /// </summary>
    public static readonly string CARD_MEDITATE_DESCRIPTION = "Choose a spell and restore {0} {1} to it, then gain 1@";

    public static readonly string CARD_SWORD = "Sword";
    public static readonly string CARD_SWORD_DESCRIPTION = "Whenever you deal damage, increase it by {0}";
    
    public static readonly string CARD_MIGHTY_SWING = "Mighty Swing";
    public static readonly string CARD_MIGHTY_SWING_DESCRIPTION = "Deal {0} damage and end your turn";

    public static readonly string CARD_HOLY_STRIKE = "Holy Strike";
    public static readonly string CARD_HOLY_STRIKE_DESCRIPTION = "Deal {0} damage and heal yourself for {1}";

    /// <summary>
    /// NOSUB stops Render from wrapping this 'Poison'. The same word in the description below is
    /// wrapped.
    /// </summary>
    public static readonly string CARD_POISON_DAGGER_NOSUB = "Poison";
    /// <summary>
    /// Render swaps the &lt;b&gt; tags first. The 'Poison' rule then wraps the word again, so it
    /// ends up inside two Colors.MU/Colors.MUX pairs.
    /// </summary>
    public static readonly string CARD_POISON_DAGGER_DESCRIPTION = "<b>Poison</b> ({0}).  Gain 1@";
    
    public static readonly string CARD_RECKLESS_STRIKE = "Reckless Strike";
    public static readonly string CARD_RECKLESS_STRIKE_DESCRIPTION = "Deal {0} damage to the enemy and {1} to yourself";

    public static readonly string CARD_EVISCERATE = "Eviscerate";
    public static readonly string CARD_EVISCERATE_DESCRIPTION = "Deal {0} damage plus an additional {1} for each card played this turn";
    /// <summary>
    /// Three slots. The text in brackets repeats CARD_EVISCERATE_DESCRIPTION with each slot number
    /// moved up by one, so {0} is the starred total.
    /// </summary>
    public static readonly string CARD_EVISCERATE_BATTLE_DESCRIPTION = "Deal *{0}* damage (Deal {1} damage plus an additional {2} for each card played this turn)";

    public static readonly string CARD_BITE = "Bite";
    public static readonly string CARD_BITE_DESCRIPTION = "<b>Bleed</b> ({0})";

    public static readonly string CARD_POUNCE = "Pounce";
    /// <summary>
    /// 'Instant' and 'Banish' each sit inside &lt;b&gt; tags and each has its own Render rule, so
    /// both are wrapped twice. 'speed' and {0} stay plain.
    /// </summary>
    public static readonly string CARD_POUNCE_DESCRIPTION = "<b>Instant</b>. +{0} speed. <b>Banish</b> this card";

    public static readonly string CARD_CLAW = "Claw";
    /// <summary>
    /// Render's claw rule matches only lower-case 'claw'. This capitalised 'Claw' is wrapped once,
    /// through its &lt;b&gt; tags.
    /// </summary>
    public static readonly string CARD_CLAW_DESCRIPTION = "Deal {0} damage, plus {1} damage for each other <b>Claw</b> played";

    public static readonly string CARD_QUICKNESS = "Quickness";
    public static readonly string CARD_QUICKNESS_DESCRIPTION = "Gain 1@ and {0} stamina";

    public static readonly string CARD_CHARGE = "Charge";
    public static readonly string CARD_CHARGE_DESCRIPTION = "Gain 1@, then gain {0} <b>stamina</b>. ";
    public static readonly string CARD_CHARGE_BUFF_DESCRIPTION = "The next time you deal damage, double it";

    public static readonly string CARD_RELENTLESS = "Relentless";
    public static readonly string CARD_RELENTLESS_DESCRIPTION = "Deal damage equal to your remaining stamina (after playing this card).  Bleed ({0}). ";

    public static readonly string CARD_BESERK = "Berserk";
    public static readonly string CARD_BESERK_DESCRIPTION = "Increase damage dealt by {0}.  Canceled when you discard a card";
    
    public static readonly string CARD_ICE_BOLT = "Ice Bolt";
    /// <summary>
    /// 'Ice' and 'Frozen' are both capitalised. Neither the \bice\b regex nor the 'frozen' rule
    /// matches, so Render leaves both words plain.
    /// </summary>
    public static readonly string CARD_ICE_BOLT_DESCRIPTION = "Deal {0} Ice damage and target is Frozen ({1})";

    public static readonly string CARD_WINTER_WINDS = "Winter Winds";
    /// <summary>
    /// Capitalised 'Frozen' is not wrapped. '2@' is literal text, not a slot.
    /// </summary>
    public static readonly string CARD_WINTER_WINDS_DESCRIPTION = "Deal {0} damage.  Target loses 2@.  Frozen ({1})";
    
    /// <summary>
    /// The field name differs from its text: StringById and the table use CARD_SLASH, while players
    /// see 'Attack'. Several descriptions refer to basic 'Attack' cards by this displayed text.
    /// </summary>
    public static readonly string CARD_SLASH = "Attack";
    public static readonly string CARD_GENERIC_DAMAGE = "Deal {0} physical damage";
    
    public static readonly string CARD_FORCE_OF_WILL = "Force of Will";
    /// <summary>
    /// 'Instant' is inside &lt;b&gt; tags and has its own rule, so it is wrapped twice.
    /// &lt;b&gt;Stamina&lt;/b&gt; and &lt;b&gt;Mana&lt;/b&gt; get one wrap each, from the tag swap
    /// alone.
    /// </summary>
    public static readonly string CARD_FORCE_OF_WILL_DESCRIPTION = "<b>Instant</b>. Your next spell costs {0} less and consumes <b>Stamina</b> instead of <b>Mana</b>";

    public static readonly string CARD_QUICK_CAST = "Quick Cast";
    public static readonly string CARD_QUICK_CAST_DESCRIPTION = "Draw a random spell from your discard, fully charge it, and put it on top of your deck";

    public static readonly string CARD_ARCANEBARRAGE = "Overkill";
    public static readonly string CARD_ARCANEBARRAGE_DESCRIPTION = "TODO";

    public static readonly string CARD_WITCHSBREW = "Witch's Brew";
    /// <summary>
    /// Both slots stay plain. Render wraps 'Poison' but not 'Bleed', because no rule names Bleed.
    /// </summary>
    public static readonly string CARD_WITCHSBREW_DESCRIPTION = "Bleed {0} and Poison {1}";

    public static readonly string CARD_HEX = "Hex";
    public static readonly string CARD_HEX_DESCRIPTION = "Deal {0} damage and add a curse to your opponent's deck";

    public static readonly string CARD_SLUDGE = "Sludge";

    public static readonly string CARD_STAFF = "Staff";
    public static readonly string CARD_STAFF_DESCRIPTION = "When you deal damage with a spell, increase that damage by {0}";

    public static readonly string CARD_BRAMBLESFORTITUDE = "Bramble's Fortitude";
    public static readonly string CARD_BRAMBLESFORTITUDE_DESCRIPTION = "Heal for {0} and gain {1} max stamina for the remainder of the battle";
    public static readonly string CARD_BRAMBLESFORTITUDE_BUFF = "Max stamina increased by {0}";

    public static readonly string CARD_HEAL = "Heal";
    public static readonly string CARD_HEAL_DESCRIPTION = "Restore {0} health.  If at full health, gain 1@ instead";
    
    public static readonly string CARD_ENCHANT_WEAPON = "Enchant Weapon";
    public static readonly string CARD_ENCHANT_WEAPON_DESCRIPTION = "Whenever you deal damage, also heal yourself for {0}";
    
    public static readonly string CARD_ICY_TOUCH = "Icy Touch";
    public static readonly string CARD_ICY_TOUCH_DESCRIPTION = "Your non-spell attacks also Freeze (1)";

    public static readonly string CARD_FIRE_SHIELD = "Fire Shield";
    /// <summary>
    /// 'Fire' is capitalised in both the name and this description, so Render's lower-case 'fire'
    /// rule skips it. '3 turns' is fixed text.
    /// </summary>
    public static readonly string CARD_FIRE_SHIELD_DESCRIPTION = "When attacked, enemy takes {0} damage and gains Fire vulnerability.  Effect lasts 3 turns";

    public static readonly string CARD_VULNERABILITY_BUFF = "Vulnerable";
    /// <summary>
    /// '50%' is literal and {0} is the only slot. Markup inside the phrase depends entirely on the
    /// text passed in, since Render has already run on the template.
    /// </summary>
    public static readonly string CARD_VULNERABILITY_BUFF_DESCRIPTION = "You take 50% more damage from {0} damage";

    public static readonly string CARD_CURSE = "Curse";
    public static readonly string CARD_CURSE_DESCRIPTION = "Gain 1@ and take {0} shadow damage when drawn.  Take an additional {1} shadow damage for each other Curse drawn this turn.  Destroy this card";

    public static readonly string CARD_INFERNO = "Inferno";
    public static readonly string CARD_INFERNO_DESCRIPTION = "Deal {0} fire damage and reduce target's stamina by {1}";

    public static readonly string CARD_ZAP = "Zap";
    public static readonly string CARD_ZAP_DESCRIPTION = "Deal {0} electric damage per charge on this spell (double if fully charged)";

    public static readonly string CARD_TAIL_WHIP = "Tail Whip";
    public static readonly string CARD_TAIL_WHIP_DESCRIPTION = "Deals {0} damage and target deals {1} less damage on their next turn";

    public static readonly string CARD_SEARING_FLAME = "Searing Flame";
    public static readonly string CARD_SEARING_FLAME_DESCRIPTION = "Deal {0} fire damage and when target plays a card, they lose {1} stamina";

    public static readonly string CARD_BURNING_BLOOD = "Burning Blood";
    public static readonly string CARD_BURNING_BLOOD_DESCRIPTION = "Take {0} damage and gain {1} stamina when drawn. Gain 2 @";

    public static readonly string CARD_GIFT_OF_THE_DESERT = "Gift of the Desert";
    public static readonly string CARD_GIFT_OF_THE_DESERT_DESCRIPTION = "Shuffle <b>Burning Blood</b> into your opponent's deck";

    public static readonly string CARD_FEAR_THE_REAPER = "Reap";
    /// <summary>
    /// Lower-case 'frozen' matches Render's rule and is wrapped. Three slots are used in order:
    /// {0}, {1}, {2}.
    /// </summary>
    public static readonly string CARD_FEAR_THE_REAPER_DESCRIPTION = "Deal {0} (+{1} if target is frozen) damage, and then heal yourself for {2}.";

    public static readonly string CARD_OBSERVE = "Observe";
    /// <summary>
    /// The inner single quotes are literal and do not end the C# string. '+{0}' puts a plus sign
    /// before the number, e.g. '+3'.
    /// </summary>
    public static readonly string CARD_OBSERVE_DESCRIPTION = "When you skip a card, gain 'Your next attack deals +{0} damage'";
    
    public static readonly string CARD_FOCUSED = "Focused";
    public static readonly string CARD_FOCUSED_DESCRIPTION = "Your next attack will deal {0} bonus damage";

    public static readonly string CARD_MAGIC_DANCE = "Magic Dance";
    public static readonly string CARD_MAGIC_DANCE_DESCRIPTION = "When you draw a spell this turn, it gains {0} {1}";


    public static readonly string CARD_SHADOWBURN = "Shadowburn";
    public static readonly string CARD_SHADOWBURN_DESCRIPTION = "Deal {0} shadow damage and prevent the next heal your opponent receives.  Gain {1} HP for each charge on this spell";

    public static readonly string CARD_SPIDERBITE = "Spider Bite";
    public static readonly string CARD_SPIDERBITE_DESCRIPTION = "Inflict Poison {0} and reduce enemy stamina by {1}. Gain 1@";

    public static readonly string CARD_GREATER_HEAL = "Greater Heal";
    public static readonly string CARD_GREATER_HEAL_DESCRIPTION = "Heal yourself for {0} and dispel any debuffs affecting you.  If at full health, also gain 1@";
    
    public static readonly string CARD_MANASHIELD = "Mana Shield";
    public static readonly string CARD_MANASHIELD_DESCRIPTION = "Block the next {0} damage you receive.  Gain +{1} block when you draw a spell";

    public static readonly string CARD_LIGHTNING_STORM = "Lightning Storm";
    public static readonly string CARD_LIGHTNING_STORM_DESCRIPTION = "Deal {0} electric damage.  Also deals {1} electric damage per charge when drawn";

    public static readonly string CARD_GATHERING_STORM = "Gathering Storm";
    public static readonly string CARD_GATHERING_STORM_DESCRIPTION = "When opponent draws a fully charged spell, take damage equal to the # of stacks of this debuff";

    public static readonly string CARD_BLINDING_LIGHT = "Blinding Light";
    public static readonly string CARD_BLINDING_LIGHT_DESCRIPTION = "Deal {0} damage and gain {1}% dodge for 2 turns";

    public static readonly string CARD_OVERGROWTH = "Overgrowth";
    public static readonly string CARD_OVERGROWTH_DESCRIPTION = "Gain {0} base attack and reduce maximum HP by {1}";
    public static readonly string CARD_OVERGROWTH_BUFF_DESCRIPTION = "Each attack deals an additional {0} damage";

    public static readonly string CARD_ENTANGLING_ROOTS = "Entangling Roots";
    public static readonly string CARD_ENTANGLING_ROOTS_DESCRIPTION = "When opponent skips a card, they recover only 2 stamina";

    public static readonly string CARD_ENTANGLED = "Entangled";
    public static readonly string CARD_ENTANGLED_DESCRIPTION = "When you skip a card, you only recover 2 stamina";


    public static readonly string CARD_REGENERATE = "Regenerate";
    public static readonly string CARD_REGENERATE_EFFECT = "Restore {0} heath, plus {1} health for each stack of Overgrowth";
    
    public static readonly string CARD_HEMORRHAGE = "Hemorrhage";
    public static readonly string CARD_HEMORRHAGE_DESCRIPTION = "Bleed ({0}).  Gain 1@";

    public static readonly string CARD_TAUNT = "Taunt";
    public static readonly string CARD_TAUNT_DESCRIPTION = "When you take damage, gain {0} stamina";
    public static readonly string CARD_DAGGER = "Dagger";
    public static readonly string CARD_DAGGER_DESCRIPTION = "When you draw a basic 'Attack' card, gain {0} stamina";
    public static readonly string CARD_PLATE_ARMOR = "Plate Armor";
    /// <summary>
    /// '(min. 1)' is fixed text. No Render rule matches anything in this value.
    /// </summary>
    public static readonly string CARD_PLATE_ARMOR_DESCRIPTION = "Recover 1 less stamina when skipping an action, but reduce damage taken by {0} (min. 1)";
    public static readonly string CARD_MINDS_EYE = "Mind's Eye";
    public static readonly string CARD_MINDS_EYE_DESCRIPTION = "Restore a charge to {0} random spells";
    public static readonly string CARD_HEARTY = "Hearty";
    public static readonly string CARD_HEARTY_DESCRIPTION = "Gain {0} stamina and immunity to basic attacks";

    public static readonly string CARD_TRAMPLE = "Trample";
    public static readonly string CARD_TRAMPLE_DESCRIPTION = "Deal {0} damage ({1} damage if you have more health than your opponent)";

    public static readonly string CARD_MACE = "Mace";
    public static readonly string CARD_MACE_DESCRIPTION = "Whenever you deal 4 or more damage with any ability (including spells), opponent suffers Bleed ({0})";

    /// <summary>
    /// The field is named NEXUS_ENERGY but displays 'Overload'. StringById and column 0 of the
    /// table must use the field name.
    /// </summary>
    public static readonly string CARD_NEXUS_ENERGY = "Overload";
    public static readonly string CARD_NEXUS_ENERGY_DESCRIPTION = "Deal {0} shadow damage, then lose 1@";
    public static readonly string CARD_METEORFALL = "Meteorfall";
    public static readonly string CARD_METEORFALL_DESCRIPTION = "Summon a meteor at the start of your next turn.  Canceled if you take {0} or more  damage";

    public static readonly string CARD_RITUAL = "Ritual";
    /// <summary>
    /// 6 and +2 are literal and there are no slots, so no computed number can appear in this text.
    /// </summary>
    public static readonly string CARD_RITUAL_DESCRIPTION = "Deal 6 damage, +2 additional damage for each token on the Doom! track";
    
    public static readonly string CARD_DOOM = "Doom!";
    public static readonly string CARD_DOOM_DESCRIPTION = "Raise the level of the Doom! track by 1";
    
    public static readonly string CARD_REJUVENATE = "Rejuvenate";
    public static readonly string CARD_REJUVENATE_DESCRIPTION = "Shuffle 3 'Blessing' cards into your deck that give 1@, {0} stamina, and heal for {1} when drawn";
    public static readonly string CARD_BLESSING = "Blessing";
    public static readonly string CARD_BLESSING_DESCRIPTION = "Gain 1@, {0} stamina, and heal for {1} when you draw this card, then remove it from your deck";

    public static readonly string CARD_HEALTH_POTION = "Health Potion";
    /// <summary>
    /// 30 is literal text. VILLAGE_OF_MIRACLES_LEFT also holds a literal 30, so each string must be
    /// edited separately.
    /// </summary>
    public static readonly string CARD_HEALTH_POTION_DESCRIPTION = "Use to gain 30 HP.  Destroyed on use";
    
    public static readonly string CARD_STAMINA_POTION = "Stamina Potion";
    public static readonly string CARD_STAMINA_POTION_DESCRIPTION = "Use to gain 6 stamina.  Destroyed on use";
    
    public static readonly string CARD_FIRE_POTION = "Fire Potion";
    public static readonly string CARD_FIRE_POTION_DESCRIPTION = "Use to deal 8 damage.  Destroyed on use";
    /// <summary>
    /// Render wraps 'Poison' even in this card name, so after startup the name is Colors.MU +
    /// "Poison" + Colors.MUX + " Potion". The 'Poison (4)' in the description below is wrapped the
    /// same way.
    /// </summary>
    public static readonly string CARD_POISON_POTION = "Poison Potion";
    public static readonly string CARD_POISON_POTION_DESCRIPTION = "Use to inflict Poison (4).  Destroyed on use";
    public static readonly string CARD_POTION_MANA = "Mana Potion";
    public static readonly string CARD_POTION_MANA_DESCRIPTION = "Restore 1 charge to all spells.  Destroyed on use";
    public static readonly string CARD_POTION_INVISIBILITY = "Invisibility Potion";
    public static readonly string CARD_POTION_INVISIBILITY_DESCRIPTION = "50% dodge for 1 turn.  Destroyed on use";
    public static readonly string CARD_POTION_CLEANSING = "Cleansing Potion";
    public static readonly string CARD_POTION_CLEANSING_DESCRIPTION = "Remove all debuffs.  Destroyed on use";
    public static readonly string CARD_POTION_SPEED = "Speed Potion";
    public static readonly string CARD_POTION_SPEED_DESCRIPTION = "Use to gain 2@.  Destroyed on use";

    public static readonly string CARD_TAKE_FLIGHT = "Take Flight";
    public static readonly string CARD_TAKE_FLIGHT_DESCRIPTION = "Gain {0}% dodge and fully recharge all spells";

    public static readonly string CARD_TOUGH_HIDE = "Tough Hide";
    public static readonly string CARD_TOUGH_HIDE_DESCRIPTION = "Can't be harmed by basic 'Attack' cards";

    public static readonly string CARD_DRAGON_BREATH = "Dragon Breath";
    /// <summary>
    /// 'Burning (1)' is fixed text. Only {0} and {1} are slots.
    /// </summary>
    public static readonly string CARD_DRAGON_BREATH_DESCRIPTION = "Deal {0} damage and opponent is Burning (1) (deal {1} additional damage for each stack)";

    public static readonly string CARD_BURNING = "Burning";
    public static readonly string CARD_BURNING_DESCRIPTION = "Some attacks deal extra damage.  Skipping an action will decrease the number of stacks";

    public static readonly string CARD_SHADOW_PACT = "Shadow Pact";
    /// <summary>
    /// The 0 in 'with 0 charges' is literal. Two slots are filled in order.
    /// </summary>
    public static readonly string CARD_SHADOW_PACT_DESCRIPTION = "Deal {0} shadow damage and prevent the next heal your opponent receives.  If you draw this card with 0 charges, you take {1} damage";

    public static readonly string CARD_RAVAGE = "Ravage";
    public static readonly string CARD_RAVAGE_DESCRIPTION = "Deal {0} damage.  If opponent is bleeding or poisoned, deal an additional {1} damage and gain 1@";
    /// <summary>
    /// Three slots. The bracketed part repeats CARD_RAVAGE_DESCRIPTION with its slots shifted up by
    /// one, so {0} is the total shown first.
    /// </summary>
    public static readonly string CARD_RAVAGE_EMPOWERED_DESCRIPTION = "Deal {0} damage (Deal {1} damage.  If opponent is bleeding or poisoned, deal an additional {2} damage and gain 1@)";

    public static readonly string CARD_ARCANE_SHOCK = "Arcane Shock";
    public static readonly string CARD_ARCANE_SHOCK_DESCRIPTION = "Deal {0} damage.  Consumes a charge for each card played this turn (including this one)";

    public static readonly string CARD_SAP_MANA = "Sap Mana";
    /// <summary>
    /// Three slots. {2} follows the {1} count directly, so the caller supplies a word that agrees
    /// with that count.
    /// </summary>
    public static readonly string CARD_SAP_MANA_DESCRIPTION = "Deal {0} damage.  After dealing damage, if the target is below 50% HP, restore a charge to {1} random {2}";

    public static readonly string CARD_JAB = "Jab";
    public static readonly string CARD_JAB_DESCRIPTION = "Deal {0} damage.  The stamina cost of this ability is equal to {1}, minus 1 for each point of stamina you currently have";

    public static readonly string CARD_BOAST = "Boast";
    public static readonly string CARD_BOAST_DESCRIPTION = "Deal {0} damage.  Increase the damage dealt by this card by {1} for each other Boast played in this battle (resets at end of battle)";
    /// <summary>
    /// Holds only punctuation around two slots: {0} in asterisks and {1} in brackets. Any longer
    /// text has to come in the arguments.
    /// </summary>
    public static readonly string CARD_BOAST_EMPOWERED_DESCRIPTION = "Deal *{0}* ({1})";

    public static readonly string CARD_HANAS_PROTECTION = "Hana's Protection";
    public static readonly string CARD_HANAS_PROTECTION_DESCRIPTION = "Gain {0} block and remove a random debuff.  When drawn, gain {1} health per charge";

    public static readonly string CARD_PICKPOCKET = "Pickpocket";
    public static readonly string CARD_PICKPOCKET_DESCRIPTION = "Deal {0} damage.  Steal an item or buff (up to level {1}) from your opponent.  If they don't have any buffs or items, gain 1 coin and 1@ instead";

    public static readonly string CARD_SEARING_BLADE = "Searing Blade";
    public static readonly string CARD_SEARING_BLADE_DESCRIPTION = "Deal {0} damage and remove up to {1} {2} from opponent";

    public static readonly string CARD_RUSTY_HELM = "Rusty Helm";
    public static readonly string CARD_RUSTY_HELM_DESCRIPTION = "When you skip a card, gain {0} block";

    public static readonly string LASTSTANDPOWER = "Last Stand";
    /// <summary>
    /// Both words in &lt;b&gt; tags get one wrap each from the tag swap. The 2 and the 6 are
    /// literal.
    /// </summary>
    public static readonly string LASTSTANDPOWER_DESCRIPTION = "Gain 2 <b>time</b> and 6 <b>stamina</b>";

    public static readonly string MANAFOUNTAIN = "Mana Fountain";
    public static readonly string MANAFOUNTAIN_DESCRIPTION = "Gain 10 <b>mana</b>";

    public static readonly string ADRENALINERUSH = "Adrenaline Rush";
    public static readonly string ADRENALINERUSH_DESCRIPTION = "Gain 4 <b>time</b>";

    /// <summary>
    /// A single slot with no sign character, so any '+' or '-' must be part of the argument.
    /// </summary>
    public static readonly string BUFF_SPEED_MOD = "{0} speed";

    /// <summary>
    /// The tag swap wraps 'Frozen' once. Its capital F keeps the 'frozen' rule from adding a second
    /// wrap.
    /// </summary>
    public static readonly string BUFF_FROZEN = "<b>Frozen</b>";
    public static readonly string BUFF_FROZEN_DESCRIPTION = "Damage you deal is decreased by {0}. Lasts 1 turn.";

    public static readonly string BUFF_DODGE = "{0}% chance to dodge attacks";

    public static readonly string BUFF_POISONED = "Take {0} damage per turn.  Decreases by 1 each turn";
    
    public static readonly string BUFF_BLEEDING = "Take {0} damage whenever you play a card, then decrease the Bleed stack by 2";

    public static readonly string BUFF_SLOW = "@ is reduced by {0} for {1} turn";

    

    public static readonly string LEVEL_UP_DIALOG_TITLE = "Level up!";
    public static readonly string LEVEL_UP_DIALOG_SUBTITLE = "Choose a card to upgrade";
    /// <summary>
    /// Three slots. '&lt;b&gt;health&lt;/b&gt;' and '&lt;b&gt;stamina&lt;/b&gt;' each get one wrap
    /// from the tag swap, and the rest is fixed text.
    /// </summary>
    public static readonly string LEVEL_UP_INFO = "You leveled up to level {0}!  You've gained {1} <b>health</b> and {2} <b>stamina</b>.  Your health has been fully restored.";

    public static readonly string UPGRADE_CARD_DIALOG_TITLE = "Upgrade";
    public static readonly string UPGRADE_CARD_DIALOG_SUBTITLE = "Choose a card to upgrade";

    public static readonly string LEVEL_UP_SHOP_TITLE = "Shop";
    public static readonly string LEVEL_UP_SHOP_SUBTITLE = "Buy a card?";
    /// <summary>
    /// Two slots. Unlike LEVEL_UP_CONFIRM_UPGRADE_WITH_COST, the name here has no &lt;b&gt; tags,
    /// so it stays plain after Render.
    /// </summary>
    public static readonly string SHOP_CONFIRMATION = "Buy {0} for {1} gold?";

    public static readonly string TEMPLE_TITLE = "Temple";
    public static readonly string TEMPLE_SUBTITLE = "Choose a card to remove";
    public static readonly string TEMPLE_INFO = "You come across an old temple.  As you enter, your mind seems more clear";
    /// <summary>
    /// The &lt;b&gt; tags around {0} become Colors.MU and Colors.MUX at startup, so the substituted
    /// card name lands between those values.
    /// </summary>
    public static readonly string TEMPLE_CONFIRMATION = "Remove <b>{0}</b> from your deck?";

    public static readonly string IMMUNE = "Immune";
    public static readonly string BLEEDING = "Bleeding";

    public static readonly string STAT_BUFF_HEALTH = "PASSIVE: Max health +5";
    public static readonly string STAT_BUFF_STAMINA = "PASSIVE: Max stamina +2";

    /// <summary>
    /// Same text as STORY_TEMPLATE further down. &lt;size=100&gt; is not one of Render's patterns,
    /// so it stays as written. {0} goes inside the sized part and {1} after two line breaks.
    /// </summary>
    public static readonly string DECISION_STORY_TEMPLATE = "<size=100>{0}</size>\n\n{1}";

    public static readonly string ERROR_NOT_ENOUGH_GOLD = "<color = '#ff0000'>Not enough gold!</color>";

    public static readonly string SCORE_MODE_LOCAL = "LOCAL";
    public static readonly string SCORE_MODE_GLOBAL = "GLOBAL";

    public static readonly string SCT_HEALTH = "{0} HP";
    public static readonly string SCT_STAMINA = "+{0} Stamina";
    public static readonly string SCT_MANA = "{0} Mana";
    public static readonly string SCT_GOLD = "{0} Gold";
    public static readonly string SCT_XP = "{0} XP";

    public static readonly string SCT_ABILITY_NOT_READY = "Ability not ready!";

    public static readonly string POTION_TITLE = "Rest";

    public static readonly string WARRIOR = "Bruno";
    public static readonly string WARRIOR_DESCRIPTION = "His lavish beard and pink tights strike fear into the hearts of his foes";

    public static readonly string MAGE = "Greybeard";
    public static readonly string MAGE_DESCRIPTION = "A powerful wizard and resident old guy at Meteorfall Tavern.";

    public static readonly string ROGUE = "Mischief";
    public static readonly string ROGUE_DESCRIPTION = "Her face is often found on 'Wanted' posters, as her name suggests";

    public static readonly string PRIEST = "Rose";
    public static readonly string PRIEST_DESCRIPTION = "Pure on the outside, but a hint of darkness within";
    
    public static readonly string SLIME_DESCRIPTION = "Globbers consume weapons, adventurers, hope, etc...";
    public static readonly string BEARWARRIOR_DESCRIPTION = "He's actually quite civil... until he gets hungry";
    public static readonly string GOBLIN_DESCRIPTION = "Gobloids are filthy in both mind and body";
    public static readonly string TRICKSTER_DESCRIPTION = "No one knows what lies behind the mysterious mask";
    public static readonly string BESERKER_DESCRIPTION = "Look at those crazy eyes and how he eats the shield~!";
    public static readonly string WITCH_DESCRIPTION = "She lures children to her swampy abode with candy and treats";
    public static readonly string WOLF_DESCRIPTION = "The Age of Radiation de-domesticated man's best friend";
    public static readonly string ROBOT_DESCRIPTION = "These automatons are a symbol of an age long past";
    public static readonly string TREANT_DESCRIPTION = "When the forest starts talking, it's time to run";
    public static readonly string ARMOR_DESCRIPTION = "This wanderer prowls the wastes, searching for artifacts";
    public static readonly string BEEQUEEN_DESCRIPTION = "Some say she seeks honey but really, she just wants some cake ";
    public static readonly string HARPY_DESCRIPTION = "Rabid, foul-mouthed teenager born in Generation Nuke";
    public static readonly string CULTIST_DESCRIPTION = "When he's not rapping, can be found worshipping the Uberlich";
    public static readonly string LLAMATAUR_DESCRIPTION = "Half-llama, half-man, and 100% beast";
    public static readonly string GHOSTKING_DESCRIPTION = "His ancient beard smells of coffee and alcohol";
    public static readonly string DRAGON_DESCRIPTION = "Just don't ask him to roast your marshmallow for you - even nicely";
    public static readonly string LICH_DESCRIPTION = "His breath is as bad as his attitude";
    public static readonly string GENIE_DESCRIPTION = "When he doesn't get to take his siesta, he gets REAL mad";
    public static readonly string SKELETON_DESCRIPTION = "The animated bones of a fellow hero.  This one served as a mechanic.";
    
    


    public static readonly string SETTINGS_TITLE = "Settings";
    public static readonly string SETTINGS_MUSIC = "Music";
    public static readonly string SETTINGS_SOUND = "Sound effects";
    public static readonly string SETTINGS_RESET_TUTORIAL = "Reset Tutorial";
    public static readonly string SETTINGS_QUIT_GAME = "Quit Game";
    public static readonly string SETTINGS_TUTORIAL_RESET_TEXT = "Tutorial data has been reset";

    public static readonly string GAME_IN_PROGRESS = "It looks like you have a game in progress";
    public static readonly string BUTTON_STARTOVER = "Start Over";
    public static readonly string BUTTON_CONTINUE = "Continue";

    public static readonly string UNLOCKABLE_CARDS = "Unlockable Cards";


    public static readonly string RECAP_TITLE = "RECAP";

    public static readonly string STICKER_LEVEL_UP = "LEVEL UP!";
    public static readonly string LEVEL_UP_TITLE = "LEVEL UP!";

    public static readonly string TOP_SCORES = "TOP SCORES";
    public static readonly string BUTTON_GO = "GO!";

    public static readonly string NEXT_LEVEL_XP = "Next level: {0} XP";
    public static readonly string DECK = "DECK";
    public static readonly string XP_STICKER = "{0} XP";

    public static readonly string TITLE_METEORFALL = "Meteorfall";
    public static readonly string BUTTON_START = "START";
    public static readonly string BUTTON_SCORES = "SCORES";
    public static readonly string BUTTON_CREDITS = "CREDITS";
    public static readonly string ZENRATIA_PRODUCTION = "A ZENRATIA PRODUCTION";
    public static readonly string ZENRATIA = "Zenratia";

    public static readonly string CREDIT_PROGRAMMER = "GAME DESIGN\nAND CODING WIZARD";
    public static readonly string CREDIT_ARTIST = "ART / MUSIC";
    public static readonly string CREDIT_SOUND = "SOUND";    
    public static readonly string CREDIT_SPECIAL_THANKS = "SPECIAL THANKS";


    public static readonly string DOOM = "DOOM!";

    public static readonly string RECHARGE_INSTRUCTIONS = "Choose a spell to recharge";
    public static readonly string BUTTON_CONFIRM = "CONFIRM";
    public static readonly string YOU_HAVE_BEEN_DEFEATED = "You have been defeated!";

    /// <summary>
    /// '(x3)' is fixed label text. SCORES_ENEMIES_DEFEATED further down is a separate field with
    /// different wording and its own table row.
    /// </summary>
    public static readonly string SCORE_ENEMIES_DEFEATED = "MONSTERS DEFEATED (x3)";
    public static readonly string SCORE_BOSSES_DEFEATED = "BOSSES DEFEATED";
    public static readonly string SCORE_FINAL_BOSS_DEFEATED = "FINAL BOSS DEFEATED (x60)";
    public static readonly string SCORE_GOLD_REMAINING = "GOLD REMAINING (/3)";

    public static readonly string TITLE_VICTORY = "VICTORY!";
    public static readonly string VICTORY_CERTIFIED_LICH_SLAYER = "CERTIFIED LICH SLAYER";

    public static readonly string SHARE_YOUR_DECK = "Share your deck";
    public static readonly string SHARE = "SHARE";

    public static readonly string CAVE = "Cave";
    public static readonly string CRYPT = "Crypt";
    public static readonly string FOREST = "Forest";
    public static readonly string DESERT = "Desert";
    public static readonly string PLAINS = "Plains";
    public static readonly string SWAMP = "Swamp";


    public static readonly string OPENING_CHESTS = "Opening Chests";
    public static readonly string TAP_TO_OPEN = "Tap to Open.  TIP: Don't take every card!  Adding cards that don't fit your deck dilutes your decks power";

    /// <summary>
    /// '[*]' is literal. The four items are linked only by the numbered suffixes 0 to 3 in their
    /// field names.
    /// </summary>
    public static readonly string TODO_ITEM0 = "[*] Begin Quest";
    public static readonly string TODO_ITEM1 = "[*] Seek Answers";
    public static readonly string TODO_ITEM2 = "[*] Locate Nukr0p0lis";
    public static readonly string TODO_ITEM3 = "[*] Defeat Uberlich";



    /// <summary>
    /// NOSUB keeps this keyword plain. Without it, Render's 'avoid' rule would wrap the whole
    /// value.
    /// </summary>
    public static readonly string KEYWORD_AVOID_NOSUB = "avoid";
    public static readonly string KEYWORD_AVOID_DESCRIPTION_NOSUB = "Avoid: Completely avoid all damage";

    public static readonly string KEYWORD_BLOCK_NOSUB = "block";
    public static readonly string KEYWORD_BLOCK_DESCRIPTION_NOSUB = "Block: Damage taken is reduced to 0 until Block runs out";
    
    /// <summary>
    /// NOSUB keeps this plain. Otherwise the 'frozen' rule would wrap the value, and the
    /// description below contains 'Frozen', which the rule would not match anyway.
    /// </summary>
    public static readonly string KEYWORD_FROZEN_NOSUB = "frozen";
    public static readonly string KEYWORD_FROZEN_DESCRIPTION_NOSUB = "Frozen: Reduces damage dealt by target";

    /// <summary>
    /// The description begins with 'Instant:', which Render's 'Instant' rule would wrap if the
    /// field name lacked NOSUB.
    /// </summary>
    public static readonly string KEYWORD_INSTANT_NOSUB = "instant";
    public static readonly string KEYWORD_INSTANT_DESCRIPTION_NOSUB = "Instant: Doesn't use any @ when drawn";

    /// <summary>
    /// This value is lower-case 'poison', so even without NOSUB the 'Poison' rule would miss it.
    /// The description's 'Poison:' would be wrapped.
    /// </summary>
    public static readonly string KEYWORD_POISON_NOSUB = "poison";
    public static readonly string KEYWORD_POISON_DESCRIPTION_NOSUB = "Poison: Take damage at the start of each turn";

    public static readonly string KEYWORD_BLEED_NOSUB = "bleed";
    public static readonly string KEYWORD_BLEED_DESCRIPTION_NOSUB = "Bleed: Take damage whenever you play a card";


    public static readonly string DEFEAT = "DEFEAT!";
    public static readonly string VICTORY = "VICTORY!";

    public static readonly string XP_BUBBLE_TEXT = "+{0} XP!";
    public static readonly string GEMS_EARNED = "{0} gems earned";

    /// <summary>
    /// Three slots split over two lines by the embedded \n: {0} and {1} on the DECK line, {2} on
    /// the DISCARD line.
    /// </summary>
    public static readonly string BATTLE_BAR_DECK_INFO = "DECK: {0} / {1}\nDISCARD: {2}";

    public static readonly string CANT_PLAY_CHARGES_FULL = "Your spells are already charged";
    /// <summary>
    /// 'NO_SUB' with an underscore does not contain the substring 'NOSUB', so Render processes this
    /// field. No keyword appears in it, so the value stays the same.
    /// </summary>
    public static readonly string CANT_PLAY_FULL_HEALTH_NO_SUB = "You're already full health!";
    /// <summary>
    /// One slot followed by a literal symbol character, which Render does not change.
    /// </summary>
    public static readonly string UNLOCK_CARD = "UNLOCK {0}◊";
    public static readonly string PLUS_CHARGE = "+Charge!";
    public static readonly string FULLY_HEALED = "Full heal!";
    public static readonly string NOT_ENOUGH_GEMS = "Not enough gems!";

    public static readonly string CARD_UNLOCKED_TITLE = "Card unlocked!";
    public static readonly string CARD_UNLOCKED_DESCRIPTION = "Huzzah!  The card has been added to your starting deck, and will begin showing up in the dungeon as well.";

    public static readonly string DODGED = "Dodged!";

    public static readonly string TOP_SCORES_TITLE = "TOP SCORES";

    public static readonly string NUKA_BEER = "You earned a Nuka Beer!";
    public static readonly string LOCAL_HERO = "Local Hero";

    public static readonly string DAMAGE_REDUCTION = "Damage Reduction ({0})";
    public static readonly string EFFECT_SLOW = "Slow ({0})";

    public static readonly string CHARGES = "charges";
    public static readonly string CHARGE = "charge";
    public static readonly string POISON = "Poison ({0})";

    public static readonly string SPELL = "spell";

    public static readonly string SPELLS = "spells";
    public static readonly string DEAL_X_DAMAGE = "Deal {0} damage";
    public static readonly string LICH_DYING_MESSAGE = "NoooOooo!!  It wasn't supposed to...end...like this...";

    /// <summary>
    /// The same '@' that many descriptions embed directly, as in 'Gain 1@'. Those strings hold the
    /// character itself rather than a reference to this field, and Render does not replace it.
    /// </summary>
    public static readonly string ACTION_ICON = "@";
    public static readonly string XP = "XP";
    /// <summary>
    /// '$' is embedded the same way in texts such as SHOP_BUY_ALL and MERCHANTS_BARGAIN_TEXT.
    /// </summary>
    public static readonly string GOLD_ICON = "$";

    public static readonly string LOADING = "Loading...";
    public static readonly string SCORES_AUTH_FAILED = "Failed to retrieve scores: authentication failed";

    /// <summary>
    /// Same text as MONSTER_GOBLIN, but a separate field looked up under its own name.
    /// </summary>
    public static readonly string GOBLIN = "Filthy Gobloid";
    public static readonly string WOLF = "Snotwulf";
    public static readonly string BEARWARRIOR = "Bear Warrior";
    public static readonly string BESERKER = "Nuke Viking";
    public static readonly string TRICKSTER = "Trickster";
    public static readonly string SLIME = "Globber";
    public static readonly string ROBOT = "Nukr0mancer";
    public static readonly string CULTIST = "Kooltist";
    public static readonly string SKELETON = "Sawbones";
    public static readonly string HARPY = "Harpy";
    public static readonly string ARMOR = "Scavenger";
    public static readonly string BEEQUEEN = "Buzz Buzz";
    public static readonly string TREANT = "Elmer";
    public static readonly string GHOSTKING = "Ghost King";
    public static readonly string WITCH = "Swampalina";
    public static readonly string LLAMATAUR = "Gregory";
    public static readonly string GENIE = "Sandman";
    public static readonly string DRAGON = "Bartholomew";
    public static readonly string LICH = "Uberlich";

    /// <summary>
    /// These seven fields are what StringForDamageType returns. Each starts with a capital letter,
    /// so Render's lower-case 'fire' rule leaves DAMAGE_FIRE plain.
    /// </summary>
    public static readonly string DAMAGE_FIRE = "Fire";
    public static readonly string DAMAGE_FROST = "Frost";
    public static readonly string DAMAGE_LIGHTNING = "Lightning";
    public static readonly string DAMAGE_HOLY = "Holy";
    public static readonly string DAMAGE_PHYSICAL = "Physical";
    public static readonly string DAMAGE_DARK = "Dark";
    public static readonly string DAMAGE_COSMIC = "Cosmic";


    // encounters
    public static readonly string MERCHANTS_BARGAIN_TITLE = "Merchant's Bargain";
    /// <summary>
    /// Holds real line breaks and single quotes. Two slots: {0} inside the quoted speech and {1}
    /// just before the '$'.
    /// </summary>
    public static readonly string MERCHANTS_BARGAIN_TEXT = "A strange merchant appears before you.  He is garbed in weird clothes you've never seen.  He must not be from here.\n\n'Hey bro, lemme get that {0}.  I'll give you {1}$ for it.  Whaddaya say?'";
    public static readonly string MERCHANTS_BARGAIN_LEFT_TEXT = "Ignore the merchant and continue onward";
    public static readonly string MERCHANTS_BARGAIN_RIGHT_TEXT = "Sell {0} and earn {1}$";

    public static readonly string VILLAGE_OF_MIRACLES_TITLE = "Village of Miracles";
    public static readonly string VILLAGE_OF_MIRACLES_TEXT = "During your travels, you come across a small hamlet.  A bear priest greets you and offers to heal your wounds.\n\nOr, you can spend your time training instead.";    
    public static readonly string VILLAGE_OF_MIRACLES_LEFT = "Heal for 30 HP";
    public static readonly string VILLAGE_OF_MIRACLES_RIGHT = "Gain {0} XP";

    public static readonly string THE_PEOPLES_CHAMPION_TITLE = "The People's Champion";
    public static readonly string THE_PEOPLES_CHAMPION_TEXT = "Your prowess in battle has earned you a spot in Bramble's Arena!  You can fight to become the People's Champion.\n\nOr, you can watch from the sidelines and bet on the outcome.";
    /// <summary>
    /// Two slots. The 10 in THE_PEOPLES_CHAMPION_RIGHT is literal, so that amount is fixed in the
    /// text.
    /// </summary>
    public static readonly string THE_PEOPLES_CHAMPION_LEFT = "Lose {0} health and gain {1} XP";
    public static readonly string THE_PEOPLES_CHAMPION_RIGHT = "Earn 10 gold";

    public static readonly string TRANSMUTATION_TITLE = "A Rose By Any Other Name";
    public static readonly string TRANSMUTATION_TEXT = "As you press forward, you encounter the swamp witch Swampalina huddled over a table.  She offers to transmute one of your abilities into a random ability.";
    public static readonly string TRANSMUTATION_LEFT = "Avoid Swampalina and hurry forward";
    public static readonly string TRANSMUTATION_RIGHT = "Transform this ability into a new, random ability";

    public static readonly string IRRADIATION_TITLE = "Good For the Skin";
    public static readonly string IRRADIATION_TEXT = "You reach a glowing green pool of water with a sign reading 'Hop in - great for the skin!'  Do you bathe in the pool?\n\nOr, do you keep venturing forward?";    
    /// <summary>
    /// +2 and 10% are literal text, not slots.
    /// </summary>
    public static readonly string IRRADIATION_RIGHT = "Bathe in the pool, gaining +2 stamina but reducing your max HP by 10%";
    public static readonly string IRRADIATION_LEFT = "Skip the pool and keep venturing forward";

    public static readonly string BLADE_PRINCE_DOJO_TITLE = "Dance of the Spinning Ninjas";
    public static readonly string BLADE_PRINCE_DOJO_DESCRIPTION = "Out of nowhere, a mysterious adventurer calling himself the Blade Prince appears before you.  He offers to train you at his Dojo\n\nOr, you can earn some coin training other heroes.";
    public static readonly string BLADE_PRINCE_DOJO_LEFT = "Teach at the dojo and earn 15 gold";
    public static readonly string BLADE_PRINCE_DOJO_RIGHT = "Train at dojo and gain +{0} max HP";

    public static readonly string THE_MAD_ALCHEMIST_TITLE = "The Mad Alchemist";
    public static readonly string THE_MAD_ALCHEMIST_TITLE_DESCRIPTION = "A shrill laugh cuts through the air as you approach a rickety cart.  On board, a cackling old man is hawking his collection of potions.  One of them catches your eye.";
    public static readonly string THE_MAD_ALCHEMIST_TITLE_LEFT = "Back away slowly and hurry on your journey";
    public static readonly string THE_MAD_ALCHEMIST_TITLE_RIGHT = "Buy the potion for 3$";

    public static readonly string BAND_OF_CLONES = "Band of Clones";
    public static readonly string BAND_OF_CLONES_DESCRIPTION = "A band of soldiers approaches you.  Strangely, they all look the same.  Twins?\n\nThey claim to have mastered the art of cloning, and volunteer to clone one of your abilities";
    public static readonly string BAND_OF_CLONES_TITLE_LEFT = "Decline their offer, but offer them the card as a sign of good faith";
    public static readonly string BAND_OF_CLONES_TITLE_RIGHT = "Accept their offer and have them clone the ability";

    public static readonly string DEVILS_BARGAIN = "Devil's Bargain";
    public static readonly string DEVILS_BARGAIN_DESCRIPTION = "A well-dressed and sinister looking demon emerges before you in a flash.\n\nHe offers to upgrade your abilities in exchange for a part of your soul";
    public static readonly string DEVILS_BARGAIN_TITLE_LEFT = "Decline his offer and continue your quest";
    public static readonly string DEVILS_BARGAIN_TITLE_RIGHT = "Accept his offer: upgrade the card and lose 3 max HP";

    public static readonly string DEVILS_BARGAIN2 = "The Demon Inside";
    public static readonly string DEVILS_BARGAIN2_DESCRIPTION = "All of a sudden, a demonic voice erupts from your mouth, speaking through you.  The demon will grant you a gift but you must surrender your soul";
    public static readonly string DEVILS_BARGAIN2_TITLE_LEFT = "Fight the demon's thrall, reducing your current HP by 15 (can't be reduced below 1)";
    public static readonly string DEVILS_BARGAIN2_TITLE_RIGHT = "Accept his offer; gain +1@ in battle, but lose 5 max HP";

    public static readonly string FROG_PRINCE_TITLE = "Ribbit?";
    public static readonly string FROG_PRINCE_TEXT = "A loud croak catches your attention.  You find an ugly frog wearing a crown.  He insists he's a prince and will reward you with an item if you save him.\n\nOr, you can rest instead and restore {0} health";
    public static readonly string FROG_PRINCE_LEFT = "Follow the Frog Prince's orders, and earn his reward";
    public static readonly string FROG_PRINCE_RIGHT = "Spend your time resting instead, restoring {0} health";


    //tutorial
    public static readonly string TUTORIAL_SELECT_BIOME_TITLE_NOSUB = "Choosing a Location";
    /// <summary>
    /// Every field in this tutorial run has NOSUB in its name, so Render skips them all. Load still
    /// writes translations into them.
    /// </summary>
    public static readonly string TUTORIAL_SELECT_BIOME_TEXT_NOSUB0 = "Begin your journey by deciding which location to venture to.";
    public static readonly string TUTORIAL_SELECT_BIOME_TEXT_NOSUB1 = "Each location has different enemies, and at the end of each location is a powerful boss.";
    public static readonly string TUTORIAL_SELECT_BIOME_TEXT_NOSUB2 = "You'll need to travel to 3 different destinations before reaching the Lich";
    public static readonly string TUTORIAL_SELECT_BIOME_TEXT_NOSUB3 = "Drag the compass left or right to choose your destination.";

    public static readonly string TUTORIAL_FIRST_ENCOUNTER_TITLE_NOSUB = "Encounters";
    public static readonly string TUTORIAL_FIRST_ENCOUNTER_TEXT_NOSUB0 = "A location is composed as a series of random encounters.";
    public static readonly string TUTORIAL_FIRST_ENCOUNTER_TEXT_NOSUB1 = "You'll encounter deadly monsters, mysterious temples, and gilded shops.";
    public static readonly string TUTORIAL_FIRST_ENCOUNTER_TEXT_NOSUB2 = "Most encounters present two different options to choose from.";
    /// <summary>
    /// Render's swipe rules match only 'Swipe Left' and 'Swipe Right' with capitals. This field is
    /// skipped anyway, so 'swipe left' stays plain.
    /// </summary>
    public static readonly string TUTORIAL_FIRST_ENCOUNTER_TEXT_NOSUB3 = "This is a monster encounter. Normally, you can swipe left to Skip or swipe right to Fight.";
    public static readonly string TUTORIAL_FIRST_ENCOUNTER_TEXT_NOSUB4 = "For now, let's swipe this card right to fight.";

    public static readonly string TUTORIAL_PLAYING_CARDS_TITLE_NOSUB = "Playing Cards";
    /// <summary>
    /// The '@' here is the same character ACTION_ICON holds, written directly into the text.
    /// </summary>
    public static readonly string TUTORIAL_PLAYING_CARDS_TEXT_NOSUB0 = "Each card you draw uses one @. You start with 3 @, and earn more as you level.";
    public static readonly string TUTORIAL_PLAYING_CARDS_TEXT_NOSUB1 = "Playing a card generally requires stamina - the amount is listed on the card.";
    public static readonly string TUTORIAL_PLAYING_CARDS_TEXT_NOSUB2 = "You must have enough stamina in order to play a card.";
    public static readonly string TUTORIAL_PLAYING_CARDS_TEXT_NOSUB3 = "Some cards don't have any stamina cost shown - these are free to play.";
    public static readonly string TUTORIAL_PLAYING_CARDS_TEXT_NOSUB4 = "Let's play this card by dragging it right to attack our opponent.";

    public static readonly string TUTORIAL_SKIPPING_CARDS_TITLE_NOSUB = "Skipping Cards";
    public static readonly string TUTORIAL_SKIPPING_CARDS_TEXT_NOSUB0 = "Great job!  Looks like you hit your opponent pretty hard.";
    public static readonly string TUTORIAL_SKIPPING_CARDS_TEXT_NOSUB1 = "You used up some stamina in the process, indicated by the green icon.";
    public static readonly string TUTORIAL_SKIPPING_CARDS_TEXT_NOSUB2 = "Instead of playing a card, you can choose not to play it by dragging left.";
    public static readonly string TUTORIAL_SKIPPING_CARDS_TEXT_NOSUB3 = "This brief rest will allow you to recover some stamina.";
    public static readonly string TUTORIAL_SKIPPING_CARDS_TEXT_NOSUB4 = "Drag this card left to take a breather and recover some stamina.";

    public static readonly string TUTORIAL_MANA_TITLE_NOSUB = "Casting Spells";
    public static readonly string TUTORIAL_MANA_TEXT_NOSUB0 = "Magic users can cast powerful spells.";
    public static readonly string TUTORIAL_MANA_TEXT_NOSUB1 = "Spells have a certain number of charges, indicated by dots on the card.";
    public static readonly string TUTORIAL_MANA_TEXT_NOSUB2 = "Using a spell expends a charge, and at least one charge is required to cast a spell.";
    public static readonly string TUTORIAL_MANA_TEXT_NOSUB3 = "Certain cards, such as Meditate, can restore spell charges.";
    public static readonly string TUTORIAL_MANA_TEXT_NOSUB4 = "Charges are fully restored when resting at a campfire or upon leveling up.";

    public static readonly string TUTORIAL_FINAL_TITLE_NOSUB = "Good luck!";
    public static readonly string TUTORIAL_FINAL_TEXT_NOSUB0 = "You've mastered the basics of Meteorfall!";
    public static readonly string TUTORIAL_FINAL_TEXT_NOSUB1 = "The journey to defeat the Lich and end the cycle will not be easy,";
    public static readonly string TUTORIAL_FINAL_TEXT_NOSUB2 = "...but you are well equipped to deal with the dangers of this world.";
    public static readonly string TUTORIAL_FINAL_TEXT_NOSUB3 = "One last hint - in deck-building games such as this one, don't take every card you see.";
    public static readonly string TUTORIAL_FINAL_TEXT_NOSUB4 = "Try to build a small, efficient deck with cards that complement each other.";
    public static readonly string TUTORIAL_FINAL_TEXT_NOSUB5 = "Good luck, hero!";
    

    public static readonly string HINT_SPENDING_GEMS_TITLE_NOSUB = "Spending gems";
    public static readonly string HINT_SPENDING_GEMS_NOSUB0 = "Spend gems to unlock new cards!  Unlocked cards are added to the hero's deck, as well as shops and chests.";

    public static readonly string BOSS_GHOSTKING_STORY_NOSUB0 = "Ah, so you too seek the icy chill of death";
    public static readonly string BOSS_GHOSTKING_STORY_NOSUB1 = "Very well.  Your grave awaits!";

    public static readonly string BOSS_WITCH_STORY_NOSUB0 = "Ehehehehe! Come forward, my child!";
    public static readonly string BOSS_WITCH_STORY_NOSUB1 = "I will grind your bones to make my cake!";

    public static readonly string BOSS_TREANT_STORY_NOSUB0 = "Fools!  We have ruled these forests for a thousand years";
    public static readonly string BOSS_TREANT_STORY_NOSUB1 = "We've defeated your kind before, and we will do it again!";

    public static readonly string BOSS_DRAGON_STORY_NOSUB0 = "bURN mORTAL!";

    public static readonly string BOSS_GENIE_STORY_NOSUB0 = "I was warned about you, mortal.";
    public static readonly string BOSS_GENIE_STORY_NOSUB1 = "You will face the wrath of the sands!";

    public static readonly string BOSS_LLAMATAUR_STORY_NOSUB0 = "Rrrmmmrrarr!";

    public static readonly string BOSS_LICH_STORY_NOSUB0 = "You're too late!";
    public static readonly string BOSS_LICH_STORY_NOSUB1 = "The meteor is almost here!";
    public static readonly string BOSS_LICH_STORY_NOSUB2 = "Mrrrahhaha!!!!";


    /// <summary>
    /// Same value as DECISION_STORY_TEMPLATE but a separate field, so each has its own table row.
    /// </summary>
    public static readonly string STORY_TEMPLATE = "<size=100>{0}</size>\n\n{1}";

    public static readonly string STORY_INTRO_TITLE = "Meteorfall";
    /// <summary>
    /// Line breaks are written as \n. Three in a row leave two blank lines between stanzas.
    /// </summary>
    public static readonly string STORY_INTRO = "So our story begins,\nOur hero sets out,\nIn search of the Lich,\nthat miserable lout!\n\n\nA thousand year cycle\nof destruction and flame,\nGives rise to the beasts\nthat inhabit this game\n\n\nThe Lich must be stopped,\nThe meteor musn't fall,\nOr the cycle will continue,\nConsuming us all";


    //victory
    public static string CHEERS = "CHEERS!";
    /// <summary>
    /// Unlike most fields above, this group is not readonly, so ordinary assignments to it compile.
    /// Load and Render rewrite it through SetStaticField in the same way.
    /// </summary>
    public static string SCORES_ENEMIES_DEFEATED = "ENEMIES DEFEATED (x3)";
    public static string SCORES_BOSSES_DEFEATED = "BOSSES DEFEATED";
    public static string SCORES_FINAL_BOSS_DEFEATED = "FINAL BOSS DEFEATED (x60)";
    public static string SCORES_GOLD_REMAINING = "GOLD REMAINING (/3)";
    public static string SCORES_TOTAL = "TOTAL";

    

    public static string CREDITS_TESTERS = "Touch Arcade Forums, Alex Sample, Jordan Example, Casey Placeholder, Riley Demo, Morgan Trial, Taylor Beta, Jamie Preview, Quinn Tester, Avery Mock";

    /// <summary>
    /// One slot for the score. Not readonly, like its neighbours.
    /// </summary>
    public static string SHARE_TEXT_VICTORY = "I defeated the Uberlich in Meteorfall, and I scored {0} points!";
    public static string SHARE_TEXT_DEFEAT = "I was defeated in Meteorfall, but I scored {0} points!";

    public static string BUTTON_TAKE = "TAKE";
    public static string NEXT_LEVEL = "NEXT LEVEL";
    public static string ENCOUNTERS_REMAINING_TITLE = "ENCOUNTERS REMAINING";
    public static string ENCOUNTERS_REMAINING_TEXT = "{0} ENCOUNTERS REMAIN BEFORE THE BOSS";

    public static string TODO_TITLE = "TODO";

    /// <summary>
    /// Readonly again, unlike the fields around it. That flag makes no difference to Load or
    /// Render, which write both kinds the same way.
    /// </summary>
    public static readonly string STORY_OUTRO = "And so our hero prevails\nThe Lich lies defeated,\nA smoldering ruin,\nHis plan uncompleted\n\n\nThe villagers gather\nFor a celebratory toast,\nAnd there on the fire,\nA well-cooked pot roast\n\n\nThis day will be remembered,\nA triumph for all time,\nFor the cycle has ended,\nThe town bell did chime!";

    public static readonly string THE_END = "THE END";

    public static string TAP_TO_CONTINUE = "TAP TO CONTINUE";
    public static string YOU_DESERVE_NUKE_BEER = "YOU DESERVE NUKE BEER";
    public static string CHEERS_BUTTON = "CHEERS!";


    /// <summary>
    /// One slot after the fixed word 'The', so 'Golem' gives 'The Golem'.
    /// </summary>
    public static readonly string THE_BLANK = "The {0}";

    public static string SETTINGS_CROWD_CHATTER = "Ambient sound";
    

    public static readonly string ENCOUNTER_COIN_TITLE = "Earn gold";
    public static readonly string ENCOUNTER_COIN_ACTION = "Complete a few tasks around town to earn {0} gold";

    public static readonly string ENCOUNTER_TRAIN_TITLE = "Train";
    public static readonly string ENCOUNTER_TRAIN_ACTION = "Train your skills and earn {0} XP";

    // bundle
    public static readonly string NECROMANCER = "Muldorf";
    public static readonly string NECROMANCER_DESCRIPTION = "Once known as The Great Mulford, this gin drinking hero accidentally consumed the spirit of an evil genie.  He now walks the earth as Muldorf: Necrodude!";
    public static string CARD_SKELETON = "Skeleton";
    /// <summary>
    /// The brackets around 'Bleed {1}' are literal. Two slots, filled in order.
    /// </summary>
    public static string CARD_SKELETON_DESCRIPTION = "Take {0} damage and (Bleed {1}) when drawn";

    public static string CARD_FESTIVE_SKELETON = "Festive Skeleton";
    public static string CARD_FESTIVE_SKELETON_DESCRIPTION = "Take {0} damage when drawn";

    public static string CARD_SUMMON_SKELETON = "Summon Skeleton";
    public static string CARD_SUMMON_SKELETON_DESCRIPTION = "Shuffle a skeleton into your opponent's deck that deals {0} damage and Bleed ({1}) when drawn";

    public static string CARD_BLOOD_MAGIC = "Blood Magic";
    public static string CARD_BLOOD_MAGIC_DESCRIPTION = "Enemy takes Bleed ({0}).  Gain 1@.  Choose a spell and restore {1} {2} to it.";

    public static string CARD_BONE_ARMOR = "Bone Armor";
    public static string CARD_BONE_ARMOR_DESCRIPTION = "Gain {0} armor.  Gain {1} armor for each card in your deck that summons minions";
    /// <summary>
    /// Three slots: {0} in asterisks, then the plain-form text with its slots moved up by one.
    /// </summary>
    public static string CARD_BONE_ARMOR_DESCRIPTION_EMPOWERED = "Gain *{0}* armor.  (Gain {1} armor.  Gain {2} armor for each card in your deck that summons minions)";

    public static string CARD_DEVOUR = "Devour";
    public static string CARD_DEVOUR_DESCRIPTION = "Destroy a minion and gain {0} health.  If you don't control a minion, gain 1@ instead";

    public static string CARD_SCYTHE = "Scythe";
    public static string CARD_SCYTHE_DESCRIPTION = "Your non-spell attacks restore {0} HP and decrease your opponent's stamina by {1}";

    public static string CARD_HARVEST = "Harvest";
    public static string CARD_HARVEST_DESCRIPTION = "Deal {0} shadow damage.  If you have more stamina than your opponent after playing this card, also gain {1} life";

    public static string CARD_BONE_SPEAR = "Bone Spear";
    public static string CARD_BONE_SPEAR_DESCRIPTION = "Deal {0} shadow damage, plus {1} additional damage for each minion you control";
    public static string CARD_BONE_SPEAR_EMPOWERED_DESCRIPTION = "Deal *{0}* damage (Deal {1} shadow damage, plus {2} additional damage for each minion you control)";

    public static string CARD_KRIS = "Kris";
    public static string CARD_KRIS_DESCRIPTION = "Your first non-spell attack each turn adds Poison ({0})";

    public static string CARD_ACID_TRAP = "Acid Trap";
    public static string CARD_ACID_TRAP_DESCRIPTION = "After your opponent plays more than 3 cards in a turn, they take Poison ({0}) for each additional card played";
    public static string CARD_SUMMON_WRAITH = "Summon Wraith";
    public static string CARD_SUMMON_WRAITH_DESCRIPTION = "Add a Wraith to your opponent's deck that steals {0} stamina and {1} life when drawn  Destroy Wraith once drawn";

    public static string CARD_WRAITH = "Wraith";
    public static string CARD_WRAITH_DESCRIPTION = "{0} stamina and {1} HP are drained when you draw this card";

    public static string CARD_DRAIN_LIFE = "Drain Essence";
    public static string CARD_DRAIN_LIFE_DESCRIPTION = "Reduce enemy stamina by {0}.  Then, if they have 0 stamina, also deal {1} shadow damage";

    public static string CARD_INTIMIDATE = "Intimidate";
    public static string CARD_INTIMIDATE_DESCRIPTION = "Deal {0} damage.  If you have more stamina than your opponent (before playing this card), deal an additional {1} damage";

    public static string CARD_TOMBSTONE = "Tombstone";
    public static string CARD_TOMBSTONE_DESCRIPTION = "Whenever your opponent's deck runs out of cards, deal {0} shadow damage to them";

    public static string CARD_DISINTEGRATE = "Disintegrate";
    public static string CARD_DISINTEGRATE_DESCRIPTION = "Deal {0} damage, then destroy a random equipment item on your opponent";

    public static readonly string CARD_MULDORFS_TOME = "Muldorf's Tome";
    /// <summary>
    /// Two slots. {1} is a word that follows the count in {0}.
    /// </summary>
    public static readonly string CARD_MULDORFS_TOME_DESCRIPTION = "When you play a spell, shuffle {0} {1} from your opponent's discard pile into their deck";

    public static readonly string MINION_SINGULAR = "minion";
    public static readonly string MINION_PLURAL = "minions";

    public static readonly string CARD_ARMY_OF_THE_DEAD = "Skeleton Party";
    public static readonly string CARD_ARMY_OF_THE_DEAD_DESCRIPTION = "Shuffle {0} Festive Skeletons into your opponent's deck that deal {1} damage when drawn";

    public static readonly string CARD_SUMMON_GOLEM = "Summon Golem";
    /// <summary>
    /// {2} comes first in the text but is still the third argument. A call must pass damage, block
    /// and max-HP loss as {0}, {1} and {2}, in that order.
    /// </summary>
    public static readonly string CARD_SUMMON_GOLEM_DESCRIPTION = "PASSIVE: -{2} max HP.  Shuffle a Golem into opponent's deck that deals {0} damage and {1} block when drawn.";

    public static readonly string CARD_GOLEM = "Golem";
    public static readonly string CARD_GOLEM_DESCRIPTION = "Take {0} damage when drawn.  Your opponent gains {1} block";

    public static readonly string CARD_OVERPOWER = "Overpower";
    public static readonly string CARD_OVERPOWER_DESCRIPTION = "Deal {0} damage.  If you have more stamina than your opponent, reduce this card's stamina cost to 2 and also gain 1@";

    public static readonly string CARD_GUTPUNCH = "Gut Punch";
    public static readonly string CARD_GUTPUNCH_DESCRIPTION = "Deal {0} damage, then reduce enemy stamina by {1}.  Gain 1@";

    public static readonly string CARD_SOULLINK = "Soul Link";
    public static readonly string CARD_SOULLINK_DESCRIPTION = "Set opponent's current stamina to your current stamina - {0}.  If this spell is fully charged, gain 1@ when drawn";

    public static readonly string CARD_FLASH_HEAL = "Flash Heal";
    public static readonly string CARD_FLASH_HEAL_DESCRIPTION = "Restore {0} health, then gain 1@";

    public static readonly string CARD_FEAR = "Fear";
    public static readonly string CARD_FEAR_DESCRIPTION = "Your opponent gains 'If you have 0 stamina, take {0} shadow damage, then remove this effect'";

    public static readonly string CARD_PIRATE_BOOTS = "Vagabond Boots";
    public static readonly string CARD_PIRATE_BOOTS_DESCRIPTION = "Max stamina is increased by {0}.  Gain {1} stamina when equipped";
    /// <summary>
    /// Three slots. '+{1}' puts a plus sign in front of the second argument.
    /// </summary>
    public static readonly string CARD_PIRATE_BOOTS_SUPER_DESCRIPTION = "Max stamina is increased by {0} and you gain +{1} stamina when you skip a card.  Gain {2} stamina when equipped";
    public static readonly string CARD_PIRATE_BOOTS_BUFF_DESCRIPTION = "Max stamina is increased by {0}.";
    public static readonly string CARD_PIRATE_BOOTS_BUFF_SUPER_DESCRIPTION = "Max stamina is increased by {0} and you gain +{1} stamina when you skip a card.";
    public static readonly string BUNDLE_NECRO_REAPER = "Reaper";
    public static readonly string BUNDLE_NECRO_TOXIC = "Toxic";
    public static readonly string BUNDLE_NECRO_MASTER_SUMMONER = "Master Summoner";
    public static readonly string BUNDLE_NECRO_SKELETON_PARTY = "Skeleton Party";

    public static readonly string BUNDLE_WARRIOR_WAR_PATH = "War Path";
    public static readonly string BUNDLE_WARRIOR_LIKE_A_ROCK = "Like a Rock";
    public static readonly string BUNDLE_WARRIOR_WEAPON_MASTER = "Weapon Master";

    public static readonly string BUNDLE_ROGUE_STABBY = "Stabby Stabby";
    public static readonly string BUNDLE_ROGUE_BRUISER = "Swashbuckler";
    public static readonly string BUNDLE_ROGUE_VIPER_STING = "Viper Sting";
    public static readonly string BUNDLE_ROGUE_MAGE_SLAYER = "Mage Slayer";


    public static readonly string BUNDLE_PRIEST_HOLY = "Holy";
    public static readonly string BUNDLE_PRIEST_DARKNESS = "Darkness";
    public static readonly string BUNDLE_PRIEST_MAGIC_EATER = "Magic Eater";

    public static readonly string BUNDLE_MAGE_ICE_KING = "Ice King";
    public static readonly string BUNDLE_MAGE_COMBUSTION = "Combustion";
    public static readonly string BUNDLE_MAGE_SHOCKER = "Shocker";

    public static readonly string NUM_STAMINA = "{0} Stamina";
    /// <summary>
    /// '{0}$' puts the gold symbol after the number, so 12 gives 'Buy all - 12$'.
    /// </summary>
    public static readonly string SHOP_BUY_ALL = "Buy all - {0}$";

    //free upgrade (level up)
    public static readonly string FREE_UPGRADE_TITLE = "Level up!";
    public static readonly string FREE_UPGRADE_INFO = "Choose an ability to upgrade for free";
    public static readonly string ENCOUNTER_FREE_UPGRADE_TITLE = "Upgrade Skill";

    //New Comic Necromancer description - for use whenever
    public static readonly string COMIC_NECROMANCER_FLAVOR = "Mulford was a fine hero until he accidentally consumed an evil genie dwelling in a bottle of gin. The genie's dark influence consumed Mulford, causing him to be reborn as Muldorf, Necrodude.";

    //minions dialog
    public static readonly string DIALOG_MINION_TITLE = "Minions";
    public static readonly string DIALOG_MINION_INFO = "This counter shows how many minions you've summoned into your opponent's deck";


    //demon mode
    public static readonly string DEMON_MODE_TEXT = "A strange letter arrives, with glowing red runes.  \n\n'Come join the party at the castle, it'll be a lot of fun!  It is DEFINITELY not a trap'";
    public static readonly string DEMON_MODE_TITLE = "The Mysterious Letter";
    public static readonly string DEMON_MODE_LEFT = "Skip the party - there will be time to celebrate after defeating the Uberlich";
    public static readonly string DEMON_MODE_RIGHT = "Check out the party - the letter says it'll be fun!";

    public static readonly string CHALLENGE_0 = "Demons now roam the lands";
    public static readonly string CHALLENGE_1 = "All enemies have 30% more health";
    public static readonly string CHALLENGE_2 = "Enemy decks are leveled up";
    public static readonly string CHALLENGE_3 = "Bosses start with buffs";
    public static readonly string CHALLENGE_4 = "Uberlich HP doubled";

    /// <summary>
    /// One slot followed by a literal 'x', so 2 gives 'Score Multiplier 2x'.
    /// </summary>
    public static readonly string SCORE_MULTIPLIER = "Score Multiplier {0}x";


    //new characters
    public static readonly string SALAMANDRAH = "Salamandrah";
    public static readonly string SALAMANDRAH_DESCRIPTION = "A strange, track-suited lizard man from a far-off land of intrigue";

    public static readonly string CHICKENBURN = "Chickenburn";
    public static readonly string CHICKENBURN_DESCRIPTION = "Don't call him a 'fried chicken' - it won't end well";

    public static readonly string COCOCAT = "Cococat";
    public static readonly string COCOCAT_DESCRIPTION = "Don't let your friendly neighborhood wizard near this guy - he'll eat him for lunch";

    public static readonly string ALCODEMON = "Alcodemon";
    public static readonly string ALCODEMON_DESCRIPTION = "Someone tell this big oaf that demonic fury and alcohol do NOT mix";

    public static readonly string LUTENICA = "Lutenica";
    public static readonly string LUTENICA_DESCRIPTION = "This spicy gal doesn't take lip from NOBODY";

    public static readonly string CARD_CHAR = "Char";
    public static readonly string CARD_CHAR_DESCRIPTION = "Deal {0} fire damage and gain 1@";

    public static readonly string CARD_SCORCH = "Scorch";
    /// <summary>
    /// The 'fire' in 'fire damage' is wrapped. 'Fire' in 'Fire Vulnerablity' and 'Fire spells' is
    /// not, because the rule is case-sensitive.
    /// </summary>
    public static readonly string CARD_SCORCH_DESCRIPTION = "Deal {0} fire damage and enemy gains 'Fire Vulnerablity' (take 50% additional damage from Fire spells)";

    public static readonly string CARD_DISPEL = "Dispel Magic";
    public static readonly string CARD_DISPEL_DESCRIPTION = "Destroy a random buff on your opponent. If you destroy a buff this way, also deal {0} damage; otherwise, gain 1@";

    public static readonly string CARD_MAGEHUNTER = "Mage Hunter";
    public static readonly string CARD_MAGEHUNTER_DESCRIPTION = "Gain 1@ & deal {0} damage.  Discard top card of opponent's deck; if it's a spell, deal an additional {1} damage";

    public static readonly string CARD_DEVOUR_MAGIC = "Devour Magic";
    public static readonly string CARD_DEVOUR_MAGIC_DESCRIPTION = "Gain 1@. Remove {0} {1} from a random opponent's spell.  Gain {2} life for each charge removed";

    public static readonly string CARD_DIG_TREASURE = "Dig Treasure";
    public static readonly string CARD_DIG_TREASURE_DESCRIPTION = "Equip a random level {0} item";

    public static readonly string CARD_WARM_BLOODED = "Warm Blooded";
    /// <summary>
    /// Four slots. Render wraps the lower-case 'fire' in 'fire spell' but not the capitalised 'Fire
    /// spell' before it.
    /// </summary>
    public static readonly string CARD_WARM_BLOODED_DESCRIPTION = "Gain {0} HP + {1} HP for each Fire spell in your deck, then choose a fire spell and restore {2} {3} to it";
    public static readonly string CARD_WARM_BLOODED_EMPOWERED_DESCRIPTION = "Gain *{0}* HP ({1})";
    
    
    public static readonly string CARD_SKULL_BASH = "Skull Bash";
    public static readonly string CARD_SKULL_BASH_DESCRIPTION = "Deal {0} damage and remove a random item or buff from opponent. If you remove a buff, also gain 1@";

    public static readonly string CARD_SWIGOGROG = "Swig O' Grog";
    public static readonly string CARD_SWIGOGROG_DESCRIPTION = "Heal {0}, then gain 'Drunk' (Your physical attacks do {1} more damage and damage yourself for {2})";

    public static readonly string CARD_DRUNK = "Drunk";
    public static readonly string CARD_DRUNK_DESCRIPTION = "Your physical attacks do {0} more damage and damage yourself for {1}";

    public static readonly string CARD_BULL_HORNS = "Bull Horns";
    public static readonly string CARD_BULL_HORNS_DESCRIPTION = "Whenever you take damage from Bleed, Poison, or a card you played, your next attack does {0} bonus damage";

    public static readonly string CARD_ANGRY = "Angry!";
    public static readonly string CARD_ANGRY_DESCRIPTION = "Your next attack will do {0} extra damage";

    public static readonly string CARD_TRIDENT = "Trident";
    public static readonly string CARD_TRIDENT_DESCRIPTION = "Whenever you play an attack that costs 3 stamina, increase its damage by {0}";

    public static readonly string CARD_DEFENSIVE_STANCE = "Defensive Stance";
    /// <summary>
    /// {1} appears twice, so three placeholders need only two arguments, and both spots show the
    /// same value.
    /// </summary>
    public static readonly string CARD_DEFENSIVE_STANCE_DESCRIPTION = "Reduce enemy's stamina by {0}, gain {1} armor, and heal yourself for {1}.  Gain 1@";

    public static readonly string CARD_ARTIFACT_COLLECTOR = "Artifact Collector";
    public static readonly string CARD_ARTIFACT_COLLECTOR_DESCRIPTION = "Heal {0} per equipped item. Gain 1@";

    public static readonly string CARD_MINING_PICK = "Mining Pick";
    public static readonly string CARD_MINING_PICK_DESCRIPTION = "When you deal {0} or more damage in a single attack, equip a random Level {1} item"; 
    
    public static readonly string CARD_SHADES = "Sun Shades";
    /// <summary>
    /// 'fire' is wrapped by Render. The '%' after {0} is literal text.
    /// </summary>
    public static readonly string CARD_SHADES_DESCRIPTION = "You take {0}% less damage from abilities that deal fire or electric damage (does not stack)"; 

    public static readonly string CARD_SHAKE_IT_OFF = "Shake it Off";
    public static readonly string CARD_SHAKE_IT_OFF_DESCRIPTION = "Remove {0} negative {1} from yourself.  Gain 1@";

    public static readonly string CARD_KICK = "Kick";
    public static readonly string CARD_KICK_DESCRIPTION = "Deal {0} damage and discard the top card of your opponent's deck.  If it's a spell, reduce the number of charges by {1}";

    public static readonly string CARD_FORSAKEN = "Forsaken";
    public static readonly string CARD_FORSAKEN_DESCRIPTION = "The next {0} {1} you are healed, reduce the amount of healing to 0.";

    public static readonly string CARD_PUPPETMASTER = "Puppet Master";
    public static readonly string CARD_PUPPETMASTER_DESCRIPTION = "Shuffle a minion (Level {0} or below) from your deck into your opponent's deck.  If you do not have any minion in your deck, gain 1@ instead";



    //hidden potions
    public static readonly string CARD_KRUMIT = "Krumit the Frail";
    public static readonly string CARD_KRUMIT_DESCRIPTION = "This card does nothing when used";

    public static readonly string CARD_KRUMITS_SIGNET_RING = "Krumit's Signet Ring";
    public static readonly string CARD_KRUMITS_SIGNET_RING_DESCRIPTION = "Gain 1@ when you equip this.  While equipped, if you take fatal damage, destroy this and gain immunity for the rest of the turn";

    public static readonly string BUFF_IMMUNE = "Immune";
    public static readonly string BUFF_IMMUNE_DESCRIPTION = "You take no damage this turn";



    public static readonly string SCORES_MULTIPLIER = "DIFFICULTY MULTIPLIER";

    //Infinity Mode
    public static readonly string TUTORIAL_DEMON_PARTY_NOSUB = "Demon Mode Difficulty";
    public static readonly string TUTORIAL_DEMON_PARTY_NOSUB0 = "With the Uberlich defeated, you are the greatest hero in the land!";
    public static readonly string TUTORIAL_DEMON_PARTY_NOSUB1 = "To celebrate, the demons have invited you to their dance party";
    public static readonly string TUTORIAL_DEMON_PARTY_NOSUB2 = "Accept their invite to experience a more difficult challenge in Meteorfall";
    public static readonly string TUTORIAL_DEMON_PARTY_NOSUB3 = "Be forewarned though - a challenge of this magnitude is not for the faint of heart!";
    public static readonly string DEBUFF_SINGULAR = "debuff";
    public static readonly string DEBUFF_PLURAL = "debuffs";

    public static readonly string TURN_SINGULAR = "turn";
    public static readonly string TURN_PLURAL = "turns";

    public static readonly string TIME_SINGULAR = "time";
    public static readonly string TIME_PLURAL = "times";

    public static readonly string BUNDLE_WARRIOR_BARBARIAN = "Barbarian";

    public static readonly string MISCHIEVOUS_SPIDER_TITLE = "The Mischievous Spider";

    public static readonly string MISCHIEVOUS_TEXT = "As you continue, a mischievous spider dangles in front of your face.\n\n\"Hey kid, it looks like you could use some help.  Let me give you 15$ to help out";
    public static readonly string MISCHIEVOUS_RIGHT = "Accept his gift of 15 gold - but at what cost?";
    public static readonly string MISCHIEVOUS_LEFT = "Squash the spider with your boot";
    public static readonly string MISCHIEVOUS_SPIDER_REDUX_TITLE = "The Mischievous Spider Returns";
    public static readonly string MISCHIEVOUS_SPIDER_REDUX_TEXT = "Hey buddy - I helped you, and now you owe me.  I'm gonna need some of ya life to repay your debt.  Don'tcha even try and run without paying me!";
    public static readonly string MISCHIEVOUS_SPIDER_REDUX_RIGHT = "Accept his terms - permanently lose 5 max HP";
    public static readonly string MISCHIEVOUS_SPIDER_REDUX_LEFT = "Attempt to run - permanently lose 1@";

    public static readonly string KRUMIT_THE_FRAIL_TITLE = "Krumit the Frail";
    public static readonly string KRUMIT_THE_FRAIL_TEXT = "A bearded, green-skinned man approaches.  He appears frail, but powerful as well - ancient, somehow.\n\n\"Won't you help an old man get back to town?  I seem to have lost my way.\"";
    public static readonly string KRUMIT_THE_FRAIL_RIGHT = "Accept his request (add 'Krumit' to your deck.  This card does nothing when played)";
    public static readonly string KRUMIT_THE_FRAIL_LEFT = "Decline Krumit's request and continue onward";

    public static readonly string KRUMIT_THE_FRAIL_REDUX_TITLE = "Krumit Delivered";
    public static readonly string KRUMIT_THE_FRAIL_REDUX_TEXT = "You arrive at town.  Krumit studies you intently.  \n\n\"Krumit thanks you. You seem quite useful - our paths may cross again some day.  For now, take this ring\"";
    public static readonly string KRUMIT_THE_FRAIL_REDUX_RIGHT = "Accept his gift (add Krumit's Signet Ring to your deck)";
    public static readonly string KRUMIT_THE_FRAIL_REDUX_LEFT = "Decline Krumit's gift";

    public static readonly string KRUMIT_THE_FRAIL_REDUX_FAILED_TITLE = "Krumit's Fury";
    public static readonly string KRUMIT_THE_FRAIL_REDUX_FAILED_TEXT = "You hear a faint cackle, but from where?  All of a sudden, an intense pain wracks your body.  Perhaps you shouldn't have abandoned Krumit before helping him get to town";
    public static readonly string KRUMIT_THE_FRAIL_REDUX_FAILED_RIGHT = "Set your current HP to 1";
    public static readonly string KRUMIT_THE_FRAIL_REDUX_FAILED_LEFT = "Set your current HP to 1";

    //bottlecap trophies
    public static readonly string TUTORIAL_BOTTLECAP = "Bottle Cap Trophies";
    public static readonly string TUTORIAL_BOTTLECAP_TEXT_NOSUB0 = "Congratulations on defeating the Uberlich!  This bottle cap trophy is a symbol of your prowess";
    public static readonly string TUTORIAL_BOTTLECAP_TEXT_NOSUB1 = "If you're able to defeat the Uberlich again while in Demon Mode, you'll gain additional bottle cap trophies";

    //demon mode unlocker
    public static readonly string TUTORIAL_THE_PLOT_THICKENS = "The Plot Thickens";
    public static readonly string TUTORIAL_THE_PLOT_THICKENS_NOSUB0 = "As you defeat the Uberlich, you'll unlock new levels of difficulty.";
    public static readonly string TUTORIAL_THE_PLOT_THICKENS_NOSUB1 = "Difficulty is cumulative; Tapping a rune enables all the previous difficulty levels as well.";
    public static readonly string TUTORIAL_THE_PLOT_THICKENS_NOSUB2 = "For each challenge that's applied, you'll also earn a score multiplier to reflect the additional challenge.";
    public static readonly string TUTORIAL_THE_PLOT_THICKENS_NOSUB3 = "Start by tapping a darkened rune to increase the difficulty level.";
    public static readonly string GO = "GO!";


    //new priest
    public static readonly string CARD_ACOLYTES_HOOD = "Acolyte's Hood";
    public static readonly string CARD_ACOLYTES_HOOD_DESCRIPTION = "Whenever you deal Shadow damage, shuffle up to {0} {1} from the enemy's discard into their deck.";
    /// <summary>
    /// The leading space is part of the value, so text joined in front of it needs no separator of
    /// its own.
    /// </summary>
    public static readonly string CARD_ACOLYTES_HOOD_DISCARDS = " ({0} {1} in discard).";
    public static readonly string CARD_SUNLIGHT_CUIRASS = "Sunlight Cuirass";
    public static readonly string CARD_SUNLIGHT_CUIRASS_DESCRIPTION = "Whenever you regain health, gain {0} block.";
    public static readonly string CARD_HOLY_PROTECTION = "Holy Protection";
    public static readonly string CARD_HOLY_PROTECTION_DESCRIPTION = "Gain {0}% resistance to all spell damage during your next turn.";
    public static readonly string CARD_HOLY_STRENGTH = "Holy Strength";
    public static readonly string CARD_HOLY_STRENGTH_DESCRIPTION = "Shuffle 3 Blessed Strength into your deck that give 1@, and increase the damage of your next attack by {0}.";
    public static readonly string CARD_CALMING_WIND = "Calming Wind";
    public static readonly string CARD_CALMING_WIND_DESCRIPTION = "Gain 1@.  Shuffle {0} Harmony into your deck that give 1@ and restore a charge to a random spell.";
    public static readonly string CARD_HARMONY = "Harmony";
    public static readonly string CARD_HARMONY_DESCRIPTION = "Gain 1@, and restore a charge to a random spell when you draw this card, then remove it from your deck.";
    public static readonly string CARD_BLESSED_STRENGTH = "Blessed Strength";
    public static readonly string CARD_BLESSED_STRENGTH_DESCRIPTION = "Gain 1@, and increase the damage of your next attack by {0} when you draw this card, then remove it from your deck.";
    public static readonly string CARD_BLESSED_STRENGTH_BUFF_DESCRIPTION = "Increase the damage of your next attack by {0}.";
    public static readonly string CARD_AEGIS = "Aegis";
    public static readonly string CARD_AEGIS_DESCRIPTION = "Gain block equal to the number of cards in your deck, at a cost of {0} stamina.";
    public static readonly string CARD_AEGIS_EMPOWERED_DESCRIPTION = "Gain {0} block (one for each card in your deck).";
    public static readonly string CARD_BAT_KING = "Shroud of the Bat King";
    public static readonly string CARD_BAT_KING_DESCRIPTION = "When your opponent draws a curse, heal yourself for {0}.";
    public static readonly string CARD_CORRUPTION = "Corruption";
    public static readonly string CARD_CORRUPTION_DESCRIPTION = "Gain 1@, and add {0} Curses to your opponent's discard pile.";
    public static readonly string CARD_DIVINE_FURY = "Divine Fury";
    public static readonly string CARD_DIVINE_FURY_DESCRIPTION = "Deal {0} damage, then restore a charge to {1} different Smite cards in your deck.";
    public static readonly string CARD_ENDURING_SPIRIT = "Enduring Spirit";
    public static readonly string CARD_ENDURING_SPIRIT_DESCRIPTION = "Gain 1@, restore a charge to 3 random spells, and increase healing by {0}% for the rest of your turn.";
    public static readonly string CARD_ENDURING_SPIRIT_BUFF_DESCRIPTION = "Increase healing by {0}%.";
    public static readonly string CARD_HAUNT = "Haunt";
    public static readonly string CARD_HAUNT_DESCRIPTION = "not currently used";
    public static readonly string CARD_DEVILS_BARGAIN = "Devil's Bargain";
    public static readonly string CARD_DEVILS_BARGAIN_DESCRIPTION = "Gain 1@, and restore a charge to {0} random spells.  Each time you play this card, increase its stamina cost by 2.";
    public static readonly string CARD_SHADOW_BOMB = "Shadow Bomb";
    public static readonly string CARD_SHADOW_BOMB_DESCRIPTION = "Shuffle this into opponent’s discard once per battle. Deal {0} damage when drawn. When you skip this card, increase the damage dealt by {1}";
    public static readonly string CARD_THE_BOMB = "Shadow Bomb";
    public static readonly string CARD_THE_BOMB_DESCRIPTION = "Explodes when drawn, dealing {0} shadow damage";
    public static readonly string CARD_DARK_PRESENCE = "Dark Presence";
    public static readonly string CARD_DARK_PRESENCE_DESCRIPTION = "At the start of your turn, add {0} {1} to your opponent's discard pile.";
    /// <summary>
    /// Begins with two spaces kept in the value. Joining it after a sentence ending in a period
    /// gives the double spacing used in many strings here.
    /// </summary>
    public static readonly string CARD_REMOVE = "  Remove this card from your deck for the remainder of battle";
    public static readonly string CARD_SOUL_CHALICE = "Soul Chalice";
    public static readonly string CARD_SOUL_CHALICE_DESCRIPTION = "For the remainder of battle: every third time you deal shadow damage, heal yourself for {0}";
    public static readonly string CARD_ENFEEBLE = "Enfeeble";
    public static readonly string CARD_ENFEEBLE_DESCRIPTION = "Deal {0} shadow damage and reduce opponent's stamina by the amount of damage dealt";
    public static readonly string CARD_COSMIC_HORRORS = "Amulet of Cosmic Horrors";
    /// <summary>
    /// Ends with a space that is kept in the value.
    /// </summary>
    public static readonly string CARD_COSMIC_HORRORS_DRAW = "Shuffle {0} {1} into your opponent’s discard pile. ";
    public static readonly string CARD_COSMIC_HORRORS_DESCRIPTION = "Every {0} times you deal shadow damage, deal {1} damage to your opponent.";
    public static readonly string CARD_DESPERATE_PRAYER = "Desperate Prayer";
    public static readonly string CARD_DESPERATE_PRAYER_DESCRIPTION = "Gain 2@ and restore 1 charge to all spells.  Remove from your deck for the remainder of combat (upgrading this card reduces the cost)";
    public static readonly string CARD_BEWITCH = "Bewitch";
    public static readonly string CARD_BEWITCH_DESCRIPTION = "Gain 1@.  Until the start of your next turn, opponent takes {0}% more damage from Curses and abilities that deal shadow damage.";
    public static readonly string CARD_BEWITCH_EFFECT = "Take {0}% more damage from Curses and abilities that deal shadow damage.";
    public static readonly string CARD_PACIFISM = "Pacifism";
    /// <summary>
    /// The curly quotes are ordinary characters and do not end the C# string.
    /// </summary>
    public static readonly string CARD_PACIFISM_DESCRIPTION = "Shuffle ‘Calm Down’ into opponent’s deck, which ends their turn when drawn.  Remove this from your deck for the remainder of combat. Upgrading this card decreases its cost";
    public static readonly string CARD_CHILLOUT = "Calm Down";
    public static readonly string CARD_CHILLOUT_DESCRIPTION = "End your turn when drawn.  Destroy this card";
    public static readonly string CARD_FEEDBACK = "Feedback";
    public static readonly string CARD_FEEDBACK_DESCRIPTION = "Deal {0} shadow damage plus {1} for each Curse in your opponent's discard, then shuffle their discard into their deck";
    public static readonly string CARD_FEEDBACK_EMPOWERED_DESCRIPTION = "Deal {0} damage ({1})";
    
    
    public static readonly string CURSE_SINGULAR = "curse";
    public static readonly string CURSE_PLURAL = "curses";
    public static readonly string PRIEST1 = "Queen of Shadow";
    /// <summary>
    /// The suffix 1 makes this a different field from PRIEST_DESCRIPTION. Each is looked up by its
    /// full name.
    /// </summary>
    public static readonly string PRIEST_DESCRIPTION1 = "Dawn chases away the darkness, but sometimes you can't wait until morning. When Rose realised that, she set about to knocking a few skulls for the greater good.";

    //unlocking new skins tutorial

    public static readonly string UNLOCK_HERO_TUTORIAL_TITLE = "Unlocking new skins";
    /// <summary>
    /// Without NOSUB, this tutorial text is scanned by Render, unlike the earlier tutorial fields.
    /// It holds none of the keywords, so its value stays the same.
    /// </summary>
    public static readonly string UNLOCK_HERO_TUTORIAL_TEXT0 = "When you see this arrow on a hero, tap it to see available skins, which you can buy with gems you earn in the game.";
    public static readonly string UNLOCK_HERO_TUTORIAL_TEXT1 = "In addition to changing the starting appearance of your character, it also changes your starting deck,";

    public static readonly string NEW_SKIN_AVAILABLE = "NEW SKIN AVAILABLE!";

    public static readonly string UNLOCK_DESCRIPTION = "Use gems to unlock the skin when selecting a hero.  Using a skin also changes your starting deck!";

    public static readonly string DAILY_CHALLENGE = "Daily Challenge";
    public static readonly string MODIFIER_GOLD = "Start with 20 gold";
    public static readonly string MODIFIER_UPGRADE1 = "Upgrade one random card to level III";
    public static readonly string MODIFIER_UPGRADE2 = "Upgrade two random cards to level II";

    //daily challenge modifiers
    public static readonly string DAILY_WEALTHY = "Wealthy";
    public static readonly string DAILY_VETERAN = "Veteran";
    public static readonly string DAILY_WELL_ROUNDED = "Well-Rounded";

    //modifier cards
    public static readonly string DAILY_ROAD_RAGE = "Road Rage";
    /// <summary>
    /// \' is a C# escape that gives the same apostrophe as a plain ' inside a double-quoted string.
    /// </summary>
    public static readonly string DAILY_ROAD_RAGE_DESCRIPTION = "Where\'d all this traffic come from?!  All characters start with Berserk.";

    //daily modifiers
    public static readonly string DAILY_DRAFT = "Draft";
    public static readonly string DAILY_MOD_DRAFT_DESCRIPTION = "Let's crack some packs!  Choose one card from 10 pairs to craft your starting deck.";
    public static readonly string DAILY_MOD_PACKRAT = "Loot Hoarder";
    public static readonly string DAILY_MOD_PACKRAT_DESCRIPTION = "Time to roll need! Automatically equip all items in your deck at the start of battle.";
    public static readonly string DAILY_CONFUSED = "Confused";
    /// <summary>
    /// '(0 to 5)' is literal text, not a slot.
    /// </summary>
    public static readonly string DAILY_CONFUSED_DESCRIPTION = "It's getting weird out here - the stamina cost of your non-spells abilities is randomized (0 to 5) when drawn.";
    public static readonly string DAILY_TROPHY_HUNTER = "Trophy Hunter";
    public static readonly string DAILY_TROPHY_HUNTER_DESCRIPTION = "She's in my sights!  Each Level III card in your deck is worth 15 points at the end of the game.";
    public static readonly string DAILY_TOMB_RAIDER = "Tomb Raider";
    public static readonly string DAILY_TOMB_RAIDER_DESCRIPTION = "Fortune and glory! Each equipment item in your deck is worth 10 points.";
    public static readonly string DAILY_CHARISMATIC = "Charismatic";
    public static readonly string DAILY_CHARISMATIC_DESCRIPTION = "The cost to purchase cards in the shop is 0.";
    public static readonly string DAILY_KLEPTO = "Klepto";
    public static readonly string DAILY_KLEPTO_DESCRIPTION = "Your max HP is equal to the number of cards in your deck.  Level II & III cards give additional HP.";
    /// <summary>
    /// Two slots, hours then minutes, so 3 and 15 give '3h 15m remaining'.
    /// </summary>
    public static readonly string TIME_REMAINING_FORMAT = "{0}h {1}m remaining";
    public static readonly string SCORE_WITH_LABEL = "Score: {0}";
    public static readonly string SCORES_DAILY_MOD_BONUS = "DAILY MOD BONUS";
    public static readonly string YOU = "You";
    public static readonly string ANONYMOUS = "(anonymous)";
    public static readonly string NO_SCORES_YET = "No scores yet for today's challenge.  You could be the first!";


    //news
    public static readonly string LATEST_NEWS = "Latest News";
    public static readonly string NEWS = "News";
    public static readonly string CREDIT_EXTRA_PROGRAMMING_WIZARDY = "EXTRA CODING WIZARDRY";

    public static readonly string UNLOCKS_TITLE = "UNLOCKS";
    public static readonly string UNLOCK_DAILY_CHALLENGE_HEADER = "DAILY CHALLENGE";
    /// <summary>
    /// A long single-line value with no slots. None of Render's keywords appears in it.
    /// </summary>
    public static readonly string UNLOCK_DAILY_CHALLENGE_DESCRIPTION = "The Daily Challenge is a special game mode that is unlocked after beating the game with any character.  It's quite difficult and it's recommended to beat the game before attempting it.  However, if you would like to unlock it anyway, tap the button below.  This is provided to help make the mode more accessible to all players.";

    public static readonly string UNLOCK_BUTTON_TEXT = "UNLOCK";
    public static readonly string UNLOCK_DAILY_CHALLENGE_BUTTON_TEXT = "Unlock Daily Challenge";
    public static readonly string SPECIAL_UNLOCK_TUTORIAL_TITLE = "Unlocked!";
    public static readonly string SPECIAL_UNLOCK_DAILY_CHALLENGE_TEXT = "Tap start on the main menu and select the 'Daily Challenge' card to try it out.";



    // Localization resource file sepcification
    public class Localizer
    {
        /// <summary>
        /// Column positions in a tab-separated table row, where column 0 holds the field name.
        /// These are instance fields, so Load is an instance method and needs a Localizer object,
        /// which Render creates.
        /// </summary>
        private readonly int INDEX_ENGLISH              = 1;
        private readonly int INDEX_SIMPLIFIED_CHINESE   = 2;
        private readonly int INDEX_TRADITIONAL_CHINESE  = 3;

        /// <summary>
        /// Does nothing; the column indexes come from the field initializers above.
        /// </summary>
        public Localizer()
        {
        }
        /// <summary>
        /// Returns true only when the system language is ChineseSimplified or ChineseTraditional.
        /// Those are the only two languages for which Load's switch writes anything, so false means
        /// Load leaves every field as compiled.
        /// </summary>
        public static bool ShouldUseLocalizedResources()
        {
            if ( (Application.systemLanguage == SystemLanguage.ChineseSimplified) ||
                 (Application.systemLanguage == SystemLanguage.ChineseTraditional) )
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Applies the same test as ShouldUseLocalizedResources, so both give the same answer for
        /// any system language.
        /// </summary>
        public static bool IsLanguageChinese()
        {
            if ( (Application.systemLanguage == SystemLanguage.ChineseSimplified) ||
                 (Application.systemLanguage == SystemLanguage.ChineseTraditional) )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the whole table as one text asset, splits it into rows and applies each row after
        /// the first. The cell for the current system language is written into the static field
        /// named in column 0. The language is read again for every row, and each write goes through
        /// SetStaticField.
        /// </summary>
        public void Load()
        {
            // Load resource
            TextAsset textAsset = Resources.Load<TextAsset>("data/localization");

            //get all lines, splitting at \n
            string[] lines = textAsset.text.Split(new string[] { "\n" }, System.StringSplitOptions.None);

            // The Type used for every name lookup in the loop. GetField(string) on it is
            // case-sensitive and finds only public fields.
            System.Type espa = typeof(Strings);
            System.Reflection.FieldInfo[] fields = espa.GetFields();

            // Starts at 1, so row 0 is treated as a header and never written to any field. For
            // non-Chinese languages the loop still splits every row but writes nothing.
            for ( int i = 1; i < lines.Length; ++i ) 
            {                
                // Turns the two characters backslash and n into a real line break, so a cell typed
                // as "A\nB" becomes two lines. Tabs are untouched, so the split below is
                // unaffected.
                lines[i] = lines[i].Replace("\\n", "\n");

                // Splits on tabs only and keeps empty cells, so column positions stay fixed. A
                // blank Chinese cell therefore writes an empty string into its field.
                string[] words = lines[i].Split(new string[] { "\t" }, System.StringSplitOptions.None);

                // Unlike StringById, this name is not upper-cased, so column 0 must match the
                // field name exactly, e.g. CARD_BLOCK.
                string name = words[0];

                try {
                    // Both Chinese cases make exactly one write and end. Every other language
                    // falls to default and skips the row.
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.ChineseTraditional:
                            // Traditional reads column 3 and Simplified reads column 2, the
                            // reverse of the order in which the cases are listed.
                            SetStaticField(espa.GetField(name), words[INDEX_TRADITIONAL_CHINESE]);
                            break;
                        case SystemLanguage.ChineseSimplified:
                            SetStaticField(espa.GetField(name), words[INDEX_SIMPLIFIED_CHINESE]);
                            break;

                        // English and every other language keep the values compiled into the
                        // class, because nothing is written for them here.
                        default:
                            break;
                    }
                } catch (System.Exception ) {
                    
                    // Reached when column 0 names no public field, since GetField returns null and
                    // SetStaticField then fails on field.Name. Also reached when the row has too
                    // few columns for the index read. A final empty line, for example, gives words
                    // = [""], so words[2] throws and the warning shows an empty name. The loop
                    // goes on to the next row.
                    Debug.LogWarning("No string found for " + name);
                }
            }
        }
    }
    
    /// <summary>
    /// Private, so the public-only GetFields() in Render and GetField in Load never see it, and no
    /// string write reaches it. Render sets it before doing any work.
    /// </summary>
    private static bool _isRendered = false;

    /// <summary>
    /// Returns the matching DAMAGE_* field as it is at call time, so after Render it returns the
    /// translation where Load wrote one. The labels differ from the enum names: Ice gives 'Frost',
    /// Light gives 'Holy' and Wind gives 'Lightning'.
    /// </summary>
    public static string StringForDamageType(DamageType damageType) {
        switch (damageType) {
        case DamageType.Fire:
            return Strings.DAMAGE_FIRE;
        case DamageType.Ice:
            return Strings.DAMAGE_FROST;
        case DamageType.Cosmic:
            return Strings.DAMAGE_COSMIC;
        case DamageType.Dark:
            return Strings.DAMAGE_DARK;
        case DamageType.Light:
            return Strings.DAMAGE_HOLY;
        case DamageType.Physical:
            return Strings.DAMAGE_PHYSICAL;
        case DamageType.Wind:
            return Strings.DAMAGE_LIGHTNING;
        }
        // Any DamageType value without a case above gets this fixed text. It is a literal, not a
        // field, so neither Load nor Render ever rewrites it.
        return "UNKNOWN DAMAGE TYPE";
    }

    /// <summary>
    /// Finds a public field by name and returns its current value. A null id throws at
    /// ToUpperInvariant, and an unknown name returns null.
    /// </summary>
    public static string StringById(string id) {
        // Upper-casing lets 'card_block' and 'Card_Block' both reach CARD_BLOCK, which matches the
        // all-caps field names above.
        id = id.ToUpperInvariant();
        var type = typeof(Strings);
        // GetField with no binding flags finds public fields only, so the private _isRendered flag
        // can never be returned here.
        var field = type.GetField(id);
        if (field != null) {
            // GetValue(null) reads a static field with no instance. 'as string' gives null instead
            // of throwing when the field is of another type.
            return field.GetValue(null) as string;
        }
        // Returned when no public field has the upper-cased name, so callers must handle null.
        return null;
    }

    /// <summary>
    /// Same lookup as StringById but casts to string[]. The cast gives null for a field holding a
    /// single string, and an unknown name also gives null.
    /// </summary>
    public static string[] StringsById(string id) {
        id = id.ToUpperInvariant();
        var type = typeof(Strings);
        var field = type.GetField(id);
        if (field != null) {
            // 'as string[]' succeeds only for a field whose value is a string array.
            return field.GetValue(null) as string[];
        }
        return null;
    }

    /// <summary>
    /// Writes a static field, readonly ones included: FieldInfo.SetValue refuses readonly statics on
    /// this runtime, a store emitted directly does not.
    /// </summary>
    static void SetStaticField(System.Reflection.FieldInfo field, object value) {
        // Builds a new dynamic method on every call, named 'Set' plus the field name, with no
        // return value and one object parameter. Tying it to Strings' module with skipVisibility
        // set to true lets its IL reach the field. Render therefore compiles one such method per
        // field it processes.
        var writer = new System.Reflection.Emit.DynamicMethod("Set" + field.Name, null, new[] { typeof(object) }, typeof(Strings).Module, true);
        var il = writer.GetILGenerator();
        // Pushes the single argument, the value to store.
        il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
        // Checks the value against the field's type and throws InvalidCastException when it
        // doesn't fit. A null value passes through castclass unchanged.
        il.Emit(System.Reflection.Emit.OpCodes.Castclass, field.FieldType);
        // Stores into the static field directly, which is how readonly fields get written.
        il.Emit(System.Reflection.Emit.OpCodes.Stsfld, field);
        il.Emit(System.Reflection.Emit.OpCodes.Ret);
        // Runs the compiled IL. An exception raised inside it arrives wrapped in a
        // TargetInvocationException. Load's catch absorbs such errors; Render does not catch them,
        // so they reach Render's caller.
        writer.Invoke(null, new[] { value });
    }

    /*
    Process each string, adding colors and markup to things that you want to stand out
    */
    public static void Render() {
        // Every call after the first returns here, so fields are translated and marked up at most
        // once while the flag stays true.
        if (_isRendered) {
            return;
        }
        // Set before Load and the loop run, so if either throws, later calls still return early
        // and do not retry.
        _isRendered = true;

        // Localization runs before the markup loop so that translated text gets the same <b>
        // conversion. In the other order the translations would overwrite the marked-up English
        // with unmarked text. The keyword rules match English substrings only, so translated text
        // lacking them gets only the tag swap.
        Strings.Localizer localizer = new Strings.Localizer();
        localizer.Load();

        var espa = typeof(Strings);
        // With no flags, GetFields returns only the public fields, all of them static strings in
        // this class. The private _isRendered is not included.
        var fields = espa.GetFields();
        foreach (var field in fields) {
            // A case-sensitive substring test. Names like TUTORIAL_..._NOSUB0 and
            // KEYWORD_..._NOSUB are skipped, while CANT_PLAY_FULL_HEALTH_NO_SUB is processed
            // because its underscore breaks the match.
            if (field.Name.Contains("NOSUB")) {
                continue;
            }
            // Reads the value as Load left it, which is either the compiled text or the translated
            // cell.
            var text1 = field.GetValue(null) as string;
            // The tag swap runs before the keyword rules, and they then scan its result. A keyword
            // that was inside <b> tags is therefore wrapped a second time, as with 'piercing' in
            // CARD_PIERCING_STRIKE_DESCRIPTION.
            var text2 = text1.Replace("<b>", Colors.MU);
            // Closing tags are swapped separately from opening ones, so an unpaired tag is
            // converted on its own.
            text2 = text2.Replace("</b>", Colors.MUX);
            // These replacements are case-sensitive and match plain substrings, with no word
            // boundaries except for "ice", which would otherwise match inside words such as "dice"
            // or "price"; "fire" matches "fired". "Poison" is coloured only when capitalised, so
            // "poison" in lower case stays plain. Adding a new keyword here affects every string that is not NOSUB
            // and contains that substring.
            text2 = text2.Replace("avoid", Colors.MU + "avoid" + Colors.MUX);
            // Matches only lower-case 'frozen', as in CARD_FEAR_THE_REAPER_DESCRIPTION. The
            // capitalised 'Frozen' in CARD_SHATTER_DESCRIPTION stays plain.
            text2 = text2.Replace("frozen", Colors.MU + "frozen" + Colors.MUX);
            // Matches capitalised 'Instant', which also occurs inside <b> tags in
            // CARD_POUNCE_DESCRIPTION and CARD_FORCE_OF_WILL_DESCRIPTION, so there it is wrapped
            // twice.
            text2 = text2.Replace("Instant", Colors.MU + "Instant" + Colors.MUX);
            text2 = text2.Replace("Banish", Colors.MU + "Banish" + Colors.MUX);
            // Replaces lower-case 'claw' with capitalised 'Claw' inside the wrap, so the word's
            // case changes. Capitalised 'Claw', as in CARD_CLAW_DESCRIPTION, is not matched.
            text2 = text2.Replace("claw", Colors.MU + "Claw" + Colors.MUX);
            text2 = text2.Replace("piercing", Colors.MU + "piercing" + Colors.MUX);
            // Only 'Poison' with a capital P is matched. That includes card names such as 'Poison
            // Potion' and the POISON label 'Poison ({0})'.
            text2 = text2.Replace("Poison", Colors.MU + "Poison" + Colors.MUX);
            text2 = System.Text.RegularExpressions.Regex.Replace(text2, @"\bice\b", Colors.MU + "ice" + Colors.MUX);
            // A plain replace, so 'fire damage' in CARD_FIREBALL_DESCRIPTION is wrapped.
            // Capitalised 'Fire', as in DAMAGE_FIRE and 'Fire Shield', is left alone.
            text2 = text2.Replace("fire", Colors.MU + "fire" + Colors.MUX);
            // Wraps between Colors.REJECT_TAG and Colors.MUX, and the next rule wraps between
            // Colors.APPROVE_TAG and Colors.MUX. Both match only the exact capitalised phrases.
            text2 = text2.Replace("Swipe Left", Colors.REJECT_TAG + "Swipe Left" + Colors.MUX);
            text2 = text2.Replace("Swipe Right", Colors.APPROVE_TAG + "Swipe Right" + Colors.MUX);
            // This writes back through SetStaticField, which works even on readonly static fields.
            // Later reads in the same run see the marked-up text.
            SetStaticField(field, text2);
        }
    }
}
