/*
 * Builds the game's card definitions. Each public static method creates a new AbilityData, or a
 * Spell returned as AbilityData, and pairs it with a newly constructed effect object through
 * Attach. It then fills in sounds, sprite, title, splash color, cost or charges, damage type and
 * flag fields, and returns the card. The class keeps no fields, so reassigning fields on a
 * returned card never affects cards from other calls. AbilityWithName finds these methods by
 * reflection from a text name, so the method names themselves act as the card lookup keys, and its
 * two-argument overload also sets the owning Unit.
 */
using System;
using UnityEngine;
using System.Reflection;

/// <summary>
/// Holds no fields; all card knowledge lives in the static builders below. AbilityWithName finds
/// those builders by name at runtime, so renaming or removing a method changes which name strings
/// resolve, and a string that used to work can start returning null.
/// </summary>
public class AbilityFactory
{
    /// <summary>
    /// The constructor does nothing and no member needs an instance: every method in the class is
    /// static, so callers use it through the type name.
    /// </summary>
    public AbilityFactory()
    {
    }

    /// <summary>
    /// Builds the Kick card: a Kick effect on a plain AbilityData that costs 4 and deals Physical
    /// damage. CostType is never assigned here, so the card keeps whatever cost type AbilityData
    /// starts with; compare Aegis or Harvest, which set Stamina explicitly.
    /// </summary>
    public static AbilityData Kick()
    {
        var  myCard = new AbilityData();
        var kickEffect = new Kick();
        myCard.PlaySound1 = Sounds.COMBAT_BLUNT;
        kickEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_KICK;
        myCard.Title = Strings.CARD_KICK;
        myCard.SplashColor = Colors.ABILITY_OFFENSE;
        myCard.Cost = 4;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }

    /// <summary>
    /// DesperatePrayer costs 5, keeps the Physical damage type, and uses the meditate sound with
    /// the mana splash color. Unlike Kick, it is flagged IsBanishedOnUse. Like Kick, it assigns no
    /// CostType.
    /// </summary>
    public static AbilityData DesperatePrayer()
    {
        var  myCard = new AbilityData();
        var kickEffect = new DesperatePrayer();
        myCard.PlaySound1 = Sounds.COMBAT_MEDITATE;
        kickEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_DESPERATE_PRAYER;
        myCard.Title = Strings.CARD_DESPERATE_PRAYER;
        myCard.SplashColor = Colors.ABILITY_MANA;
        myCard.IsBanishedOnUse = true;
        myCard.Cost = 5;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }

    /// <summary>
    /// DarkPresence costs 4, has no damage type and is banished on use. Its neutral buff sound is
    /// the same cue used by several other cards, such as Haunt, Taunt and Quickness.
    /// </summary>
    public static AbilityData DarkPresence()
    {

        var  myCard = new AbilityData();
        var kickEffect = new DarkPresence();
        myCard.PlaySound1 = Sounds.COMBAT_BUFF_NEUTRAL;
        kickEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_DARK_PRESENCE;
        myCard.Title = Strings.CARD_DARK_PRESENCE;
        myCard.SplashColor = Colors.ABILITY_UTILITY;
        myCard.IsBanishedOnUse = true;
        myCard.Cost = 4;
        myCard.DamageType = DamageType.None;

        return myCard;
    }

    /// <summary>
    /// Krumit costs 0 and plays the boss-appearance sound. It is one of three builders here that
    /// set ShouldExcludeFromRandomizer; the others are KrumitsSignetRing and SunlightCuirass. It
    /// also sets CanBeUpgraded to false, which KrumitsSignetRing does as well but SunlightCuirass
    /// does not.
    /// </summary>
    public static AbilityData Krumit()
    {
        var  myCard = new AbilityData();
        var kickEffect = new Krumit();
        myCard.PlaySound1 = Sounds.BOSS_APPEARS;
        kickEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_KRUMIT;
        myCard.Title = Strings.CARD_KRUMIT;
        myCard.SplashColor = Colors.ABILITY_ICE;
        myCard.Cost = 0;
        myCard.DamageType = DamageType.None;
        myCard.CanBeUpgraded = false;
        myCard.ShouldExcludeFromRandomizer = true;

        return myCard;
    }

    /// <summary>
    /// ShakeItOff, ArtifactCollector and DefensiveStance share the heal sound, the defensive splash
    /// color and DamageType None. They differ only in effect, title, sprite and cost (2, 3 and 5),
    /// and none of the three assigns CostType.
    /// </summary>
    public static AbilityData ShakeItOff()
    {
         var  myCard = new AbilityData();
        var kickEffect = new ShakeItOff();
        myCard.PlaySound1 = Sounds.COMBAT_HEAL;
        kickEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_SHAKEITOFF;
        myCard.Title = Strings.CARD_SHAKE_IT_OFF;
        myCard.SplashColor = Colors.ABILITY_DEFENSIVE;
        myCard.Cost = 2;
        myCard.DamageType = DamageType.None;

        return myCard;
    }

    /// <summary>
    /// ArtifactCollector is the cost-3 member of the defensive, heal-sound trio; Cost is its only
    /// numeric field, so a balance change is a single edit here.
    /// </summary>
    public static AbilityData ArtifactCollector()
    {
        var  myCard = new AbilityData();
        var kickEffect = new ArtifactCollector();
        myCard.PlaySound1 = Sounds.COMBAT_HEAL;
        kickEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_ARTIFACTCOLLECTOR;
        myCard.Title = Strings.CARD_ARTIFACT_COLLECTOR;
        myCard.SplashColor = Colors.ABILITY_DEFENSIVE;
        myCard.Cost = 3;
        myCard.DamageType = DamageType.None;

        return myCard;
    }

    /// <summary>
    /// DefensiveStance is the cost-5 member of the defensive trio, the most expensive of the three;
    /// apart from its own effect, title and sprite, its setup matches ShakeItOff's.
    /// </summary>
    public static AbilityData DefensiveStance()
    {
        var  myCard = new AbilityData();
        var kickEffect = new DefensiveStance();
        myCard.PlaySound1 = Sounds.COMBAT_HEAL;
        kickEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_DEFENSIVESTANCE;
        myCard.Title = Strings.CARD_DEFENSIVE_STANCE;
        myCard.SplashColor = Colors.ABILITY_DEFENSIVE;
        myCard.Cost = 5;
        myCard.DamageType = DamageType.None;

        return myCard;
    }

    /// <summary>
    /// SwigOGrog pairs the potion sound with a utility splash color and cost 5. Unlike the seven
    /// potion builders further down, it sets neither IsDestroyedOnUse nor CanBeUpgraded.
    /// </summary>
    public static AbilityData SwigOGrog()
    {
        var  myCard = new AbilityData();
        var kickEffect = new SwigOGrog();
        myCard.PlaySound1 = Sounds.COMBAT_POTION;
        kickEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_SWIGOGROG;
        myCard.Title = Strings.CARD_SWIGOGROG;
        myCard.SplashColor = Colors.ABILITY_UTILITY;
        myCard.Cost = 5;
        myCard.DamageType = DamageType.None;

        return myCard;
    }

    /// <summary>
    /// SkullBash is a Physical card costing 6, the same as Jab. It uses the blunt sound that Kick
    /// also plays.
    /// </summary>
    public static AbilityData SkullBash()
    {
        var  myCard = new AbilityData();
        var kickEffect = new SkullBash();
        myCard.PlaySound1 = Sounds.COMBAT_BLUNT;
        kickEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_SKULLBASH;
        myCard.Title = Strings.CARD_SKULL_BASH;
        myCard.SplashColor = Colors.ABILITY_OFFENSE;
        myCard.Cost = 6;
        myCard.DamageType = DamageType.Physical;

        return myCard;
    }

    /// <summary>
    /// The method is named WarmBlooded while the effect type is Warmblooded. AbilityWithName
    /// matches the method name, so 'warmBlooded' or 'Warm Blooded' resolve here. 'Warmblooded'
    /// capitalizes to itself, finds no method, then lower-cases to 'warmblooded', also finds none,
    /// and returns null.
    /// </summary>
    public static AbilityData WarmBlooded()
    {
        var myCard = new AbilityData();
        var warmbloodedEffect = new Warmblooded();
        myCard.PlaySound1 = Sounds.COMBAT_HEAL;
        warmbloodedEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_WARMBLOODED;
        myCard.Title = Strings.CARD_WARM_BLOODED;
        myCard.SplashColor = Colors.ABILITY_FIRE;
        myCard.Cost = 5;
        myCard.DamageType = DamageType.None;
        return myCard;
    }
    
    /// <summary>
    /// DigTreasure costs 5, uses a utility splash color and has no damage type, with the blunt
    /// sound that Kick and SkullBash use.
    /// </summary>
    public static AbilityData DigTreasure()
    {
        var myCard = new AbilityData();
        var digtreasureEffect = new DigTreasure();
        myCard.PlaySound1 = Sounds.COMBAT_BLUNT;
        digtreasureEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_DIGTREASURE;
        myCard.Title = Strings.CARD_DIG_TREASURE;
        myCard.SplashColor = Colors.ABILITY_UTILITY;
        myCard.Cost = 5;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// DevourMagic is a plain AbilityData, not a Spell, yet it uses the dark spell sound and Dark
    /// damage type. It costs 4 and has no Charges; in this file Charges is assigned only on cards
    /// created as Spell.
    /// </summary>
    public static AbilityData DevourMagic()
    {
        var myCard = new AbilityData();
        var devourmagicEffect = new DevourMagic();
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_DARK;
        devourmagicEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_DEVOURMAGIC;
        myCard.Title = Strings.CARD_DEVOUR_MAGIC;
        myCard.SplashColor = Colors.ABILITY_UTILITY;
        myCard.Cost = 4;
        myCard.DamageType = DamageType.Dark;
        return myCard;
    }

    /// <summary>
    /// MageHunter costs 4 and deals Physical damage with the blade sound and utility splash color.
    /// Its setup matches GutPunch except for cost (GutPunch costs 3) and its own effect and art.
    /// </summary>
    public static AbilityData MageHunter()
    {
        var myCard = new AbilityData();
        var mageHunterEffect = new MageHunter();
        myCard.PlaySound1 = Sounds.COMBAT_ATTACK_BLADE;
        mageHunterEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_MAGEHUNTER;
        myCard.Title = Strings.CARD_MAGEHUNTER;
        myCard.SplashColor = Colors.ABILITY_UTILITY;
        myCard.Cost = 4;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }

    /// <summary>
    /// First of the Spell builders. Spell cards here usually set CostType to Mana and receive a
    /// Charges Stat, most of them without any Cost value. DispelMagic starts with 3 charges and no
    /// damage type.
    /// </summary>
    public static AbilityData DispelMagic()
    {
        var  myCard = new Spell();
        var borrowedPowerEffect = new DispelMagic();
        myCard.CostType = CostType.Mana;
        myCard.PlaySound1 = Sounds.COMBAT_DEBUFF_NO_DAMAGE;
        borrowedPowerEffect.Attach(myCard);
        myCard.Title = Strings.CARD_DISPEL;
        myCard.Sprite = Sprites.CARD_DISPEL;
        myCard.SplashColor = Colors.ABILITY_HOLY;
        // A new Stat is constructed on every call, so no two cards ever share one charge counter
        // object.
        myCard.Charges = new Stat(3);
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Feedback has the same setup as DispelMagic, with 3 charges and Mana cost type, but uses the
    /// dark spell sound, the shadow splash color and the Dark damage type.
    /// </summary>
    public static AbilityData Feedback()
    {
        var myCard = new Spell();
        var borrowedPowerEffect = new Feedback();
        myCard.CostType = CostType.Mana;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_DARK;
        borrowedPowerEffect.Attach(myCard);
        myCard.Title = Strings.CARD_FEEDBACK;
        myCard.Sprite = Sprites.CARD_FEEDBACK;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.Charges = new Stat(3);
        myCard.DamageType = DamageType.Dark;
        return myCard;
    }

    /// <summary>
    /// Scorch holds a single charge, the smallest starting charge count any Spell in this file has,
    /// and is a Fire spell with the fire sound and fire splash color.
    /// </summary>
    public static AbilityData Scorch()
    {
        var myCard = new Spell();
        var scorchEffect = new Scorch();
        myCard.CostType = CostType.Mana;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_FIRE;
        scorchEffect.Attach(myCard);
        myCard.Title = Strings.CARD_SCORCH;
        myCard.Sprite = Sprites.CARD_SCORCH;
        myCard.SplashColor = Colors.ABILITY_FIRE;
        myCard.Charges = new Stat(1);
        myCard.DamageType = DamageType.Fire;
        return myCard;
    }

    /// <summary>
    /// PuppetMaster is a 3-charge shadow spell with no damage type. The sprite constant is
    /// CARD_PUPPET_MASTER and the title constant is CARD_PUPPETMASTER, so the two tables spell the
    /// name differently.
    /// </summary>
    public static AbilityData PuppetMaster()
    {
        var myCard = new Spell();
        var puppetMasterEffect = new PuppetMaster();
        myCard.CostType = CostType.Mana;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_DARK;
        puppetMasterEffect.Attach(myCard);
        myCard.Title = Strings.CARD_PUPPETMASTER;
        myCard.Sprite = Sprites.CARD_PUPPET_MASTER;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.Charges = new Stat(3);
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// The card is Char but its effect class is CharEffect; AbilityWithName('char') capitalizes to
    /// 'Char' and resolves through this method name, not through the effect. Two charges, Fire
    /// damage, fire splash color.
    /// </summary>
    public static AbilityData Char()
    {
        var myCard = new Spell();
        var poisonGasEffect = new CharEffect();
        myCard.CostType = CostType.Mana;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_FIRE;
        poisonGasEffect.Attach(myCard);
        myCard.Title = Strings.CARD_CHAR;
        myCard.Sprite = Sprites.CARD_CHAR;
        myCard.SplashColor = Colors.ABILITY_FIRE;
        myCard.Charges = new Stat(2);
        myCard.DamageType = DamageType.Fire;
        return myCard;
    }

    /// <summary>
    /// ShadowBomb is a 2-charge Dark spell and the only Spell here that is also IsBanishedOnUse.
    /// TheBomb below reuses its sprite, so changing CARD_SHADOWBOMB changes both cards' art.
    /// </summary>
    public static AbilityData ShadowBomb()
    {
        var myCard = new Spell();
        var poisonGasEffect = new ShadowBomb();
        myCard.CostType = CostType.Mana;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_FIRE;
        poisonGasEffect.Attach(myCard);
        myCard.Title = Strings.CARD_SHADOW_BOMB;
        myCard.Sprite = Sprites.CARD_SHADOWBOMB;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.Charges = new Stat(2);
        myCard.DamageType = DamageType.Dark;
        myCard.IsBanishedOnUse = true;
        return myCard;
    }

    /// <summary>
    /// TheBomb is a plain AbilityData with CostType Mana and Cost 0, not a Spell with charges. Its
    /// effect is the nested type ShadowBomb.TheBomb. It is flagged both IsDestroyedOnUse and
    /// IsDestroyedAfterBattle, a pair that several temporary cards below also carry.
    /// </summary>
    public static AbilityData TheBomb()
    {
        var  myCard = new AbilityData();
        var myEffect = new ShadowBomb.TheBomb();
        myCard.CostType = CostType.Mana;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_FIRE;
        myEffect.Attach(myCard);
        myCard.Title = Strings.CARD_THE_BOMB;
        myCard.Sprite = Sprites.CARD_SHADOWBOMB;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.Cost = 0;
        myCard.DamageType = DamageType.Dark;
        myCard.IsDestroyedOnUse = true;
        myCard.IsDestroyedAfterBattle = true;
        return myCard;
    }
    
    /// <summary>
    /// Fear is a 2-charge Dark spell with the shadow splash color and the dark spell sound.
    /// </summary>
    public static AbilityData Fear()
    {
        var myCard = new Spell();
        var fearEffect = new Fear();
        myCard.CostType = CostType.Mana;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_DARK;
        fearEffect.Attach(myCard);
        myCard.Title = Strings.CARD_FEAR;
        myCard.Sprite = Sprites.CARD_FEAR;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.Charges = new Stat(2);
        myCard.DamageType = DamageType.Dark;
        return myCard;
    }

    /// <summary>
    /// First of the equipment builders. Every equipment card here is a plain AbilityData that sets
    /// the equip sound, the equipment splash color, Cost 0, IsBanishedOnUse and IsEquipment
    /// together. Nothing shared applies these, so a new item must copy the whole set.
    /// </summary>
    public static AbilityData PirateBoots()
    {
        var myCard = new AbilityData();
        var bajaBoots = new PirateBoots();
        myCard.PlaySound1 = Sounds.COMBAT_EQUIP_ITEM;
        bajaBoots.Attach(myCard);
        myCard.Title = Strings.CARD_PIRATE_BOOTS;
        myCard.Sprite = Sprites.CARD_PIRATEBOOTS;
        myCard.SplashColor = Colors.ABILITY_EQUIPMENT;
        myCard.Cost = 0;
        myCard.IsBanishedOnUse = true;
        myCard.IsEquipment = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// FlashHeal is a 2-charge holy spell with the heal sound and no damage type. Unlike Heal,
    /// GreaterHeal, Rejuvenate and HolyStrength, it does not set AiRestoresHealth.
    /// </summary>
    public static AbilityData FlashHeal()
    {
        var myCard = new Spell();
        var flashHealEffect = new FlashHeal();
        myCard.CostType = CostType.Mana;
        myCard.PlaySound1 = Sounds.COMBAT_HEAL;
        flashHealEffect.Attach(myCard);
        myCard.Title = Strings.CARD_FLASH_HEAL;
        myCard.Sprite = Sprites.CARD_FLASHEAL;
        myCard.SplashColor = Colors.ABILITY_HOLY;
        myCard.Charges = new Stat(2);
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Aegis sets CostType to Stamina explicitly, with Cost 6. Kick-style cards instead leave
    /// CostType at the AbilityData default.
    /// </summary>
    public static AbilityData Aegis()
    {
        var myCard = new AbilityData();
        var desensitize = new Aegis();
        myCard.PlaySound1 = Sounds.COMBAT_BUFF_DEFENSIVE;
        desensitize.Attach(myCard);
        myCard.Title = Strings.CARD_AEGIS;
        myCard.Sprite = Sprites.CARD_AEGIS;
        myCard.SplashColor = Colors.ABILITY_DEFENSIVE;
        myCard.CostType = CostType.Stamina;
        myCard.Cost = 6;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Bewitch is a single-charge Spell with Mana cost type, no damage type, the shadow splash
    /// color and the dark spell sound.
    /// </summary>
    public static AbilityData Bewitch()
    {
        var myCard = new Spell();
        var desensitize = new Bewitch();
        myCard.CostType = CostType.Mana;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_DARK;
        desensitize.Attach(myCard);
        myCard.Title = Strings.CARD_BEWITCH;
        myCard.Sprite = Sprites.CARD_BEWITCH;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.Charges = new Stat(1);
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Haunt costs 3 Stamina and is banished on use. It uses the neutral buff sound and the utility
    /// splash color, and has no damage type.
    /// </summary>
    public static AbilityData Haunt()
    {
        var myCard = new AbilityData();
        var comeToMe = new Haunt();
        myCard.PlaySound1 = Sounds.COMBAT_BUFF_NEUTRAL;
        comeToMe.Attach(myCard);
        myCard.Title = Strings.CARD_HAUNT;
        myCard.Sprite = Sprites.CARD_HAUNT;
        myCard.SplashColor = Colors.ABILITY_UTILITY;
        myCard.IsBanishedOnUse = true;
        myCard.CostType = CostType.Stamina;
        myCard.Cost = 3;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// SoulLink is a 3-charge Spell with the ice splash color, the debuff sound and no damage type.
    /// </summary>
    public static AbilityData SoulLink()
    {
        var myCard = new Spell();
        var fearEffect = new SoulLink();
        myCard.PlaySound1 = Sounds.COMBAT_DEBUFF_NO_DAMAGE;
        fearEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_SOULLINK;
        myCard.Title = Strings.CARD_SOULLINK;
        myCard.SplashColor = Colors.ABILITY_ICE;
        myCard.Charges = new Stat(3);
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Enfeeble is a 3-charge Spell with the shadow splash color and no damage type. It is built
    /// the same way as SoulLink apart from its effect, sound, sprite, title and color.
    /// </summary>
    public static AbilityData Enfeeble()
    {
        var myCard = new Spell();
        var fearEffect = new Enfeeble();
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_DARK;
        fearEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_ENFEEBLE;
        myCard.Title = Strings.CARD_ENFEEBLE;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.Charges = new Stat(3);
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// GutPunch is a cost-3 Physical card with the blade sound and utility splash color; MageHunter
    /// has the same setup at cost 4.
    /// </summary>
    public static AbilityData GutPunch()
    {
        var  myCard = new AbilityData();
        var kickEffect = new GutPunch();
        myCard.PlaySound1 = Sounds.COMBAT_ATTACK_BLADE;
        kickEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_GUTPUNCH;
        myCard.Title = Strings.CARD_GUTPUNCH;
        myCard.SplashColor = Colors.ABILITY_UTILITY;
        myCard.Cost = 3;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }

    /// <summary>
    /// Overpower is a cost-3 Physical card. It differs from GutPunch only in effect, art, title and
    /// its offense splash color.
    /// </summary>
    public static AbilityData Overpower()
    {
        var  myCard = new AbilityData();
        var kickEffect = new Overpower();
        myCard.PlaySound1 = Sounds.COMBAT_ATTACK_BLADE;
        kickEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_OVERPOWER;
        myCard.Title = Strings.CARD_OVERPOWER;
        myCard.SplashColor = Colors.ABILITY_OFFENSE;
        myCard.Cost = 3;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }

    /// <summary>
    /// SummonGolem is a single-charge Spell flagged DoesSummonMinions, a flag shared by
    /// SkeletonParty, SummonWraith and SummonSkeleton. The Golem builder below uses the same
    /// CARD_GOLEM sprite with the nested SummonGolem.Golem effect.
    /// </summary>
    public static AbilityData SummonGolem()
    {
        var myCard = new Spell();
        var borrowedPowerEffect = new SummonGolem();
        myCard.CostType = CostType.Mana;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_DARK;
        borrowedPowerEffect.Attach(myCard);
        myCard.Title = Strings.CARD_SUMMON_GOLEM;
        myCard.Sprite = Sprites.CARD_GOLEM;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.Charges = new Stat(1);
        myCard.DoesSummonMinions = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }
    
    /// <summary>
    /// Golem builds a Cost 0 card flagged IsMinion and IsDestroyedAfterBattle, with the blunt
    /// sound. It is not IsDestroyedOnUse; among the minion cards in this file, only Wraith carries
    /// that flag.
    /// </summary>
    public static AbilityData Golem()
    {
        var  myCard = new AbilityData();
        var myEffect = new SummonGolem.Golem();
        myCard.PlaySound1 = Sounds.COMBAT_BLUNT;
        myEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_GOLEM;
        myCard.Title = Strings.CARD_GOLEM;
        myCard.SplashColor = Colors.ABILITY_OFFENSE;
        myCard.Cost = 0;
        myCard.IsMinion = true;
        myCard.IsDestroyedAfterBattle = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// The method is SkeletonParty but it attaches ArmyOfTheDead and shows the
    /// CARD_ARMY_OF_THE_DEAD title. The lookup name is therefore 'skeletonParty' or 'Skeleton
    /// Party', both of which become 'SkeletonParty', while the displayed title comes from the army
    /// string. One charge; summons minions.
    /// </summary>
    public static AbilityData SkeletonParty()
    {
        var myCard = new Spell();
        var borrowedPowerEffect = new ArmyOfTheDead();
        myCard.CostType = CostType.Mana;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_DARK;
        borrowedPowerEffect.Attach(myCard);
        myCard.Title = Strings.CARD_ARMY_OF_THE_DEAD;
        myCard.Sprite = Sprites.CARD_SKELETON_PARTY;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.Charges = new Stat(1);
        myCard.DoesSummonMinions = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// MuldorfsTome uses the standard equipment configuration: equip sound, Cost 0, banished on
    /// use, IsEquipment, and no damage type.
    /// </summary>
    public static AbilityData MuldorfsTome()
    {
        var myCard = new AbilityData();
        var muldorfsTome = new MuldorfsTome();
        myCard.PlaySound1 = Sounds.COMBAT_EQUIP_ITEM;
        muldorfsTome.Attach(myCard);
        myCard.Title = Strings.CARD_MULDORFS_TOME;
        myCard.Sprite = Sprites.CARD_MULDORFS_TOME;
        myCard.SplashColor = Colors.ABILITY_EQUIPMENT;
        myCard.Cost = 0;
        myCard.IsBanishedOnUse = true;
        myCard.IsEquipment = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Disintegrate is a single-charge Fire spell with the fire sound and fire splash color.
    /// </summary>
    public static AbilityData Disintegrate()
    {
        var myCard = new Spell();
        var desensitize = new Disintegrate();
        myCard.CostType = CostType.Mana;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_FIRE;
        desensitize.Attach(myCard);
        myCard.Title = Strings.CARD_DISINTEGRATE;
        myCard.Sprite = Sprites.CARD_DISINTEGRATE;
        myCard.SplashColor = Colors.ABILITY_FIRE;
        myCard.Charges = new Stat(1);
        myCard.DamageType = DamageType.Fire;
        return myCard;
    }

    /// <summary>
    /// Tombstone uses the standard equipment configuration with no damage type.
    /// </summary>
    public static AbilityData Tombstone()
    {
        var myCard = new AbilityData();
        var tombstone = new Tombstone();
        myCard.PlaySound1 = Sounds.COMBAT_EQUIP_ITEM;
        tombstone.Attach(myCard);
        myCard.Title = Strings.CARD_TOMBSTONE;
        myCard.Sprite = Sprites.CARD_TOMBSTONE;
        myCard.SplashColor = Colors.ABILITY_EQUIPMENT;
        myCard.Cost = 0;
        myCard.IsBanishedOnUse = true;
        myCard.IsEquipment = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Intimidate is a cost-3 Physical card with the blade sound and the offense splash color.
    /// </summary>
    public static AbilityData Intimidate()
    {
        var  myCard = new AbilityData();
        var kickEffect = new Intimidate();
        myCard.PlaySound1 = Sounds.COMBAT_ATTACK_BLADE;
        kickEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_INTIMIDATE;
        myCard.Title = Strings.CARD_INTIMIDATE;
        myCard.SplashColor = Colors.ABILITY_OFFENSE;
        myCard.Cost = 3;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }
    /// <summary>
    /// DrainEssence has no card of its own and returns DrainLife's card. Through
    /// AbilityWithName('drainEssence') the result is a Drain Life card whose Identifier is
    /// 'drainEssence', so only the identifier, not the title, tells the two names apart.
    /// </summary>
    public static AbilityData DrainEssence()
    {
        return DrainLife();
    }

    /// <summary>
    /// DrainLife is a 3-charge Dark spell with the shadow splash color and the dark spell sound;
    /// DrainEssence also resolves to it.
    /// </summary>
    public static AbilityData DrainLife()
    {
        var myCard = new Spell();
        var drainLifeEffect = new DrainLife();
        myCard.CostType = CostType.Mana;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_DARK;
        drainLifeEffect.Attach(myCard);
        myCard.Title = Strings.CARD_DRAIN_LIFE;
        myCard.Sprite = Sprites.CARD_DRAIN_LIFE;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.Charges = new Stat(3);
        myCard.DamageType = DamageType.Dark;
        return myCard;
    }

    /// <summary>
    /// SummonWraith is a 2-charge summon spell flagged DoesSummonMinions. For comparison,
    /// SummonSkeleton starts with 3 charges and SummonGolem and SkeletonParty with 1.
    /// </summary>
    public static AbilityData SummonWraith()
    {
        var myCard = new Spell();
        var borrowedPowerEffect = new SummonWraith();
        myCard.CostType = CostType.Mana;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_DARK;
        borrowedPowerEffect.Attach(myCard);
        myCard.Title = Strings.CARD_SUMMON_WRAITH;
        myCard.Sprite = Sprites.CARD_WRAITH;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.Charges = new Stat(2);
        myCard.DoesSummonMinions = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Wraith is a Cost 0 minion card with IsMinion, IsDestroyedOnUse and IsDestroyedAfterBattle
    /// all set. It shares its CARD_WRAITH art with SummonWraith.
    /// </summary>
    public static AbilityData Wraith()
    {
        var  myCard = new AbilityData();
        var myEffect = new Wraith();
        myCard.PlaySound1 = Sounds.COMBAT_ATTACK_BLADE;
        myEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_WRAITH;
        myCard.Title = Strings.CARD_WRAITH;
        myCard.SplashColor = Colors.ABILITY_OFFENSE;
        myCard.Cost = 0;
        myCard.IsMinion = true;
        myCard.IsDestroyedOnUse = true;
        myCard.IsDestroyedAfterBattle = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// AcidTrap is the only equipment card here with a damage type other than None: it is tagged
    /// Earth. Otherwise it follows the standard equipment configuration.
    /// </summary>
    public static AbilityData AcidTrap()
    {
        var  myCard = new AbilityData();
        var acidTrap = new AcidTrap();
        myCard.PlaySound1 = Sounds.COMBAT_EQUIP_ITEM;
        acidTrap.Attach(myCard);
        myCard.Title = Strings.CARD_ACID_TRAP;
        myCard.Sprite = Sprites.CARD_ACID_TRAP;
        myCard.SplashColor = Colors.ABILITY_EQUIPMENT;
        myCard.Cost = 0;
        myCard.IsBanishedOnUse = true;
        myCard.IsEquipment = true;
        myCard.DamageType = DamageType.Earth;
        return myCard;
    }

    /// <summary>
    /// Kris uses the standard equipment configuration with no damage type.
    /// </summary>
    public static AbilityData Kris()
    {
        var myCard = new AbilityData();
        var kris = new Kris();
        myCard.PlaySound1 = Sounds.COMBAT_EQUIP_ITEM;
        kris.Attach(myCard);
        myCard.Title = Strings.CARD_KRIS;
        myCard.Sprite = Sprites.CARD_KRIS;
        myCard.SplashColor = Colors.ABILITY_EQUIPMENT;
        myCard.Cost = 0;
        myCard.IsBanishedOnUse = true;
        myCard.IsEquipment = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// BoneSpear is a 2-charge Dark spell with the shadow splash color and the dark spell sound.
    /// </summary>
    public static AbilityData BoneSpear()
    {
        var myCard = new Spell();
        var boneSpear = new BoneSpear();
        myCard.CostType = CostType.Mana;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_DARK;
        boneSpear.Attach(myCard);
        myCard.Title = Strings.CARD_BONE_SPEAR;
        myCard.Sprite = Sprites.CARD_BONE_SPEAR;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.Charges = new Stat(2);
        myCard.DamageType = DamageType.Dark;
        return myCard;
    }

    /// <summary>
    /// Harvest is a plain AbilityData with Stamina cost 3 and Physical damage, though it plays the
    /// dark spell sound rather than a blade or blunt sound.
    /// </summary>
    public static AbilityData Harvest()
    {
        var  myCard = new AbilityData();
        var harvest = new Harvest();
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_DARK;
        harvest.Attach(myCard);
        myCard.Sprite = Sprites.CARD_HARVEST;
        myCard.Title = Strings.CARD_HARVEST;
        myCard.SplashColor = Colors.ABILITY_OFFENSE;
        myCard.Cost = 3;
        myCard.CostType = CostType.Stamina;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }

    /// <summary>
    /// Scythe uses the standard equipment configuration with no damage type.
    /// </summary>
    public static AbilityData Scythe()
    {
        var myCard = new AbilityData();
        var myEffect = new Scythe();
        myCard.PlaySound1 = Sounds.COMBAT_EQUIP_ITEM;
        myEffect.Attach(myCard);
        myCard.Title = Strings.CARD_SCYTHE;
        myCard.Sprite = Sprites.CARD_SCYTHE;
        myCard.SplashColor = Colors.ABILITY_EQUIPMENT;
        myCard.Cost = 0;
        myCard.IsBanishedOnUse = true;
        myCard.IsEquipment = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Devour sets two sounds: PlaySound1 is the dark spell cue and PlaySound2 is the heal cue. It
    /// costs 3, uses the shadow splash color and has no damage type.
    /// </summary>
    public static AbilityData Devour()
    {
        var  myCard = new AbilityData();
        var devourEffect = new Devour();
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_DARK;
        myCard.PlaySound2 = Sounds.COMBAT_HEAL;
        devourEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_DEVOUR;
        myCard.Title = Strings.CARD_DEVOUR;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.Cost = 3;
        myCard.DamageType = DamageType.None;
        return myCard;
    }
    
    /// <summary>
    /// BoneArmor is a 3-charge Mana spell with the defensive buff sound, the shadow splash color
    /// and no damage type.
    /// </summary>
    public static AbilityData BoneArmor()
    {
        var myCard = new Spell();
        var boneArmor = new BoneArmor();
        myCard.CostType = CostType.Mana;
        myCard.PlaySound1 = Sounds.COMBAT_BUFF_DEFENSIVE;
        boneArmor.Attach(myCard);
        myCard.Title = Strings.CARD_BONE_ARMOR;
        myCard.Sprite = Sprites.CARD_BONE_ARMOR;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.Charges = new Stat(3);
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// BloodMagic costs 4 Stamina and deals Dark damage. It sets AiRechargesSpells, a hint flag it
    /// shares with Meditate, DevilsBargain and MindsEye.
    /// </summary>
    public static AbilityData BloodMagic()
    {
        var  myCard = new AbilityData();
        var bloodMagicEffect = new BloodMagic();
        myCard.Sprite = Sprites.CARD_BLOOD_MAGIC;
        // Effect is assigned on the card directly and Attach is then called. Slash, Doom, Meditate
        // and most spells from Fireball onward follow the same two-step pattern.
        myCard.Effect = bloodMagicEffect;
        myCard.PlaySound1 = Sounds.COMBAT_SELF_DAMAGE;
        bloodMagicEffect.Attach(myCard);
        myCard.Title = Strings.CARD_BLOOD_MAGIC;
        myCard.SplashColor = Colors.ABILITY_ICE;
        myCard.Cost = 4;
        myCard.CostType = CostType.Stamina;
        myCard.AiRechargesSpells = true;
        myCard.DamageType = DamageType.Dark;
        return myCard;
    }

    /// <summary>
    /// SummonSkeleton is a 3-charge summon spell, the most charges of the four DoesSummonMinions
    /// spells in this file.
    /// </summary>
    public static AbilityData SummonSkeleton()
    {
        var myCard = new Spell();
        var summonSkeletonEffect = new SummonSkeleton();
        myCard.CostType = CostType.Mana;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_DARK;
        summonSkeletonEffect.Attach(myCard);
        myCard.Title = Strings.CARD_SUMMON_SKELETON;
        myCard.Sprite = Sprites.CARD_SUMMON_SKELETON;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.Charges = new Stat(3);
        myCard.DoesSummonMinions = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// FestiveSkeleton is a Cost 0 minion card that is destroyed after battle. It reuses the
    /// CARD_SKELETON_PARTY sprite from SkeletonParty.
    /// </summary>
    public static AbilityData FestiveSkeleton()
    {
        var  myCard = new AbilityData();
        var myEffect = new FestiveSkeleton();
        myCard.PlaySound1 = Sounds.COMBAT_ATTACK_BLADE;
        myEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_SKELETON_PARTY;
        myCard.Title = Strings.CARD_FESTIVE_SKELETON;
        myCard.SplashColor = Colors.ABILITY_OFFENSE;
        myCard.Cost = 0;
        myCard.IsMinion = true;
        myCard.IsDestroyedAfterBattle = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Skeleton is a minion card configured exactly like FestiveSkeleton except for its effect,
    /// title and its own CARD_SKELETON sprite.
    /// </summary>
    public static AbilityData Skeleton()
    {
        var  myCard = new AbilityData();
        var myEffect = new Skeleton();
        myCard.PlaySound1 = Sounds.COMBAT_ATTACK_BLADE;
        myEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_SKELETON;
        myCard.Title = Strings.CARD_SKELETON;
        myCard.SplashColor = Colors.ABILITY_OFFENSE;
        myCard.Cost = 0;
        myCard.IsMinion = true;
        myCard.IsDestroyedAfterBattle = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Backstab costs 2, deals Physical damage, and plays two sounds, blade then neutral buff. It
    /// is the only builder here that sets AiRecommendedFirstCardOnly.
    /// </summary>
    public static AbilityData Backstab()
    {
        var myCard = new AbilityData();
        var backstabEffect = new BackstabEffect();
        myCard.PlaySound1 = Sounds.COMBAT_ATTACK_BLADE;
        myCard.PlaySound2 = Sounds.COMBAT_BUFF_NEUTRAL;
        backstabEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_BACKSTAB;
        myCard.Title = Strings.CARD_BACKSTAB;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.Cost = 2;
        myCard.AiRecommendedFirstCardOnly = true;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }

    /// <summary>
    /// Pickpocket reuses the CARD_SHADOWBURN sprite that the Shadowburn spell also shows; it costs
    /// 3, deals Physical damage and uses the utility splash color.
    /// </summary>
    public static AbilityData Pickpocket()
    {
        var  myCard = new AbilityData();

        var kickEffect = new Pickpocket();
        myCard.PlaySound1 = Sounds.COMBAT_ATTACK_BLADE;
        kickEffect.Attach(myCard);

        myCard.Sprite = Sprites.CARD_SHADOWBURN;
        myCard.Title = Strings.CARD_PICKPOCKET;
        myCard.SplashColor = Colors.ABILITY_UTILITY;
        myCard.Cost = 3;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }

    /// <summary>
    /// Stab and Claw are the cheapest Physical cards here, at cost 1. Stab's sprite is also
    /// borrowed by CacklingLaugh, so changing CARD_STAB changes both.
    /// </summary>
    public static AbilityData Stab()
    {
        var  myCard = new AbilityData();
        var myEffect = new StabEffect();
        myCard.PlaySound1 = Sounds.COMBAT_ATTACK_BLADE;
        myEffect.Attach(myCard);
        myCard.Title = Strings.CARD_STAB;
        myCard.Sprite = Sprites.CARD_STAB;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.Cost = 1;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }

    /// <summary>
    /// Boast uses the CARD_TAUNT sprite shared with Taunt. It costs 3, is Physical and plays the
    /// blunt sound.
    /// </summary>
    public static AbilityData Boast()
    {
        var myCard = new AbilityData();
        var myEffect = new Boast();
        myCard.PlaySound1 = Sounds.COMBAT_BLUNT;
        myEffect.Attach(myCard);
        myCard.Title = Strings.CARD_BOAST;
        myCard.Sprite = Sprites.CARD_TAUNT;
        myCard.SplashColor = Colors.ABILITY_UTILITY;
        myCard.Cost = 3;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }

    /// <summary>
    /// Jab costs 6 and shows the CARD_MIGHTY_SWING art that MightySwing also uses. The two cards
    /// look alike but differ in effect and cost (MightySwing costs 3).
    /// </summary>
    public static AbilityData Jab()
    {
        var myCard = new AbilityData();
        var myEffect = new Jab();
        myCard.PlaySound1 = Sounds.COMBAT_ATTACK_BLADE;
        myEffect.Attach(myCard);
        myCard.Title = Strings.CARD_JAB;
        myCard.Sprite = Sprites.CARD_MIGHTY_SWING;
        myCard.SplashColor = Colors.ABILITY_UTILITY;
        myCard.Cost = 6;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }

    /// <summary>
    /// Ravage uses the CARD_BESERK sprite shared with Berserk and a fire splash color, though its
    /// damage type is Physical. Cost 3.
    /// </summary>
    public static AbilityData Ravage()
    {
        var myCard = new AbilityData();
        var ravageEffect = new Ravage();
        myCard.PlaySound1 = Sounds.COMBAT_ATTACK_BLADE;
        ravageEffect.Attach(myCard);
        myCard.Title = Strings.CARD_RAVAGE;
        myCard.Sprite = Sprites.CARD_BESERK;
        myCard.SplashColor = Colors.ABILITY_FIRE;
        myCard.Cost = 3;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }

    /// <summary>
    /// VeteranStrike borrows the CARD_SLAM sprite from Slam. It is a cost-3 Physical card with the
    /// fire splash color.
    /// </summary>
    public static AbilityData VeteranStrike()
    {
        var myCard = new AbilityData();
        var myEffect = new VeteranStrike();
        myCard.PlaySound1 = Sounds.COMBAT_ATTACK_BLADE;
        myEffect.Attach(myCard);
        myCard.Title = Strings.CARD_VETERAN_STRIKE;
        myCard.Sprite = Sprites.CARD_SLAM;
        myCard.SplashColor = Colors.ABILITY_FIRE;
        myCard.Cost = 3;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }

    /// <summary>
    /// First of seven potion builders. Each potion uses the shared CARD_POTION sprite, sets
    /// PlaySound2 to the potion sound, IsDestroyedOnUse to true and CanBeUpgraded to false, and
    /// assigns no Cost, so potions keep AbilityData's initial cost. Only the effect, title, first
    /// sound, splash color and damage type vary.
    /// </summary>
    public static AbilityData HealthPotion()
    {
        var myCard = new AbilityData();
        var potion = new HealthPotion();
        myCard.PlaySound1 = Sounds.COMBAT_HEAL;
        myCard.PlaySound2 = Sounds.COMBAT_POTION;
        potion.Attach(myCard);
        myCard.Title = Strings.CARD_HEALTH_POTION;
        myCard.Sprite = Sprites.CARD_POTION;
        myCard.SplashColor = Colors.ABILITY_OFFENSE;
        myCard.IsDestroyedOnUse = true;
        myCard.CanBeUpgraded = false;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// SpeedPotion uses the meditate sound, the electricity splash color and no damage type.
    /// </summary>
    public static AbilityData SpeedPotion()
    {
        var  myCard = new AbilityData();
        var potion = new SpeedPotion();
        myCard.PlaySound1 = Sounds.COMBAT_MEDITATE;
        myCard.PlaySound2 = Sounds.COMBAT_POTION;
        potion.Attach(myCard);
        myCard.Title = Strings.CARD_POTION_SPEED;
        myCard.Sprite = Sprites.CARD_POTION;
        myCard.SplashColor = Colors.ABILITY_ELECTRICITY;
        myCard.IsDestroyedOnUse = true;
        myCard.CanBeUpgraded = false;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// PoisonPotion uses the poison splash color and the Earth damage type; it and FirePotion are
    /// the only potions with a damage type.
    /// </summary>
    public static AbilityData PoisonPotion()
    {
        var  myCard = new AbilityData();
        var potion = new PoisonPotion();
        myCard.PlaySound1 = Sounds.COMBAT_MEDITATE;
        myCard.PlaySound2 = Sounds.COMBAT_POTION;
        potion.Attach(myCard);
        myCard.Title = Strings.CARD_POISON_POTION;
        myCard.Sprite = Sprites.CARD_POTION;
        myCard.SplashColor = Colors.ABILITY_POISON;
        myCard.IsDestroyedOnUse = true;
        myCard.CanBeUpgraded = false;
        myCard.DamageType = DamageType.Earth;
        return myCard;
    }

    /// <summary>
    /// ManaPotion uses the meditate sound, the ice splash color and no damage type.
    /// </summary>
    public static AbilityData ManaPotion()
    {
        var  myCard = new AbilityData();
        var potion = new ManaPotion();
        myCard.PlaySound1 = Sounds.COMBAT_MEDITATE;
        myCard.PlaySound2 = Sounds.COMBAT_POTION;
        potion.Attach(myCard);
        myCard.Title = Strings.CARD_POTION_MANA;
        myCard.Sprite = Sprites.CARD_POTION;
        myCard.SplashColor = Colors.ABILITY_ICE;
        myCard.IsDestroyedOnUse = true;
        myCard.CanBeUpgraded = false;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// CleansingPotion uses the meditate sound, the holy splash color and no damage type.
    /// </summary>
    public static AbilityData CleansingPotion()
    {
        var  myCard = new AbilityData();
        var potion = new CleansingPotion();
        myCard.PlaySound1 = Sounds.COMBAT_MEDITATE;
        myCard.PlaySound2 = Sounds.COMBAT_POTION;
        potion.Attach(myCard);
        myCard.Title = Strings.CARD_POTION_CLEANSING;
        myCard.Sprite = Sprites.CARD_POTION;
        myCard.SplashColor = Colors.ABILITY_HOLY;
        myCard.IsDestroyedOnUse = true;
        myCard.CanBeUpgraded = false;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// FirePotion is the only potion whose first sound is the fire spell cue, and it carries the
    /// Fire damage type.
    /// </summary>
    public static AbilityData FirePotion()
    {
        var myCard = new AbilityData();
        var potion = new FirePotion();
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_FIRE;
        myCard.PlaySound2 = Sounds.COMBAT_POTION;
        potion.Attach(myCard);
        myCard.Title = Strings.CARD_FIRE_POTION;
        myCard.Sprite = Sprites.CARD_POTION;
        myCard.SplashColor = Colors.ABILITY_FIRE;
        myCard.IsDestroyedOnUse = true;
        myCard.CanBeUpgraded = false;
        myCard.DamageType = DamageType.Fire;
        return myCard;
    }

    /// <summary>
    /// InvisibilityPotion uses the meditate sound, the shadow splash color and no damage type.
    /// </summary>
    public static AbilityData InvisibilityPotion()
    {
        var myCard = new AbilityData();
        var potion = new InvisibilityPotion();
        myCard.PlaySound1 = Sounds.COMBAT_MEDITATE;
        myCard.PlaySound2 = Sounds.COMBAT_POTION;
        potion.Attach(myCard);
        myCard.Title = Strings.CARD_POTION_INVISIBILITY;
        myCard.Sprite = Sprites.CARD_POTION;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.IsDestroyedOnUse = true;
        myCard.CanBeUpgraded = false;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Overload forwards to NexusEnergy, so AbilityWithName('overload') yields a Nexus Energy card
    /// whose Identifier is 'overload'.
    /// </summary>
    public static AbilityData Overload()
    {
        return NexusEnergy();
    }

    /// <summary>
    /// NexusEnergy is a 2-charge Cosmic spell with the ice splash color and the dark spell sound.
    /// The Overload name also resolves here.
    /// </summary>
    public static AbilityData NexusEnergy()
    {
        var myCard = new Spell();
        var overloadEffect = new NexusEnergy();
        myCard.CostType = CostType.Mana;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_DARK;
        overloadEffect.Attach(myCard);
        myCard.Title = Strings.CARD_NEXUS_ENERGY;
        myCard.Sprite = Sprites.CARD_NEXUS_ENERGY;
        myCard.SplashColor = Colors.ABILITY_ICE;
        myCard.Charges = new Stat(2);
        myCard.DamageType = DamageType.Cosmic;
        return myCard;
    }

    /// <summary>
    /// Hearty costs 0 and uses the defensive splash color, the defensive buff sound and no damage
    /// type.
    /// </summary>
    public static AbilityData Hearty()
    {
        var myCard = new AbilityData();
        var myEffect = new Hearty();
        myCard.PlaySound1 = Sounds.COMBAT_BUFF_DEFENSIVE;
        myEffect.Attach(myCard);
        myCard.Title = Strings.CARD_HEARTY;
        myCard.Sprite = Sprites.CARD_HEARTY;
        myCard.SplashColor = Colors.ABILITY_DEFENSIVE;
        myCard.Cost = 0;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// FocusedStrike uses the CARD_CHARGE art shared with the Charge card. It is a cost-3 Physical
    /// card with the shadow splash color.
    /// </summary>
    public static AbilityData FocusedStrike()
    {
        var  myCard = new AbilityData();
        var focusedStrikeEffect = new FocusedStrike();
        myCard.PlaySound1 = Sounds.COMBAT_ATTACK_BLADE;
        focusedStrikeEffect.Attach(myCard);
        myCard.Title = Strings.CARD_FOCUSED_STRIKE;
        myCard.Sprite = Sprites.CARD_CHARGE;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.Cost = 3;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }

    /// <summary>
    /// Trample is a cost-5 Physical card with the animal sound that Claw also uses. The locals are
    /// layOnYourBack for the card and mightHitYouHarder for the effect; Taunt reuses the same local
    /// names.
    /// </summary>
    public static AbilityData Trample()
    {
        var layOnYourBack = new AbilityData();
        var mightHitYouHarder = new Trample();
        layOnYourBack.PlaySound1 = Sounds.COMBAT_ANIMALISTIC;
        mightHitYouHarder.Attach(layOnYourBack);
        layOnYourBack.Title = Strings.CARD_TRAMPLE;
        layOnYourBack.Sprite = Sprites.CARD_TRAMPLE;
        layOnYourBack.SplashColor = Colors.ABILITY_OFFENSE;
        layOnYourBack.Cost = 5;
        layOnYourBack.DamageType = DamageType.Physical;
        return layOnYourBack;
    }

    /// <summary>
    /// Taunt costs 2, has no damage type and uses the defensive splash color; its sprite also
    /// appears on Boast.
    /// </summary>
    public static AbilityData Taunt()
    {
        var layOnYourBack = new AbilityData();
        var mightHitYouHarder = new TauntEffect();
        layOnYourBack.PlaySound1 = Sounds.COMBAT_BUFF_NEUTRAL;
        mightHitYouHarder.Attach(layOnYourBack);
        layOnYourBack.Title = Strings.CARD_TAUNT;
        layOnYourBack.Sprite = Sprites.CARD_TAUNT;
        layOnYourBack.SplashColor = Colors.ABILITY_DEFENSIVE;
        layOnYourBack.Cost = 2;
        layOnYourBack.DamageType = DamageType.None;
        return layOnYourBack;
    }

    /// <summary>
    /// Hemorrhage costs 4, is Physical, and uses the poison splash color and the debuff sound; its
    /// sprite is reused by the SapMana spell.
    /// </summary>
    public static AbilityData Hemorrhage()
    {
        var myCard = new AbilityData();
        var myEffect = new HemorrhageEffect();
        myCard.PlaySound1 = Sounds.COMBAT_DEBUFF_NO_DAMAGE;
        myEffect.Attach(myCard);
        myCard.Title = Strings.CARD_HEMORRHAGE;
        myCard.Sprite = Sprites.CARD_HEMORRHAGE;
        myCard.SplashColor = Colors.ABILITY_POISON;
        myCard.Cost = 4;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }

    /// <summary>
    /// Regenerate costs 2 and sets AiRestoresHealth. It is the only non-Spell card here with that
    /// flag; the others are Heal, GreaterHeal, Rejuvenate and HolyStrength.
    /// </summary>
    public static AbilityData Regenerate()
    {
        var myCard = new AbilityData();
        var myEffect = new RegenerateEffect();
        myCard.PlaySound1 = Sounds.COMBAT_HEAL;
        myEffect.Attach(myCard);
        myCard.Title = Strings.CARD_REGENERATE;
        myCard.Sprite = Sprites.CARD_REGENERATE;
        myCard.SplashColor = Colors.ABILITY_HOLY;
        myCard.Cost = 2;
        myCard.AiRestoresHealth = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// EntanglingRoots costs 2, plays the debuff sound, uses the shadow splash color and has no
    /// damage type.
    /// </summary>
    public static AbilityData EntanglingRoots()
    {
        var myCard = new AbilityData();
        var poison = new EntanglingRootsEffect();
        myCard.PlaySound1 = Sounds.COMBAT_DEBUFF_NO_DAMAGE;
        poison.Attach(myCard);
        myCard.Title = Strings.CARD_ENTANGLING_ROOTS;
        myCard.Sprite = Sprites.CARD_ENTANGLING_ROOTS;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.Cost = 2;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Overgrowth costs 4, plays the offensive buff sound, uses the utility splash color and has no
    /// damage type.
    /// </summary>
    public static AbilityData Overgrowth()
    {
        var myCard = new AbilityData();
        var poison = new OvergrowthEffect();
        myCard.PlaySound1 = Sounds.COMBAT_BUFF_OFFENSIVE;
        poison.Attach(myCard);
        myCard.Title = Strings.CARD_OVERGROWTH;
        myCard.Sprite = Sprites.CARD_OVERGROWTH;
        myCard.SplashColor = Colors.ABILITY_UTILITY;
        myCard.Cost = 4;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// SpiderBite is a cost-2 Physical card with the poison splash color and the debuff sound.
    /// </summary>
    public static AbilityData SpiderBite()
    {
        var myCard = new AbilityData();
        var poison = new SpiderBiteEffect();
        myCard.PlaySound1 = Sounds.COMBAT_DEBUFF_NO_DAMAGE;
        poison.Attach(myCard);
        myCard.Title = Strings.CARD_SPIDERBITE;
        myCard.Sprite = Sprites.CARD_SPIDERBITE;
        myCard.SplashColor = Colors.ABILITY_POISON;
        myCard.Cost = 2;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }

    /// <summary>
    /// MagicDance costs 2 and plays the meditate sound. It is the only builder here that uses
    /// ABILITY_RESTORATIVE as its splash color.
    /// </summary>
    public static AbilityData MagicDance()
    {
        var myCard = new AbilityData();
        var poison = new MagicDanceEffect();
        myCard.PlaySound1 = Sounds.COMBAT_MEDITATE;
        poison.Attach(myCard);
        myCard.Title = Strings.CARD_MAGIC_DANCE;
        myCard.Sprite = Sprites.CARD_MAGICDANCE;
        myCard.SplashColor = Colors.ABILITY_RESTORATIVE;
        myCard.Cost = 2;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// CacklingLaugh assigns literal strings to Title and Description rather than Strings
    /// constants, and sets no sound. It borrows the Stab sprite and sets both Cost and
    /// TimeUsedWhenDrawn to 0.
    /// </summary>
    public static AbilityData CacklingLaugh()
    {
        var myCard = new AbilityData();
        var poison = new CacklingLaughEffect();
        poison.Attach(myCard);
        myCard.Title = "xx";
        myCard.Sprite = Sprites.CARD_STAB;
        myCard.SplashColor = Colors.ABILITY_OFFENSE;
        myCard.Description = "yy";
        myCard.Cost = 0;
        myCard.TimeUsedWhenDrawn = 0;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Slam is a cost-2 Physical card with the blunt sound; its CARD_SLAM art also appears on
    /// VeteranStrike.
    /// </summary>
    public static AbilityData Slam()
    {
        var myCard = new AbilityData();
        var myEffect = new SlamEffect();
        myCard.PlaySound1 = Sounds.COMBAT_BLUNT;
        myEffect.Attach(myCard);
        myCard.Title = Strings.CARD_SLAM;
        myCard.Sprite = Sprites.CARD_SLAM;
        myCard.SplashColor = Colors.ABILITY_OFFENSE;
        myCard.Cost = 2;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }

    /// <summary>
    /// BattleStance costs 3, is Physical, and plays two sounds: the defensive buff cue first, then
    /// the blade cue.
    /// </summary>
    public static AbilityData BattleStance()
    {
        var myCard = new AbilityData();
        var myEffect = new BattleStanceEffect();
        myCard.PlaySound1 = Sounds.COMBAT_BUFF_DEFENSIVE;
        myCard.PlaySound2 = Sounds.COMBAT_ATTACK_BLADE;
        myEffect.Attach(myCard);
        myCard.Title = Strings.CARD_BATTLE_STANCE;
        myCard.Sprite = Sprites.CARD_BATTLE_STANCE;
        myCard.SplashColor = Colors.ABILITY_UTILITY;
        myCard.Cost = 3;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }

    /// <summary>
    /// BramblesFortitude costs 3, has no damage type, and plays two sounds: the neutral buff cue,
    /// then the heal cue.
    /// </summary>
    public static AbilityData BramblesFortitude()
    {
        var myCard = new AbilityData();
        var myEffect = new BramblesFortitudeEffect();
        myCard.PlaySound1 = Sounds.COMBAT_BUFF_NEUTRAL;
        myCard.PlaySound2 = Sounds.COMBAT_HEAL;
        myEffect.Attach(myCard);
        myCard.Title = Strings.CARD_BRAMBLESFORTITUDE;
        myCard.Sprite = Sprites.CARD_BRAMBLES_FORTITUTDE;
        myCard.SplashColor = Colors.ABILITY_DEFENSIVE;
        myCard.Cost = 3;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Observe costs 3, uses the utility splash color and the offensive buff sound, and has no
    /// damage type.
    /// </summary>
    public static AbilityData Observe()
    {
        var myCard = new AbilityData();
        var poison = new ObserveEffect();
        myCard.PlaySound1 = Sounds.COMBAT_BUFF_OFFENSIVE;
        poison.Attach(myCard);
        myCard.Title = Strings.CARD_OBSERVE;
        myCard.Sprite = Sprites.CARD_OBSERVE;
        myCard.SplashColor = Colors.ABILITY_UTILITY;
        myCard.Cost = 3;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Berserk costs 2 and sets AiRecommendedStamina to 4; it is the only builder here that sets
    /// that hint. SplashColor is assigned before the sound and Attach in this method.
    /// </summary>
    public static AbilityData Berserk()
    {
        var myCard = new AbilityData();
        var poison = new BeserkEffect();
        myCard.SplashColor = Colors.ABILITY_UTILITY;
        myCard.PlaySound1 = Sounds.COMBAT_BUFF_OFFENSIVE;
        poison.Attach(myCard);
        myCard.Title = Strings.CARD_BESERK;
        myCard.Sprite = Sprites.CARD_BESERK;
        myCard.Cost = 2;
        myCard.AiRecommendedStamina = 4;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// MightySwing is a cost-3 Physical card with the blunt sound; its art is shared with Jab.
    /// </summary>
    public static AbilityData MightySwing()
    {
        var myCard = new AbilityData();
        var myEffect = new MightySwing();
        myCard.SplashColor = Colors.ABILITY_OFFENSE;
        myCard.PlaySound1 = Sounds.COMBAT_BLUNT;
        myEffect.Attach(myCard);
        myCard.Title = Strings.CARD_MIGHTY_SWING;
        myCard.Sprite = Sprites.CARD_MIGHTY_SWING;
        myCard.Cost = 3;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }

    /// <summary>
    /// Relentless takes its title from CARD_RELENTLESS but attaches a RuptureEffect and shows
    /// CARD_RUPTURE art. The lookup name is 'relentless'; 'rupture' capitalizes to 'Rupture',
    /// matches no method and returns null.
    /// </summary>
    public static AbilityData Relentless()
    {
        var m_card = new AbilityData();
        var ruptureEffect = new RuptureEffect();
        m_card.PlaySound1 = Sounds.COMBAT_DEBUFF_WITH_DAMAGE;
        ruptureEffect.Attach(m_card);
        m_card.Title = Strings.CARD_RELENTLESS;
        m_card.Sprite = Sprites.CARD_RUPTURE;
        m_card.SplashColor = Colors.ABILITY_OFFENSE;
        m_card.Cost = 3;
        m_card.DamageType = DamageType.Physical;
        return m_card;
    }

    /// <summary>
    /// Bite is a cost-2 Physical card with the debuff sound and the offense splash color.
    /// </summary>
    public static AbilityData Bite()
    {
        var m_card = new AbilityData();
        var biteEffect = new BiteEffect();

        m_card.PlaySound1 = Sounds.COMBAT_DEBUFF_NO_DAMAGE;
        biteEffect.Attach(m_card);
        m_card.Title = Strings.CARD_BITE;
        m_card.Sprite = Sprites.CARD_BITE;
        m_card.SplashColor = Colors.ABILITY_OFFENSE;
        m_card.Cost = 2;
        m_card.DamageType = DamageType.Physical;
        return m_card;
    }

    /// <summary>
    /// Quickness costs 0, plays the neutral buff sound, uses the utility splash color and has no
    /// damage type.
    /// </summary>
    public static AbilityData Quickness()
    {
        var m_card = new AbilityData();
        var quicknessEffect = new QuicknessEffect();
        m_card.PlaySound1 = Sounds.COMBAT_BUFF_NEUTRAL;
        quicknessEffect.Attach(m_card);
        m_card.Title = Strings.CARD_QUICKNESS;
        m_card.Sprite = Sprites.CARD_QUICKNESS;
        m_card.SplashColor = Colors.ABILITY_UTILITY;
        m_card.Cost = 0;
        m_card.DamageType = DamageType.None;
        return m_card;
    }

    /// <summary>
    /// Pounce costs 0, sets TimeUsedWhenDrawn to 0 and is banished on use. The zero
    /// TimeUsedWhenDrawn also appears on CacklingLaugh and ForceOfWill.
    /// </summary>
    public static AbilityData Pounce()
    {
        var m_card = new AbilityData();
        var kickEffect = new PounceEffect();
        m_card.PlaySound1 = Sounds.COMBAT_BUFF_NEUTRAL;
        kickEffect.Attach(m_card);
        m_card.Title = Strings.CARD_POUNCE;
        m_card.Sprite = Sprites.CARD_POUNCE;
        m_card.SplashColor = Colors.ABILITY_UTILITY;
        m_card.Cost = 0;
        m_card.TimeUsedWhenDrawn = 0;
        m_card.IsBanishedOnUse = true;
        m_card.DamageType = DamageType.None;
        return m_card;
    }

    /// <summary>
    /// BullHorns uses the standard equipment configuration with no damage type.
    /// </summary>
    public static AbilityData BullHorns()
    {
        var myCard = new AbilityData();
        var recallEffect = new BullHorns();
        myCard.PlaySound1 = Sounds.COMBAT_EQUIP_ITEM;
        recallEffect.Attach(myCard);
        myCard.Title = Strings.CARD_BULL_HORNS;
        myCard.Sprite = Sprites.CARD_BULLHORNS;
        myCard.SplashColor = Colors.ABILITY_EQUIPMENT;
        myCard.Cost = 0;
        myCard.IsBanishedOnUse = true;
        myCard.IsEquipment = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Sword is the only equipment card here with its own Description string,
    /// CARD_SWORD_DESCRIPTION; otherwise it uses the standard equipment setup.
    /// </summary>
    public static AbilityData Sword()
    {
        var myCard = new AbilityData();
        var myEffect = new SwordEffect();
        myCard.PlaySound1 = Sounds.COMBAT_EQUIP_ITEM;
        myEffect.Attach(myCard);
        myCard.Title = Strings.CARD_SWORD;
        myCard.Sprite = Sprites.CARD_SWORD;
        myCard.SplashColor = Colors.ABILITY_EQUIPMENT;
        myCard.Description = Strings.CARD_SWORD_DESCRIPTION;
        myCard.Cost = 0;
        myCard.IsBanishedOnUse = true;
        myCard.IsEquipment = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// CosmicHorrors uses the standard equipment configuration with the CARD_COSMIC_HORROR sprite.
    /// </summary>
    public static AbilityData CosmicHorrors()
    {
        var myCard = new AbilityData();
        var cosmicHorrors = new CosmicHorrors();
        myCard.PlaySound1 = Sounds.COMBAT_EQUIP_ITEM;
        cosmicHorrors.Attach(myCard);
        myCard.Title = Strings.CARD_COSMIC_HORRORS;
        myCard.Sprite = Sprites.CARD_COSMIC_HORROR;
        myCard.SplashColor = Colors.ABILITY_EQUIPMENT;
        myCard.Cost = 0;
        myCard.IsBanishedOnUse = true;
        myCard.IsEquipment = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// SoulChalice uses the standard equipment configuration with no damage type.
    /// </summary>
    public static AbilityData SoulChalice()
    {
        var myCard = new AbilityData();
        var soulChalice = new SoulChalice();
        myCard.PlaySound1 = Sounds.COMBAT_EQUIP_ITEM;
        soulChalice.Attach(myCard);
        myCard.Title = Strings.CARD_SOUL_CHALICE;
        myCard.Sprite = Sprites.CARD_SOUL_CHALICE;
        myCard.SplashColor = Colors.ABILITY_EQUIPMENT;
        myCard.Cost = 0;
        myCard.IsBanishedOnUse = true;
        myCard.IsEquipment = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// KrumitsSignetRing is standard equipment plus CanBeUpgraded false and
    /// ShouldExcludeFromRandomizer, the same two settings the Krumit card carries.
    /// </summary>
    public static AbilityData KrumitsSignetRing()
    {
        var myCard = new AbilityData();
        var krumitsSignetRing = new KrumitsSignetRing();

        myCard.PlaySound1 = Sounds.COMBAT_EQUIP_ITEM;
        krumitsSignetRing.Attach(myCard);
        myCard.Title = Strings.CARD_KRUMITS_SIGNET_RING;
        myCard.Sprite = Sprites.CARD_KRUMITS_SIGNET_RING;
        myCard.SplashColor = Colors.ABILITY_EQUIPMENT;
        myCard.Cost = 0;
        myCard.IsBanishedOnUse = true;
        myCard.IsEquipment = true;
        myCard.CanBeUpgraded = false;
        myCard.DamageType = DamageType.None;
        myCard.ShouldExcludeFromRandomizer = true;
        return myCard;
    }

    /// <summary>
    /// Trident uses the standard equipment configuration with no damage type.
    /// </summary>
    public static AbilityData Trident()
    {
        var myCard = new AbilityData();
        var recallEffect = new Trident();
        myCard.PlaySound1 = Sounds.COMBAT_EQUIP_ITEM;
        recallEffect.Attach(myCard);
        myCard.Title = Strings.CARD_TRIDENT;
        myCard.Sprite = Sprites.CARD_TRIDENT;
        myCard.SplashColor = Colors.ABILITY_EQUIPMENT;
        myCard.Cost = 0;
        myCard.IsBanishedOnUse = true;
        myCard.IsEquipment = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Shades uses the standard equipment configuration with no damage type.
    /// </summary>
    public static AbilityData Shades()
    {
        var myCard = new AbilityData();
        var crushingBlowEffect = new Shades();
        myCard.PlaySound1 = Sounds.COMBAT_EQUIP_ITEM;
        crushingBlowEffect.Attach(myCard);
        myCard.Title = Strings.CARD_SHADES;
        myCard.Sprite = Sprites.CARD_SHADES;
        myCard.SplashColor = Colors.ABILITY_EQUIPMENT;
        myCard.Cost = 0;
        myCard.IsBanishedOnUse = true;
        myCard.IsEquipment = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// MiningPick uses the standard equipment configuration with the CARD_MININGPICK sprite.
    /// </summary>
    public static AbilityData MiningPick()
    {
        var myCard = new AbilityData();
        var myEffect = new MiningPick();
        myCard.PlaySound1 = Sounds.COMBAT_EQUIP_ITEM;
        myEffect.Attach(myCard);
        myCard.Title = Strings.CARD_MINING_PICK;
        myCard.Sprite = Sprites.CARD_MININGPICK;
        myCard.SplashColor = Colors.ABILITY_EQUIPMENT;
        myCard.Cost = 0;
        myCard.IsBanishedOnUse = true;
        myCard.IsEquipment = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// RustyHelm uses the standard equipment configuration; its sprite constant is CARD_HELM rather
    /// than a name built from the title.
    /// </summary>
    public static AbilityData RustyHelm()
    {
        var myCard = new AbilityData();
        var helm = new RustyHelm();
        myCard.PlaySound1 = Sounds.COMBAT_EQUIP_ITEM;
        helm.Attach(myCard);
        myCard.Title = Strings.CARD_RUSTY_HELM;
        myCard.Sprite = Sprites.CARD_HELM;
        myCard.SplashColor = Colors.ABILITY_EQUIPMENT;
        myCard.Cost = 0;
        myCard.IsBanishedOnUse = true;
        myCard.IsEquipment = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Mace uses the standard equipment configuration with no damage type.
    /// </summary>
    public static AbilityData Mace()
    {
        var myCard = new AbilityData();
        var myEffect = new Mace();
        myCard.PlaySound1 = Sounds.COMBAT_EQUIP_ITEM;
        myEffect.Attach(myCard);
        myCard.Title = Strings.CARD_MACE;
        myCard.Sprite = Sprites.CARD_MACE;
        myCard.SplashColor = Colors.ABILITY_EQUIPMENT;
        myCard.Cost = 0;
        myCard.IsBanishedOnUse = true;
        myCard.IsEquipment = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Dagger attaches a DaggerEffect and uses the standard equipment configuration.
    /// </summary>
    public static AbilityData Dagger()
    {
        var myCard = new AbilityData();
        var cheapDagger = new DaggerEffect();
        myCard.PlaySound1 = Sounds.COMBAT_EQUIP_ITEM;
        cheapDagger.Attach(myCard);
        myCard.Title = Strings.CARD_DAGGER;
        myCard.Sprite = Sprites.CARD_DAGGER;
        myCard.SplashColor = Colors.ABILITY_EQUIPMENT;
        myCard.Cost = 0;
        myCard.IsBanishedOnUse = true;
        myCard.IsEquipment = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// PlateArmor attaches PlateArmorEffect and shows the CARD_ARMOR sprite, with the standard
    /// equipment flags.
    /// </summary>
    public static AbilityData PlateArmor()
    {
        var myCard = new AbilityData();
        var plateMail = new PlateArmorEffect();
        myCard.PlaySound1 = Sounds.COMBAT_EQUIP_ITEM;
        plateMail.Attach(myCard);
        myCard.Title = Strings.CARD_PLATE_ARMOR;
        myCard.Sprite = Sprites.CARD_ARMOR;
        myCard.SplashColor = Colors.ABILITY_EQUIPMENT;
        myCard.Cost = 0;
        myCard.IsBanishedOnUse = true;
        myCard.IsEquipment = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Staff attaches StaffEffect and uses the standard equipment configuration.
    /// </summary>
    public static AbilityData Staff()
    {
        var myCard = new AbilityData();
        var staffEffect = new StaffEffect();
        myCard.PlaySound1 = Sounds.COMBAT_EQUIP_ITEM;
        staffEffect.Attach(myCard);
        myCard.Title = Strings.CARD_STAFF;
        myCard.Sprite = Sprites.CARD_STAFF;
        myCard.SplashColor = Colors.ABILITY_EQUIPMENT;
        myCard.Cost = 0;
        myCard.IsBanishedOnUse = true;
        myCard.IsEquipment = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Block is a cost-2 defensive card with a Description string from CARD_BLOCK_DESCRIPTION and
    /// no damage type.
    /// </summary>
    public static AbilityData Block()
    {
        var myCard = new AbilityData();
        var blockEffect = new BlockEffect();
        // BaseBlockAmount is set to 3 before Attach runs. It is the only effect setting in this
        // file applied ahead of attachment.
        blockEffect.BaseBlockAmount = 3;
        myCard.PlaySound1 = Sounds.COMBAT_BUFF_DEFENSIVE;
        blockEffect.Attach(myCard);
        myCard.Title = Strings.CARD_BLOCK;
        myCard.Sprite = Sprites.CARD_BLOCK;
        myCard.SplashColor = Colors.ABILITY_DEFENSIVE;
        myCard.Description = Strings.CARD_BLOCK_DESCRIPTION;
        myCard.SplashColor = Colors.ABILITY_DEFENSIVE;
        myCard.Cost = 2;
        myCard.DamageType = DamageType.None;

        return myCard;
    }

    /// <summary>
    /// Dodge costs 1, has no damage type, and carries its own Description string,
    /// CARD_DODGE_DESCRIPTION.
    /// </summary>
    public static AbilityData Dodge()
    {
        var myCard = new AbilityData();
        var blockEffect = new DodgeEffect();
        myCard.PlaySound1 = Sounds.COMBAT_BUFF_NEUTRAL;
        blockEffect.Attach(myCard);
        myCard.Title = Strings.CARD_DODGE;
        myCard.Sprite = Sprites.CARD_DODGE;
        myCard.SplashColor = Colors.ABILITY_DEFENSIVE;
        myCard.Description = Strings.CARD_DODGE_DESCRIPTION;
        myCard.Cost = 1;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Attack forwards to Slash, so AbilityWithName('attack') capitalizes to 'Attack', calls this
    /// method, and returns a Slash card whose Identifier is 'attack'.
    /// </summary>
    public static AbilityData Attack()
    {
        return Slash();
    }

    /// <summary>
    /// Slash is a cost-3 Physical card with the blade sound. Effect is assigned directly before
    /// Attach; Attack also resolves here.
    /// </summary>
    public static AbilityData Slash()
    {
        var  myCard = new AbilityData();
        var slashEffect = new SlashEffect();
        myCard.Sprite = Sprites.CARD_SLASH;
        myCard.SplashColor = Colors.ABILITY_OFFENSE;
        myCard.Effect = slashEffect;
        myCard.PlaySound1 = Sounds.COMBAT_ATTACK_BLADE;
        slashEffect.Attach(myCard);
        myCard.Title = Strings.CARD_SLASH;
        myCard.Cost = 3;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }

    /// <summary>
    /// Doom is an AbilityData, not a Spell, with cost 3 and Dark damage. Its splash color
    /// COLOR_SICK_GREEN comes from the general color entries rather than an ABILITY_ one, and its
    /// meteorfall sound is shared with Meteorfall.
    /// </summary>
    public static AbilityData Doom()
    {
        var  myCard = new AbilityData();
        var doomEffect = new Doom();
        myCard.Sprite = Sprites.CARD_NUCLEAR;
        myCard.SplashColor = Colors.COLOR_SICK_GREEN;
        myCard.Effect = doomEffect;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_METEORFALL;
        doomEffect.Attach(myCard);
        myCard.Title = Strings.CARD_DOOM;
        myCard.Cost = 3;
        myCard.DamageType = DamageType.Dark;
        return myCard;
    }

    /// <summary>
    /// Ritual is a Spell given both Cost 4 and a single charge. Its splash color comes from
    /// COLOR_SPLASH_SHADOW.
    /// </summary>
    public static AbilityData Ritual()
    {
        var  myCard = new Spell();
        var stunEffect = new Ritual();
        myCard.Sprite = Sprites.CARD_RITUAL;
        myCard.SplashColor = Colors.COLOR_SPLASH_SHADOW;
        myCard.Effect = stunEffect;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_DARK;
        stunEffect.Attach(myCard);
        myCard.Title = Strings.CARD_RITUAL;
        myCard.Cost = 4;
        myCard.Charges = new Stat(1);
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// PiercingStrike is a cost-3 Physical card with the blade sound and the offense splash color.
    /// </summary>
    public static AbilityData PiercingStrike()
    {
        var mightySlash = new AbilityData();
        var piercingStrikeEffect = new PiercingStrike();
        mightySlash.Sprite = Sprites.CARD_PIERCING_STRIKE;
        mightySlash.SplashColor = Colors.ABILITY_OFFENSE;
        mightySlash.Effect = piercingStrikeEffect;
        mightySlash.PlaySound1 = Sounds.COMBAT_ATTACK_BLADE;
        piercingStrikeEffect.Attach(mightySlash);
        mightySlash.Title = Strings.CARD_PIERCING_STRIKE;
        mightySlash.Cost = 3;
        mightySlash.DamageType = DamageType.Physical;
        return mightySlash;
    }

    /// <summary>
    /// Meditate costs 2 Stamina, sets AiRechargesSpells, uses the mana splash color and assigns no
    /// sound.
    /// </summary>
    public static AbilityData Meditate()
    {
        var m_meditate = new AbilityData();
        var meditateEffect = new MeditateEffect();
        m_meditate.Sprite = Sprites.CARD_MEDITATE;
        m_meditate.Effect = meditateEffect;
        meditateEffect.Attach(m_meditate);
        m_meditate.Title = Strings.CARD_MEDITATE;
        m_meditate.SplashColor = Colors.ABILITY_MANA;
        m_meditate.Cost = 2;
        m_meditate.CostType = CostType.Stamina;
        m_meditate.AiRechargesSpells = true;
        m_meditate.DamageType = DamageType.None;
        return m_meditate;
    }

    /// <summary>
    /// DevilsBargain takes its Cost from the attached effect's BaseCost instead of a literal, so
    /// its price is defined by the DevilsBargain effect type. It pays in Stamina, sets
    /// AiRechargesSpells and assigns no sound.
    /// </summary>
    public static AbilityData DevilsBargain()
    {
        var thunderStrikeAbility = new AbilityData();
        var devilsBargainEffect = new DevilsBargain();

        thunderStrikeAbility.Sprite = Sprites.CARD_DEVILS_BARGAIN;
        thunderStrikeAbility.Effect = devilsBargainEffect;

        devilsBargainEffect.Attach(thunderStrikeAbility);
        
        thunderStrikeAbility.Title = Strings.CARD_DEVILS_BARGAIN;
        thunderStrikeAbility.SplashColor = Colors.ABILITY_MANA;
        thunderStrikeAbility.CostType = CostType.Stamina;
        // BaseCost is read once here, after Attach has run.
        thunderStrikeAbility.Cost = devilsBargainEffect.BaseCost;
        thunderStrikeAbility.AiRechargesSpells = true;
        thunderStrikeAbility.DamageType = DamageType.None;
        return thunderStrikeAbility;
    }

    /// <summary>
    /// MindsEye is a plain AbilityData costing 0 with CostType Mana, and it sets AiRechargesSpells.
    /// Its local variable is named thunderStrikeAbility, the same name DevilsBargain uses.
    /// </summary>
    public static AbilityData MindsEye()
    {
        var thunderStrikeAbility = new AbilityData();
        var mindsEyeEffect = new MindsEye();
        thunderStrikeAbility.Sprite = Sprites.CARD_MINDSEYE;
        thunderStrikeAbility.Effect = mindsEyeEffect;
        thunderStrikeAbility.PlaySound1 = Sounds.COMBAT_MEDITATE;
        mindsEyeEffect.Attach(thunderStrikeAbility);
        thunderStrikeAbility.Title = Strings.CARD_MINDS_EYE;
        thunderStrikeAbility.SplashColor = Colors.ABILITY_MANA;
        thunderStrikeAbility.Cost = 0;
        thunderStrikeAbility.CostType = CostType.Mana;
        thunderStrikeAbility.AiRechargesSpells = true;
        thunderStrikeAbility.DamageType = DamageType.None;
        return thunderStrikeAbility;
    }
    
    /// <summary>
    /// Fireball is a 2-charge Fire spell with the fire sound and the fire splash color.
    /// </summary>
    public static AbilityData Fireball()
    {
        var  myCard = new Spell();
        var fireballEffect = new FireballEffect();
        myCard.Sprite = Sprites.CARD_FIREBALL;
        myCard.CostType = CostType.Mana;
        myCard.Effect = fireballEffect;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_FIRE;
        fireballEffect.Attach(myCard);
        myCard.Title = Strings.CARD_FIREBALL;
        myCard.SplashColor = Colors.ABILITY_FIRE;
        myCard.Charges = new Stat(2);
        myCard.DamageType = DamageType.Fire;
        return myCard;
    }

    /// <summary>
    /// HanasProtection is a 3-charge holy-sounding spell with the heal and defensive buff sounds.
    /// Its CARD_BLESSING sprite is shared with the Blessing card.
    /// </summary>
    public static AbilityData HanasProtection()
    {
        var  myCard = new Spell();
        var hanasProtectionEffect = new HanasProtection();
        myCard.Sprite = Sprites.CARD_BLESSING;
        myCard.CostType = CostType.Mana;
        myCard.Effect = hanasProtectionEffect;
        myCard.PlaySound1 = Sounds.COMBAT_HEAL;
        myCard.PlaySound2 = Sounds.COMBAT_BUFF_DEFENSIVE;
        hanasProtectionEffect.Attach(myCard);
        myCard.Title = Strings.CARD_HANAS_PROTECTION;
        myCard.SplashColor = Colors.ABILITY_UTILITY;
        myCard.Charges = new Stat(3);
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// ArcaneShock is a 2-charge Cosmic spell with the electricity sound; its sprite is shared with
    /// ArcaneBarrage.
    /// </summary>
    public static AbilityData ArcaneShock()
    {
        var myCard = new Spell();
        var arcaneBarrageEffect = new ArcaneShock();
        myCard.Sprite = Sprites.CARD_ARCANEBARRAGE;
        myCard.CostType = CostType.Mana;
        myCard.Effect = arcaneBarrageEffect;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_ELECTRICITY;
        arcaneBarrageEffect.Attach(myCard);
        myCard.Title = Strings.CARD_ARCANE_SHOCK;
        myCard.SplashColor = Colors.ABILITY_ICE;
        myCard.Charges = new Stat(2);
        myCard.DamageType = DamageType.Cosmic;
        return myCard;
    }

    /// <summary>
    /// SapMana is a 3-charge Dark spell with the mana splash color, shown with the Hemorrhage
    /// sprite.
    /// </summary>
    public static AbilityData SapMana()
    {
        var  myCard = new Spell();
        var healingLightEffect = new SapMana();
        myCard.Sprite = Sprites.CARD_HEMORRHAGE;
        myCard.CostType = CostType.Mana;
        myCard.Effect = healingLightEffect;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_DARK;
        healingLightEffect.Attach(myCard);
        myCard.Title = Strings.CARD_SAP_MANA;
        myCard.SplashColor = Colors.ABILITY_MANA;
        myCard.Charges = new Stat(3);
        myCard.DamageType = DamageType.Dark;
        return myCard;
    }

    /// <summary>
    /// ShadowPact is a single-charge Dark spell using the CARD_HEX art shared with Hex. Its second
    /// sound is the self-damage cue.
    /// </summary>
    public static AbilityData ShadowPact()
    {
        var  myCard = new Spell();
        var darkPactEffect = new ShadowPact();
        myCard.Sprite = Sprites.CARD_HEX;
        myCard.CostType = CostType.Mana;
        myCard.Effect = darkPactEffect;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_DARK;
        myCard.PlaySound2 = Sounds.COMBAT_SELF_DAMAGE;
        darkPactEffect.Attach(myCard);
        myCard.Title = Strings.CARD_SHADOW_PACT;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.Charges = new Stat(1);
        myCard.DamageType = DamageType.Dark;
        return myCard;
    }

    /// <summary>
    /// Meteorfall is a single-charge Dark spell; its first sound is the meteorfall cue that Doom
    /// also uses, and its second is the offensive buff cue.
    /// </summary>
    public static AbilityData Meteorfall()
    {
        var  myCard = new Spell();
        var doomEffect = new Meteorfall();
        myCard.Sprite = Sprites.CARD_METEORFALL;
        myCard.CostType = CostType.Mana;
        myCard.Effect = doomEffect;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_METEORFALL;
        myCard.PlaySound2 = Sounds.COMBAT_BUFF_OFFENSIVE;
        doomEffect.Attach(myCard);
        myCard.Title = Strings.CARD_METEORFALL;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.Charges = new Stat(1);
        myCard.DamageType = DamageType.Dark;
        return myCard;
    }

    /// <summary>
    /// DragonBreath is a single-charge Fire spell with the fire sound and the fire splash color.
    /// </summary>
    public static AbilityData DragonBreath()
    {
        var m_card = new Spell();
        var heatBlastEffect = new DragonBreathEffect();

        m_card.Sprite = Sprites.CARD_DRAGONBREATH;
        m_card.CostType = CostType.Mana;
        m_card.Effect = heatBlastEffect;
        m_card.PlaySound1 = Sounds.COMBAT_SPELL_FIRE;
        heatBlastEffect.Attach(m_card);
        m_card.Title = Strings.CARD_DRAGON_BREATH;
        m_card.SplashColor = Colors.ABILITY_FIRE;
        m_card.Charges = new Stat(1);
        m_card.DamageType = DamageType.Fire;
        return m_card;
    }

    /// <summary>
    /// LightningStorm is a 2-charge spell with the Wind damage type and the electricity splash
    /// color; Zap pairs the same two.
    /// </summary>
    public static AbilityData LightningStorm()
    {
        var m_card = new Spell();
        var lightningStormEffect = new LightningStormEffect();
        m_card.Sprite = Sprites.CARD_LIGHTNINGSTORM;
        m_card.CostType = CostType.Mana;
        m_card.Effect = lightningStormEffect;
        m_card.PlaySound1 = Sounds.COMBAT_SPELL_ELECTRICITY;
        lightningStormEffect.Attach(m_card);
        m_card.Title = Strings.CARD_LIGHTNING_STORM;
        m_card.SplashColor = Colors.ABILITY_ELECTRICITY;
        m_card.Charges = new Stat(2);
        m_card.DamageType = DamageType.Wind;
        return m_card;
    }

    /// <summary>
    /// FireShield is a 3-charge spell carrying the Fire damage type on a defensive splash color
    /// with the defensive buff sound.
    /// </summary>
    public static AbilityData FireShield()
    {
        var m_card = new Spell();
        var fireShieldEffect = new FireshieldEffect();
        m_card.Sprite = Sprites.CARD_FIRESHIELD;
        m_card.CostType = CostType.Mana;
        m_card.Effect = fireShieldEffect;
        m_card.PlaySound1 = Sounds.COMBAT_BUFF_DEFENSIVE;
        fireShieldEffect.Attach(m_card);
        m_card.Title = Strings.CARD_FIRE_SHIELD;
        m_card.SplashColor = Colors.ABILITY_DEFENSIVE;
        m_card.Charges = new Stat(3);
        m_card.DamageType = DamageType.Fire;
        return m_card;
    }

    /// <summary>
    /// The method is Reap, but the effect, sprite and title all come from FearTheReaper names, so
    /// 'reap' is the lookup name. It is a single-charge Dark spell whose two sounds are heal then
    /// blade.
    /// </summary>
    public static AbilityData Reap()
    {
        var  myCard = new Spell();
        var reapEffect = new FearTheReaperEffect();
        myCard.Sprite = Sprites.CARD_FEAR_THE_REAPER;
        myCard.CostType = CostType.Mana;
        myCard.Effect = reapEffect;
        myCard.PlaySound1 = Sounds.COMBAT_HEAL;
        myCard.PlaySound2 = Sounds.COMBAT_ATTACK_BLADE;
        reapEffect.Attach(myCard);
        myCard.Title = Strings.CARD_FEAR_THE_REAPER;
        myCard.SplashColor = Colors.ABILITY_FIRE;
        myCard.Charges = new Stat(1);
        myCard.DamageType = DamageType.Dark;
        return myCard;
    }

    /// <summary>
    /// IcyTouch is a single-charge Ice spell with the offensive buff sound and the ice splash
    /// color.
    /// </summary>
    public static AbilityData IcyTouch()
    {
        var  myCard = new Spell();
        var icyTouchEffect = new IcyTouchEffect();
        myCard.Sprite = Sprites.CARD_ICY_TOUCH;
        myCard.CostType = CostType.Mana;
        myCard.Effect = icyTouchEffect;
        myCard.PlaySound1 = Sounds.COMBAT_BUFF_OFFENSIVE;
        icyTouchEffect.Attach(myCard);
        myCard.Title = Strings.CARD_ICY_TOUCH;
        myCard.SplashColor = Colors.ABILITY_ICE;
        myCard.Charges = new Stat(1);
        myCard.DamageType = DamageType.Ice;
        return myCard;
    }

    /// <summary>
    /// Heal is a 3-charge holy spell that sets AiRestoresHealth and has no damage type.
    /// </summary>
    public static AbilityData Heal()
    {
        var m_card = new Spell();
        var m_healEffect = new HealEffect();
        m_card.Sprite = Sprites.CARD_HEAL;
        m_card.CostType = CostType.Mana;
        m_card.PlaySound1 = Sounds.COMBAT_HEAL;

        m_card.Effect = m_healEffect;
        m_healEffect.Attach(m_card);
        m_card.Title = Strings.CARD_HEAL;
        m_card.SplashColor = Colors.ABILITY_HOLY;
        m_card.CostType = CostType.Mana;
        
        m_card.Charges = new Stat(3);
        m_card.AiRestoresHealth = true;
        m_card.DamageType = DamageType.None;
        return m_card;
    }

    /// <summary>
    /// BlindingLight is a 3-charge spell with the Light damage type. Its sounds are the neutral
    /// buff cue followed by the fire spell cue.
    /// </summary>
    public static AbilityData BlindingLight()
    {
        var myCard = new Spell();
        var cureEffect = new BlindingLightEffect();
        myCard.Sprite = Sprites.CARD_BLINDINGLIGHT;
        myCard.CostType = CostType.Mana;
        myCard.Effect = cureEffect;
        myCard.PlaySound1 = Sounds.COMBAT_BUFF_NEUTRAL;
        myCard.PlaySound2 = Sounds.COMBAT_SPELL_FIRE;
        cureEffect.Attach(myCard);
        myCard.Title = Strings.CARD_BLINDING_LIGHT;
        myCard.SplashColor = Colors.ABILITY_HOLY;
        myCard.Charges = new Stat(3);
        myCard.DamageType = DamageType.Light;
        return myCard;
    }

    /// <summary>
    /// GreaterHeal is a single-charge holy spell with AiRestoresHealth. It plays the heal sound,
    /// then the neutral buff sound.
    /// </summary>
    public static AbilityData GreaterHeal()
    {
        var m_card = new Spell();
        var healEffect = new GreaterHeal();
        m_card.Sprite = Sprites.CARD_GREATERHEAL;
        m_card.Effect = healEffect;
        m_card.PlaySound1 = Sounds.COMBAT_HEAL;
        m_card.PlaySound2 = Sounds.COMBAT_BUFF_NEUTRAL;

        healEffect.Attach(m_card);
        m_card.Title = Strings.CARD_GREATER_HEAL;
        m_card.SplashColor = Colors.ABILITY_HOLY;
        m_card.CostType = CostType.Mana;
        m_card.Charges = new Stat(1);
        m_card.AiRestoresHealth = true;
        m_card.DamageType = DamageType.None;
        return m_card;
    }

    /// <summary>
    /// ManaShield is a 3-charge Mana spell with the defensive splash color and no damage type.
    /// </summary>
    public static AbilityData ManaShield()
    {
        var  myCard = new Spell();
        var manaShieldEffect = new ManaShieldEffect();
        myCard.Sprite = Sprites.CARD_MANASHIELD;
        myCard.Effect = manaShieldEffect;
        myCard.PlaySound1 = Sounds.COMBAT_BUFF_DEFENSIVE;
        manaShieldEffect.Attach(myCard);
        myCard.Title = Strings.CARD_MANASHIELD;
        myCard.SplashColor = Colors.ABILITY_DEFENSIVE;
        myCard.CostType = CostType.Mana;
        myCard.Charges = new Stat(3);
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// EnchantWeapon is a 3-charge holy spell with the neutral buff sound and no damage type.
    /// </summary>
    public static AbilityData EnchantWeapon()
    {
        var  myCard = new Spell();
        var enchantWeaponEffect = new EnchantWeaponEffect();
        myCard.Sprite = Sprites.CARD_ENCHANTWEAPON;
        myCard.CostType = CostType.Mana;
        myCard.Effect = enchantWeaponEffect;
        myCard.PlaySound1 = Sounds.COMBAT_BUFF_NEUTRAL;

        enchantWeaponEffect.Attach(myCard);
        myCard.Title = Strings.CARD_ENCHANT_WEAPON;
        myCard.SplashColor = Colors.ABILITY_HOLY;
        myCard.CostType = CostType.Mana;
        myCard.Charges = new Stat(3);
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Smite is a 2-charge spell with the Light damage type, the holy splash color and the fire
    /// spell sound.
    /// </summary>
    public static AbilityData Smite()
    {
        var  myCard = new Spell();
        var m_smiteEffect = new SmiteEffect();
        myCard.Sprite = Sprites.CARD_SMITE;
        myCard.CostType = CostType.Mana;
        myCard.Effect = m_smiteEffect;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_FIRE;
        m_smiteEffect.Attach(myCard);
        myCard.Title = Strings.CARD_SMITE;
        myCard.SplashColor = Colors.ABILITY_HOLY;
        myCard.CostType = CostType.Mana;
        myCard.Charges = new Stat(2);
        myCard.DamageType = DamageType.Light;
        return myCard;
    }

    /// <summary>
    /// ArcaneBarrage has Cost 6 as well as 2 charges. It deals Cosmic damage, uses the offense
    /// splash color and assigns no sound.
    /// </summary>
    public static AbilityData ArcaneBarrage()
    {
        var  myCard = new Spell();
        var arcaneBarrageEffect = new ArcaneBarrageEffect();
        myCard.Sprite = Sprites.CARD_ARCANEBARRAGE;
        myCard.CostType = CostType.Mana;
        myCard.Effect = arcaneBarrageEffect;
        arcaneBarrageEffect.Attach(myCard);
        myCard.Title = Strings.CARD_ARCANEBARRAGE;
        myCard.SplashColor = Colors.ABILITY_OFFENSE;
        myCard.Cost = 6;
        myCard.CostType = CostType.Mana;
        myCard.Charges = new Stat(2);
        myCard.DamageType = DamageType.Cosmic;
        return myCard;
    }

    /// <summary>
    /// Inferno is a single-charge Fire spell; it plays the fire cue and then the debuff cue.
    /// </summary>
    public static AbilityData Inferno()
    {
        var m_card = new Spell();
        var poison = new InfernoEffect();
        m_card.Sprite = Sprites.CARD_INFERNO;
        m_card.CostType = CostType.Mana;
        m_card.Effect = poison;
        m_card.PlaySound1 = Sounds.COMBAT_SPELL_FIRE;
        m_card.PlaySound2 = Sounds.COMBAT_DEBUFF_NO_DAMAGE;
        poison.Attach(m_card);
        m_card.Title = Strings.CARD_INFERNO;
        m_card.SplashColor = Colors.ABILITY_FIRE;
        m_card.DamageType = DamageType.Fire;
        m_card.Charges = new Stat(1);
        return m_card;
    }

    /// <summary>
    /// Zap has Cost 4 and 3 charges, with the Wind damage type and the electricity sound and splash
    /// color.
    /// </summary>
    public static AbilityData Zap()
    {
        var m_card = new Spell();
        var shockingGraspEffect = new ZapEffect();
        m_card.Sprite = Sprites.CARD_ZAP;
        m_card.CostType = CostType.Mana;
        m_card.Effect = shockingGraspEffect;
        m_card.PlaySound1 = Sounds.COMBAT_SPELL_ELECTRICITY;
        shockingGraspEffect.Attach(m_card);
        m_card.Title = Strings.CARD_ZAP;
        m_card.SplashColor = Colors.ABILITY_ELECTRICITY;
        m_card.Cost = 4;
        m_card.CostType = CostType.Mana;
        m_card.DamageType = DamageType.Wind;
        m_card.Charges = new Stat(3);
        return m_card;
    }

    /// <summary>
    /// IceBolt has Cost 2 and 2 charges, with the Ice damage type. Its sounds are the ice spell
    /// cue, then the debuff cue.
    /// </summary>
    public static AbilityData IceBolt()
    {
        var m_card = new Spell();
        var iceLanceEffect = new IceBoltEffect();
        m_card.PlaySound1 = Sounds.COMBAT_SPELL_ICE;
        m_card.PlaySound2 = Sounds.COMBAT_DEBUFF_NO_DAMAGE;
        m_card.Sprite = Sprites.CARD_ICE_BOLT;
        m_card.CostType = CostType.Mana;
        m_card.Effect = iceLanceEffect;
        iceLanceEffect.Attach(m_card);
        m_card.Title = Strings.CARD_ICE_BOLT;
        m_card.SplashColor = Colors.ABILITY_ICE;
        m_card.Cost = 2;
        m_card.CostType = CostType.Mana;
        m_card.DamageType = DamageType.Ice;
        m_card.Charges = new Stat(2);
        return m_card;
    }

    /// <summary>
    /// ForceOfWill is a plain AbilityData costing 0 with Mana cost type and TimeUsedWhenDrawn 0; it
    /// plays the meditate sound.
    /// </summary>
    public static AbilityData ForceOfWill()
    {
        var m_card = new AbilityData();
        var shieldOfFaithEffect = new ForceOfWillEffect();

        m_card.Sprite = Sprites.CARD_FORCE_OF_WILL;
        m_card.CostType = CostType.Mana;
        m_card.Effect = shieldOfFaithEffect;
        m_card.PlaySound1 = Sounds.COMBAT_MEDITATE;

        shieldOfFaithEffect.Attach(m_card);
        m_card.Title = Strings.CARD_FORCE_OF_WILL;
        m_card.SplashColor = Colors.ABILITY_UTILITY;
        m_card.Cost = 0;
        m_card.CostType = CostType.Mana;
        m_card.TimeUsedWhenDrawn = 0;
        m_card.DamageType = DamageType.None;
        return m_card;
    }

    /// <summary>
    /// QuickCast costs 3 Stamina. The method name has a capital C while the effect is
    /// QuickcastEffect, so 'quickCast' or 'Quick Cast' resolve here. 'quickcast' becomes
    /// 'Quickcast', matches nothing, fails the lower-case retry too, and returns null.
    /// </summary>
    public static AbilityData QuickCast()
    {
        var m_card = new AbilityData();
        var berserkEffect = new QuickcastEffect();

        m_card.Sprite = Sprites.CARD_QUICKCAST;
        m_card.CostType = CostType.Stamina;
        m_card.Effect = berserkEffect;
        m_card.PlaySound1 = Sounds.COMBAT_MEDITATE;

        berserkEffect.Attach(m_card);
        m_card.Title = Strings.CARD_QUICK_CAST;
        m_card.SplashColor = Colors.ABILITY_UTILITY;
        m_card.Cost = 3;
        m_card.CostType = CostType.Stamina;
        m_card.DamageType = DamageType.None;
        return m_card;
    }

    /// <summary>
    /// Shatter has Cost 2 and 3 charges, with the Ice damage type and the ice spell sound.
    /// </summary>
    public static AbilityData Shatter()
    {
        var m_card = new Spell();
        var iceLanceEffect = new ShatterEffect();
        m_card.Sprite = Sprites.CARD_SHATTER;
        m_card.Effect = iceLanceEffect;
        m_card.PlaySound1 = Sounds.COMBAT_SPELL_ICE;
        iceLanceEffect.Attach(m_card);
        m_card.Title = Strings.CARD_SHATTER;
        m_card.SplashColor = Colors.ABILITY_ICE;
        m_card.Cost = 2;
        m_card.CostType = CostType.Mana;
        m_card.Charges = new Stat(3);
        m_card.DamageType = DamageType.Ice;
        return m_card;
    }

    /// <summary>
    /// TailWhip takes its sprite from Sprites.TAILWHIP, the only sprite constant used here without
    /// the CARD_ prefix. It costs 3 Stamina and is Physical.
    /// </summary>
    public static AbilityData TailWhip()
    {
        var m_card = new AbilityData();
        var headbuttEffect = new TailWhipEffect();

        m_card.Sprite = Sprites.TAILWHIP;
        m_card.Effect = headbuttEffect;
        m_card.PlaySound1 = Sounds.COMBAT_DEBUFF_WITH_DAMAGE;

        headbuttEffect.Attach(m_card);
        m_card.Title = Strings.CARD_TAIL_WHIP;
        m_card.SplashColor = Colors.ABILITY_OFFENSE;
        m_card.Cost = 3;
        m_card.CostType = CostType.Stamina;
        m_card.DamageType = DamageType.Physical;
        return m_card;
    }

    /// <summary>
    /// TakeFlight costs 3 Stamina and plays the meditate sound, then the neutral buff sound; it has
    /// no damage type.
    /// </summary>
    public static AbilityData TakeFlight()
    {
        var m_card = new AbilityData();
        var staggerEffect = new TakeFlightEffect();

        m_card.Sprite = Sprites.CARD_TAKEFLIGHT;
        m_card.CostType = CostType.Stamina;
        m_card.Effect = staggerEffect;
        m_card.PlaySound1 = Sounds.COMBAT_MEDITATE;
        m_card.PlaySound2 = Sounds.COMBAT_BUFF_NEUTRAL;
        staggerEffect.Attach(m_card);
        m_card.Title = Strings.CARD_TAKE_FLIGHT;
        m_card.SplashColor = Colors.ABILITY_UTILITY;
        m_card.Cost = 3;
        m_card.CostType = CostType.Stamina;
        m_card.DamageType = DamageType.None;
        return m_card;
    }

    /// <summary>
    /// ToughHide costs 2 Stamina, plays the defensive buff sound and has no damage type.
    /// </summary>
    public static AbilityData ToughHide()
    {
        var m_card = new AbilityData();
        var scalesEffect = new ToughHideEffect();
        m_card.PlaySound1 = Sounds.COMBAT_BUFF_DEFENSIVE;
        m_card.Sprite = Sprites.CARD_TOUGHHIDE;
        m_card.CostType = CostType.Stamina;
        m_card.Effect = scalesEffect;
        scalesEffect.Attach(m_card);
        m_card.Title = Strings.CARD_TOUGH_HIDE;
        m_card.SplashColor = Colors.ABILITY_DEFENSIVE;
        m_card.Cost = 2;
        m_card.CostType = CostType.Stamina;
        m_card.DamageType = DamageType.None;
        return m_card;
    }

    /// <summary>
    /// WinterWinds is a single-charge Ice spell whose sounds are the ice cue, then the debuff cue.
    /// </summary>
    public static AbilityData WinterWinds()
    {
        var m_card = new Spell();
        var frostbiteEffect = new WinterWindsEffect();
        m_card.Sprite = Sprites.CARD_WINTER_WINDS;
        m_card.CostType = CostType.Mana;
        m_card.Effect = frostbiteEffect;
        m_card.PlaySound1 = Sounds.COMBAT_SPELL_ICE;
        m_card.PlaySound2 = Sounds.COMBAT_DEBUFF_NO_DAMAGE;
        frostbiteEffect.Attach(m_card);
        m_card.Title = Strings.CARD_WINTER_WINDS;
        m_card.SplashColor = Colors.ABILITY_ICE;
        m_card.CostType = CostType.Mana;
        m_card.Charges = new Stat(1);
        m_card.DamageType = DamageType.Ice;
        return m_card;
    }

    /// <summary>
    /// Shadowburn is a 3-charge Dark spell whose art is also used by Pickpocket. The method spells
    /// it with a lower-case b, so 'shadowBurn' becomes 'ShadowBurn', matches nothing, fails the
    /// lower-case retry and returns null.
    /// </summary>
    public static AbilityData Shadowburn()
    {
        var  myCard = new Spell();
        var myEffect = new ShadowBurnEffect();
        myCard.Sprite = Sprites.CARD_SHADOWBURN;
        myCard.CostType = CostType.Mana;
        myCard.Effect = myEffect;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_FIRE;
        myEffect.Attach(myCard);
        myCard.Title = Strings.CARD_SHADOWBURN;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.Charges = new Stat(3);
        myCard.DamageType = DamageType.Dark;
        return myCard;
    }

    /// <summary>
    /// Hex has Cost 3 as well as 3 charges. It plays the dark spell cue and then the hex cue, and
    /// its CARD_HEX art is shared with ShadowPact.
    /// </summary>
    public static AbilityData Hex()
    {
        var  myCard = new Spell();
        var slowEffect = new HexEffect();
        myCard.Sprite = Sprites.CARD_HEX;
        myCard.CostType = CostType.Mana;
        myCard.Effect = slowEffect;
        myCard.PlaySound1 = Sounds.COMBAT_SPELL_DARK;
        myCard.PlaySound2 = Sounds.COMBAT_SPELL_HEX;
        slowEffect.Attach(myCard);
        myCard.Title = Strings.CARD_HEX;
        myCard.SplashColor = Colors.ABILITY_UTILITY;
        myCard.Cost = 3;
        myCard.CostType = CostType.Mana;
        myCard.Charges = new Stat(3);
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// WitchsBrew has Cost 5 and a single charge, with the debuff sound and no damage type.
    /// </summary>
    public static AbilityData WitchsBrew()
    {
        var m_card = new Spell();
        var brewEffect = new WitchsBrewEffect();
        m_card.Sprite = Sprites.CARD_WITCHSBREW;
        m_card.CostType = CostType.Mana;
        m_card.Effect = brewEffect;
        m_card.PlaySound1 = Sounds.COMBAT_DEBUFF_NO_DAMAGE;
        brewEffect.Attach(m_card);
        m_card.Title = Strings.CARD_WITCHSBREW;
        m_card.SplashColor = Colors.ABILITY_UTILITY;
        m_card.Cost = 5;
        m_card.CostType = CostType.Mana;
        m_card.Charges = new Stat(1);
        m_card.DamageType = DamageType.None;
        return m_card;
    }

    /// <summary>
    /// Curse is a Cost 0 AbilityData with Mana cost type and Dark damage. It is flagged
    /// IsBanishedOnUse, IsDestroyedOnUse and IsDestroyedAfterBattle; ChillOut below carries the
    /// same three flags.
    /// </summary>
    public static AbilityData Curse()
    {
        var  myCard = new AbilityData();
        var curseEffect = new CurseEffect();
        myCard.Sprite = Sprites.CARD_CURSE;
        myCard.CostType = CostType.Mana;
        myCard.Effect = curseEffect;
        myCard.IsBanishedOnUse = true;
        myCard.PlaySound1 = Sounds.COMBAT_SELF_DAMAGE;

        curseEffect.Attach(myCard);
        myCard.Title = Strings.CARD_CURSE;
        myCard.SplashColor = Colors.ABILITY_UTILITY;
        myCard.IsDestroyedAfterBattle = true;
        myCard.IsDestroyedOnUse = true;
        myCard.Cost = 0;
        myCard.DamageType = DamageType.Dark;
        return myCard;
    }

    /// <summary>
    /// ChillOut mirrors Curse's three flags and zero Mana cost, but uses the debuff sound, the ice
    /// splash color and no damage type.
    /// </summary>
    public static AbilityData ChillOut()
    {
        var myCard = new AbilityData();
        var slowEffect = new ChillOut();
        myCard.Sprite = Sprites.CARD_CHILLOUT;
        myCard.CostType = CostType.Mana;
        myCard.Effect = slowEffect;
        myCard.IsBanishedOnUse = true;
        myCard.PlaySound1 = Sounds.COMBAT_DEBUFF_NO_DAMAGE;

        slowEffect.Attach(myCard);
        myCard.Title = Strings.CARD_CHILLOUT;
        myCard.SplashColor = Colors.ABILITY_ICE;
        myCard.IsDestroyedAfterBattle = true;
        myCard.IsDestroyedOnUse = true;
        myCard.Cost = 0;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Pacifism costs 5 Stamina and is banished on use; it plays the neutral buff sound.
    /// </summary>
    public static AbilityData Pacifism()
    {
        var myCard = new AbilityData();
        var slowEffect = new Pacifism();

        myCard.Sprite = Sprites.CARD_PACIFISM;
        myCard.CostType = CostType.Stamina;
        myCard.Effect = slowEffect;
        myCard.IsBanishedOnUse = true;
        myCard.PlaySound1 = Sounds.COMBAT_BUFF_NEUTRAL;

        slowEffect.Attach(myCard);
        myCard.Title = Strings.CARD_PACIFISM;
        myCard.SplashColor = Colors.ABILITY_ICE;
        myCard.Cost = 5;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Blessing, BlessedStrength and Harmony share one shape: Stamina cost type with Cost 0,
    /// IsDestroyedOnUse and IsDestroyedAfterBattle, and the holy splash color. Blessing plays the
    /// heal sound, then the meditate sound.
    /// </summary>
    public static AbilityData Blessing()
    {
        var myCard = new AbilityData();
        var berserkEffect = new Blessing();

        myCard.Sprite = Sprites.CARD_BLESSING;
        myCard.CostType = CostType.Stamina;
        myCard.Effect = berserkEffect;
        myCard.IsDestroyedOnUse = true;
        myCard.PlaySound1 = Sounds.COMBAT_HEAL;
        myCard.PlaySound2 = Sounds.COMBAT_MEDITATE;
        berserkEffect.Attach(myCard);
        
        myCard.Title = Strings.CARD_BLESSING;
        myCard.SplashColor = Colors.ABILITY_HOLY;
        myCard.IsDestroyedAfterBattle = true;
        myCard.IsDestroyedOnUse = true;
        myCard.Cost = 0;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Rejuvenate is a 2-charge holy spell with AiRestoresHealth; it plays the meditate sound, then
    /// the rejuvenate sound.
    /// </summary>
    public static AbilityData Rejuvenate()
    {
        var  myCard = new Spell();
        var berserkEffect = new Rejuvenate();
        myCard.Sprite = Sprites.CARD_REJUVENATE;
        myCard.CostType = CostType.Mana;
        myCard.Effect = berserkEffect;
        myCard.PlaySound1 = Sounds.COMBAT_MEDITATE;
        myCard.PlaySound2 = Sounds.COMBAT_REJUVENATE;
        berserkEffect.Attach(myCard);
        myCard.Title = Strings.CARD_REJUVENATE;
        myCard.AiRestoresHealth = true;
        myCard.SplashColor = Colors.ABILITY_HOLY;
        myCard.Charges = new Stat(2);
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// BlessedStrength follows the same Blessing shape with the offensive buff sound and the
    /// CARD_BLESSED_STRENGTH sprite.
    /// </summary>
    public static AbilityData BlessedStrength()
    {
        var myCard = new AbilityData();
        var berserkEffect = new BlessedStrength();

        myCard.Sprite = Sprites.CARD_BLESSED_STRENGTH;
        myCard.CostType = CostType.Stamina;
        myCard.Effect = berserkEffect;
        myCard.IsDestroyedOnUse = true;
        myCard.PlaySound1 = Sounds.COMBAT_BUFF_OFFENSIVE;
        berserkEffect.Attach(myCard);
        myCard.Title = Strings.CARD_BLESSED_STRENGTH;
        myCard.SplashColor = Colors.ABILITY_HOLY;
        myCard.IsDestroyedAfterBattle = true;
        myCard.IsDestroyedOnUse = true;
        myCard.Cost = 0;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// HolyStrength is a 3-charge holy spell with AiRestoresHealth and the same two sounds as
    /// Rejuvenate.
    /// </summary>
    public static AbilityData HolyStrength()
    {
        var m_card = new Spell();
        var berserkEffect = new HolyStrength();
        m_card.Sprite = Sprites.CARD_HOLY_STRENGTH;
        m_card.CostType = CostType.Mana;
        m_card.Effect = berserkEffect;
        m_card.PlaySound1 = Sounds.COMBAT_MEDITATE;
        m_card.PlaySound2 = Sounds.COMBAT_REJUVENATE;
        berserkEffect.Attach(m_card);
        m_card.Title = Strings.CARD_HOLY_STRENGTH;
        m_card.AiRestoresHealth = true;
        m_card.SplashColor = Colors.ABILITY_HOLY;
        m_card.Charges = new Stat(3);
        m_card.DamageType = DamageType.None;
        return m_card;
    }

    /// <summary>
    /// HolyProtection costs 5 with no CostType assigned, plays the defensive buff sound and uses
    /// the defensive splash color.
    /// </summary>
    public static AbilityData HolyProtection()
    {
        var m_card = new AbilityData();
        var holyProtectionEffect = new HolyProtection();

        m_card.Effect = holyProtectionEffect;
        m_card.Sprite = Sprites.CARD_HOLY_PROTECTION;
        m_card.PlaySound1 = Sounds.COMBAT_BUFF_DEFENSIVE;
        holyProtectionEffect.Attach(m_card);
        m_card.Title = Strings.CARD_HOLY_PROTECTION;
        m_card.SplashColor = Colors.ABILITY_DEFENSIVE;
        m_card.Cost = 5;
        m_card.DamageType = DamageType.None;
        // Duration is written to the effect after Attach and after all card fields; IronSkin sets
        // its effect values in the same late position.
        holyProtectionEffect.Duration = 1;
        return m_card;
    }

    /// <summary>
    /// Harmony follows the Blessing shape, with the meditate sound as its only sound.
    /// </summary>
    public static AbilityData Harmony()
    {
        var myCard = new AbilityData();
        var berserkEffect = new Harmony();

        myCard.Sprite = Sprites.CARD_HARMONY;
        myCard.CostType = CostType.Stamina;
        myCard.Effect = berserkEffect;
        myCard.IsDestroyedOnUse = true;
        myCard.PlaySound1 = Sounds.COMBAT_MEDITATE;

        berserkEffect.Attach(myCard);
        myCard.Title = Strings.CARD_HARMONY;
        myCard.SplashColor = Colors.ABILITY_HOLY;
        myCard.IsDestroyedAfterBattle = true;
        myCard.IsDestroyedOnUse = true;
        myCard.Cost = 0;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// CalmingWind costs 4 Stamina and plays the meditate sound, then the rejuvenate sound; it has
    /// no damage type.
    /// </summary>
    public static AbilityData CalmingWind()
    {
        var myCard = new AbilityData();
        var cureEffect = new CalmingWind();
        myCard.Sprite = Sprites.CARD_CALMING_WIND;
        myCard.CostType = CostType.Stamina;
        myCard.Effect = cureEffect;
        myCard.PlaySound1 = Sounds.COMBAT_MEDITATE;
        myCard.PlaySound2 = Sounds.COMBAT_REJUVENATE;

        cureEffect.Attach(myCard);
        myCard.Title = Strings.CARD_CALMING_WIND;
        myCard.SplashColor = Colors.ABILITY_HOLY;
        myCard.Cost = 4;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// AcolytesHood uses the standard equipment configuration with no damage type.
    /// </summary>
    public static AbilityData AcolytesHood()
    {
        var myCard = new AbilityData();
        var hood = new AcolytesHood();
        myCard.PlaySound1 = Sounds.COMBAT_EQUIP_ITEM;
        hood.Attach(myCard);
        myCard.Title = Strings.CARD_ACOLYTES_HOOD;
        myCard.Sprite = Sprites.CARD_ACOLYTES_HOOD;
        myCard.SplashColor = Colors.ABILITY_EQUIPMENT;
        myCard.Cost = 0;
        myCard.IsBanishedOnUse = true;
        myCard.IsEquipment = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// SunlightCuirass is standard equipment that also sets ShouldExcludeFromRandomizer, but unlike
    /// KrumitsSignetRing it leaves CanBeUpgraded untouched.
    /// </summary>
    public static AbilityData SunlightCuirass()
    {
        var myCard = new AbilityData();
        var cuirass = new SunlightCuirass();
        myCard.PlaySound1 = Sounds.COMBAT_EQUIP_ITEM;
        cuirass.Attach(myCard);
        myCard.Title = Strings.CARD_SUNLIGHT_CUIRASS;
        myCard.Sprite = Sprites.CARD_SUNLIGHT_CUIRASS;
        myCard.SplashColor = Colors.ABILITY_EQUIPMENT;
        myCard.Cost = 0;
        myCard.IsBanishedOnUse = true;
        myCard.IsEquipment = true;
        myCard.DamageType = DamageType.None;
        myCard.ShouldExcludeFromRandomizer = true;
        return myCard;
    }

    /// <summary>
    /// BatKing uses the standard equipment configuration with no damage type.
    /// </summary>
    public static AbilityData BatKing()
    {
        var myCard = new AbilityData();
        var batKing = new BatKing();
        myCard.PlaySound1 = Sounds.COMBAT_EQUIP_ITEM;
        batKing.Attach(myCard);
        myCard.Title = Strings.CARD_BAT_KING;
        myCard.Sprite = Sprites.CARD_BAT_KING;
        myCard.SplashColor = Colors.ABILITY_EQUIPMENT;
        myCard.Cost = 0;
        myCard.IsBanishedOnUse = true;
        myCard.IsEquipment = true;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// DivineFury costs 5 Stamina, deals Light damage and plays the blunt sound.
    /// </summary>
    public static AbilityData DivineFury()
    {
        var myCard = new AbilityData();
        var divineFury = new DivineFury();
        myCard.PlaySound1 = Sounds.COMBAT_BLUNT;
        divineFury.Attach(myCard);
        myCard.Title = Strings.CARD_DIVINE_FURY;
        myCard.Sprite = Sprites.CARD_DIVINE_FURY;
        myCard.SplashColor = Colors.ABILITY_HOLY;
        myCard.CostType = CostType.Stamina;
        myCard.Cost = 5;
        myCard.DamageType = DamageType.Light;
        return myCard;
    }

    /// <summary>
    /// EnduringSpirit costs 6 Stamina and plays the meditate sound; its local variable is named
    /// divineFury but holds an EnduringSpirit effect.
    /// </summary>
    public static AbilityData EnduringSpirit()
    {
        var myCard = new AbilityData();
        var divineFury = new EnduringSpirit();
        myCard.PlaySound1 = Sounds.COMBAT_MEDITATE;
        divineFury.Attach(myCard);
        myCard.Title = Strings.CARD_ENDURING_SPIRIT;
        myCard.Sprite = Sprites.CARD_ENDURING_SPIRIT;
        myCard.SplashColor = Colors.ABILITY_HOLY;
        myCard.CostType = CostType.Stamina;
        myCard.Cost = 6;
        myCard.DamageType = DamageType.None;
        return myCard;
    }

    /// <summary>
    /// Corruption is a 2-charge shadow spell with no damage type and the dark spell sound.
    /// </summary>
    public static AbilityData Corruption()
    {
        var m_card = new Spell();
        var corruptionEffect = new Corruption();
        m_card.Sprite = Sprites.CARD_CORRUPTION;
        m_card.CostType = CostType.Mana;
        m_card.Effect = corruptionEffect;
        m_card.PlaySound1 = Sounds.COMBAT_SPELL_DARK;

        corruptionEffect.Attach(m_card);
        m_card.Title = Strings.CARD_CORRUPTION;
        m_card.SplashColor = Colors.ABILITY_SHADOW;
        m_card.Charges = new Stat(2);
        m_card.DamageType = DamageType.None;
        return m_card;
    }

    /// <summary>
    /// HolyStrike costs 4 and deals Light damage; it plays the heal sound, then the blunt sound.
    /// </summary>
    public static AbilityData HolyStrike()
    {
        var myCard = new AbilityData();
        var strikeEffect = new HolyStrikeEffect();
        myCard.Effect = strikeEffect;
        myCard.Sprite = Sprites.CARD_HOLY_STRIKE;
        myCard.PlaySound1 = Sounds.COMBAT_HEAL;
        myCard.PlaySound2 = Sounds.COMBAT_BLUNT;
        strikeEffect.Attach(myCard);
        myCard.Title = Strings.CARD_HOLY_STRIKE;
        myCard.SplashColor = Colors.ABILITY_HOLY;
        myCard.Cost = 4;
        myCard.DamageType = DamageType.Light;
        return myCard;
    }

    /// <summary>
    /// Eviscerate is a cost-3 Physical card and the only builder here that sets
    /// AiRecommendedCardsPlayed, to 2.
    /// </summary>
    public static AbilityData Eviscerate()
    {
        var myCard = new AbilityData();
        var effect = new EviscerateEffect();
        myCard.Effect = effect;
        myCard.Sprite = Sprites.CARD_EVISCERATE;
        myCard.PlaySound1 = Sounds.COMBAT_ATTACK_BLADE;
        
        effect.Attach(myCard);
        myCard.Title = Strings.CARD_EVISCERATE;
        myCard.SplashColor = Colors.ABILITY_SHADOW;
        myCard.Cost = 3;
        myCard.AiRecommendedCardsPlayed = 2;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }

    /// <summary>
    /// IronSkin costs 1, plays the defensive buff sound and has no damage type.
    /// </summary>
    public static AbilityData IronSkin()
    {
        var myCard = new AbilityData();
        var strikeEffect = new IronSkinEffect();

        myCard.Effect = strikeEffect;
        myCard.Sprite = Sprites.CARD_IRON_SKIN;
        myCard.PlaySound1 = Sounds.COMBAT_BUFF_DEFENSIVE;
        strikeEffect.Attach(myCard);
        myCard.Title = Strings.CARD_IRONSKIN;
        myCard.SplashColor = Colors.ABILITY_DEFENSIVE;
        myCard.Cost = 1;
        myCard.DamageType = DamageType.None;
        // Amount and Duration are both set to 1 on the effect after Attach, the same late position
        // HolyProtection uses for its Duration.
        strikeEffect.Amount = 1;
        strikeEffect.Duration = 1;
        return myCard;
    }

    /// <summary>
    /// Poison forwards to PoisonDagger, so AbilityWithName('poison') returns a poison dagger card
    /// whose Identifier is 'poison'.
    /// </summary>
    public static AbilityData Poison()
    {
        return PoisonDagger();
    }

    /// <summary>
    /// PoisonDagger costs 4, deals Earth damage and uses the poison splash color; its title comes
    /// from CARD_POISON_DAGGER_NOSUB.
    /// </summary>
    public static AbilityData PoisonDagger()
    {
        var myCard = new AbilityData();
        var poison = new PoisonDaggerEffect();
        myCard.Effect = poison;
        myCard.Sprite = Sprites.CARD_POISON_DAGGER;
        myCard.PlaySound1 = Sounds.COMBAT_DEBUFF_NO_DAMAGE;

        poison.Attach(myCard);
        myCard.Title = Strings.CARD_POISON_DAGGER_NOSUB;
        myCard.SplashColor = Colors.ABILITY_POISON;
        myCard.Cost = 4;
        myCard.DamageType = DamageType.Earth;
        return myCard;
    }

    /// <summary>
    /// Hamstring is a cost-2 Physical card with a HamstringAbility effect and the
    /// debuff-with-damage sound. Sludge is built on top of it.
    /// </summary>
    public static AbilityData Hamstring()
    {
        var myCard = new AbilityData();
        var effect = new HamstringAbility();
        myCard.Effect = effect;
        myCard.Sprite = Sprites.CARD_HAMSTRING;
        myCard.PlaySound1 = Sounds.COMBAT_DEBUFF_WITH_DAMAGE;
        
        effect.Attach(myCard);
        myCard.Title = Strings.CARD_HAMSTRING;
        myCard.SplashColor = Colors.ABILITY_DEFENSIVE;
        myCard.Cost = 2;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }

    public static AbilityData Sludge()
    {
        // Sludge starts from a complete Hamstring card, effect included, then overwrites a few
        // fields. Hamstring builds a fresh card on each call, so these changes never reach
        // Hamstring cards. The sound and splash color are reassigned to the values Hamstring
        // already used, so only Title and DamageType (Earth) end up different.
        var  myCard = Hamstring();
        myCard.Title = Strings.CARD_SLUDGE;
        myCard.PlaySound1 = Sounds.COMBAT_DEBUFF_WITH_DAMAGE;
        myCard.SplashColor = Colors.ABILITY_DEFENSIVE;
        myCard.DamageType = DamageType.Earth;
        return myCard;
    }

    /// <summary>
    /// Claw is a cost-1 Physical card with the animal sound that Trample also uses.
    /// </summary>
    public static AbilityData Claw()
    {
        var m_card = new AbilityData();
        var blockEffect = new ClawEffect();
        m_card.Effect = blockEffect;
        m_card.Sprite = Sprites.CARD_CLAW;
        m_card.PlaySound1 = Sounds.COMBAT_ANIMALISTIC;

        blockEffect.Attach(m_card);
        m_card.Title = Strings.CARD_CLAW;
        m_card.SplashColor = Colors.ABILITY_OFFENSE;
        m_card.Cost = 1;
        m_card.DamageType = DamageType.Physical;
        return m_card;
    }

    /// <summary>
    /// Charge costs 1, plays the offensive buff sound and has no damage type; its art is also shown
    /// by FocusedStrike.
    /// </summary>
    public static AbilityData Charge()
    {
        var m_card = new AbilityData();
        var blockEffect = new ChargeEffect();
        m_card.Effect = blockEffect;
        m_card.Sprite = Sprites.CARD_CHARGE;
        m_card.PlaySound1 = Sounds.COMBAT_BUFF_OFFENSIVE;

        blockEffect.Attach(m_card);
        m_card.Title = Strings.CARD_CHARGE;
        m_card.SplashColor = Colors.ABILITY_UTILITY;
        m_card.Cost = 1;
        m_card.DamageType = DamageType.None;
        return m_card;
    }

    /// <summary>
    /// RecklessStrike costs 3 and is Physical, with a Description string. It plays the blade sound,
    /// then the self-damage sound, and its sprite is reused by BurningBlood and GiftOfTheDesert.
    /// </summary>
    public static AbilityData RecklessStrike()
    {
        var myCard = new AbilityData();
        var blockEffect = new RecklessStrike();
        myCard.Effect = blockEffect;

        myCard.PlaySound1 = Sounds.COMBAT_ATTACK_BLADE;
        myCard.PlaySound2 = Sounds.COMBAT_SELF_DAMAGE;
        blockEffect.Attach(myCard);
        myCard.Sprite = Sprites.CARD_RECKLESS_STRIKE;
        myCard.SplashColor = Colors.ABILITY_OFFENSE;
        myCard.Title = Strings.CARD_RECKLESS_STRIKE;
        myCard.Description = Strings.CARD_RECKLESS_STRIKE_DESCRIPTION;
        myCard.Cost = 3;
        myCard.DamageType = DamageType.Physical;
        return myCard;
    }

    /// <summary>
    /// BurningBlood is a Cost 0 card flagged IsDestroyedOnUse and IsDestroyedAfterBattle, with its
    /// own Description and the RecklessStrike sprite.
    /// </summary>
    public static AbilityData BurningBlood()
    {
        var  m_card = new AbilityData();
        var blockEffect = new BurningBloodEffect();
        m_card.Effect = blockEffect;

        m_card.PlaySound1 = Sounds.COMBAT_BUFF_NEUTRAL;
        m_card.PlaySound2 = Sounds.COMBAT_SELF_DAMAGE;
        blockEffect.Attach(m_card);
        m_card.Sprite = Sprites.CARD_RECKLESS_STRIKE;
        m_card.SplashColor = Colors.ABILITY_OFFENSE;
        m_card.Title = Strings.CARD_BURNING_BLOOD;
        m_card.IsDestroyedAfterBattle = true;
        m_card.IsDestroyedOnUse = true;
        m_card.Description = Strings.CARD_BURNING_BLOOD_DESCRIPTION;
        m_card.Cost = 0;
        m_card.DamageType = DamageType.None;
        return m_card;
    }

    /// <summary>
    /// GiftOfTheDesert costs 4, plays the debuff sound and uses the RecklessStrike sprite; its
    /// Title and Description both come from CARD_GIFT_OF_THE_DESERT.
    /// </summary>
    public static AbilityData GiftOfTheDesert()
    {
        var  m_card = new AbilityData();
        var blockEffect = new GiftOfTheDesertEffect();
        m_card.Effect = blockEffect;

        m_card.PlaySound1 = Sounds.COMBAT_DEBUFF_NO_DAMAGE;
        blockEffect.Attach(m_card);
        m_card.Sprite = Sprites.CARD_RECKLESS_STRIKE;
        m_card.SplashColor = Colors.ABILITY_OFFENSE;
        m_card.Title = Strings.CARD_GIFT_OF_THE_DESERT;
        m_card.Description = Strings.CARD_GIFT_OF_THE_DESERT;
        m_card.Cost = 4;
        m_card.DamageType = DamageType.None;
        return m_card;
    }

    /// <summary>
    /// Resolves a card name to one of the builders above by reflection and returns the built card
    /// with Identifier set to the name exactly as passed in. Two spellings are tried: first the
    /// name with its first letter upper-cased and all spaces removed, then the whole name
    /// lower-cased. Type.GetMethod with only a name searches public methods case-sensitively, so
    /// the adjusted text must match a method name letter for letter. If neither lookup matches, the
    /// name is reported and logged, and null is returned.
    /// </summary>
    public static AbilityData AbilityWithName(string name)
    {
        // An empty name is only logged here and execution continues; the Substring call below
        // expects at least one character.
        if (name.Length == 0)
        {
            Debug.Log("Bug?");
        }
        // Only the first character is upper-cased and the rest is kept as given, so 'skullBash'
        // becomes 'SkullBash' while 'skull bash' becomes 'Skull bash'.
        string properName = name.Substring(0, 1).ToUpperInvariant() + name.Substring(1);
        // Spaces are removed after capitalizing, so 'Skull Bash' becomes 'SkullBash' and matches.
        // 'skull bash' becomes 'Skullbash' and does not, because the letter after a removed space
        // is never upper-cased.
        properName = properName.Replace(" ", string.Empty);
        
        // GetMethod(string) finds public methods by exact, case-sensitive name. Each builder here
        // is public, static and parameterless, which is what the Invoke call below relies on.
        var properMethod = typeof(AbilityFactory).GetMethod(properName);
        if(properMethod != null)
        {
            // Invoke with a null target and null arguments calls a static method that takes no
            // parameters. The as-cast turns the object result back into AbilityData, and every
            // builder in this class returns that type.
            var result = properMethod.Invoke(null, null) as AbilityData;
            // Identifier keeps the caller's original spelling, not properName, so
            // AbilityWithName('skullBash') yields a card whose Identifier is 'skullBash'.
            result.Identifier = name;
            return result;
        }
        // The fallback uses the whole name in lower case with spaces kept, so 'Kick' becomes
        // 'kick'. It matches only a public method whose name is entirely lower case, and every
        // builder declared in this class starts with a capital letter.
        string lower = name.ToLowerInvariant();
        var method = typeof(AbilityFactory).GetMethod(lower);
        if(method != null)
        {
            var result = method.Invoke(null, null) as AbilityData;
            result.Identifier = name;
            return result;
        }
        // On a miss, the name is sent to Crashlytics as a custom exception and also logged as an
        // error, then null is returned. Callers must check for null, as the owner overload does.
        Fabric.Crashlytics.Crashlytics.RecordCustomException("NoAbilityException", name, "stack_trace");
        Debug.LogError("NO ABILITY WITH THAT NAME " + name);
        return null;
    }

    /// <summary>
    /// Builds a card by name through the single-argument overload, so the same spelling rules
    /// apply, then records which Unit owns it.
    /// </summary>
    public static AbilityData AbilityWithName(string name, Unit owner)
    {
        // If the name is unknown, the lookup returns null, which is returned as is.
        var ability = AbilityWithName(name);
        if (ability != null)
        {
            // Owner is assigned only after the card and its effect are fully built and Identifier
            // is set, so the builders themselves run with no owner on the card.
            ability.Owner = owner;
        }

        return ability;
    }
}
