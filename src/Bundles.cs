/*
 * Holds the fixed catalog of starter card bundles, each tying a hero class to a localized bundle
 * name and three abilities, and picks one at random for a given class. The static constructor
 * fills AllBundles once, the first time the class is touched, so every AbilityFactory lookup runs
 * at that moment. RandomBundleForHero filters that list by class and draws an index from the
 * session's shared random source, so its result depends on the state of Session.Instance.Rng.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Random = System.Random;

[Serializable]
public class Bundles {
  /// <summary>
  /// One starter package: the hero class it is offered to, the string used as its name, and the
  /// cards it grants. Every bundle defined below has exactly three cards.
  /// </summary>
  [Serializable]
  public class Bundle {
    public HeroClass Hero;
    public string BundleName;
    public AbilityData[] Cards;
  }

  /// <summary>
  /// Public and mutable; anything added to or removed from this list changes what
  /// RandomBundleForHero can return, because the selection reads it on every call.
  /// </summary>
  public static List<Bundle> AllBundles;

  /// <summary>
  /// Bundles are grouped by class: four for warrior, three for mage, four for rogue, three for
  /// priest and three for necromancer, seventeen in all. Some ability names repeat across bundles,
  /// such as Sword for warrior and rogue, or BoneArmor in two necromancer bundles; each repeat is
  /// its own AbilityWithName call.
  /// </summary>
  static Bundles() {
    AllBundles = new List<Bundle>();
    AllBundles.Add(new Bundle {
      Hero = HeroClass.warrior,
      BundleName = Strings.BUNDLE_WARRIOR_WAR_PATH,
      Cards = new AbilityData[] {
        AbilityFactory.AbilityWithName("Taunt"),
        AbilityFactory.AbilityWithName("Intimidate"),
        AbilityFactory.AbilityWithName("Overpower"),
      }
    });
    AllBundles.Add(new Bundle {
      Hero = HeroClass.warrior,
      BundleName = Strings.BUNDLE_WARRIOR_LIKE_A_ROCK,
      Cards = new AbilityData[] {
        AbilityFactory.AbilityWithName("PlateArmor"),
        AbilityFactory.AbilityWithName("DefensiveStance"),
        AbilityFactory.AbilityWithName("BramblesFortitude"),
      }
    });
    AllBundles.Add(new Bundle {
      Hero = HeroClass.warrior,
      BundleName = Strings.BUNDLE_WARRIOR_WEAPON_MASTER,
      Cards = new AbilityData[] {
        AbilityFactory.AbilityWithName("Sword"),
        AbilityFactory.AbilityWithName("Mace"),
        AbilityFactory.AbilityWithName("Scythe"),
      }
    });
    AllBundles.Add(new Bundle {
      Hero = HeroClass.warrior,
      BundleName = Strings.BUNDLE_WARRIOR_BARBARIAN,
      Cards = new AbilityData[] {
        AbilityFactory.AbilityWithName("BullHorns"),
        AbilityFactory.AbilityWithName("RecklessStrike"),
        AbilityFactory.AbilityWithName("SwigOGrog"),
      }
    });

    AllBundles.Add(new Bundle {
      Hero = HeroClass.mage,
      BundleName = Strings.BUNDLE_MAGE_ICE_KING,
      Cards = new AbilityData[] {
        AbilityFactory.AbilityWithName("WinterWinds"),
        AbilityFactory.AbilityWithName("Shatter"),
        AbilityFactory.AbilityWithName("IceBolt"),
      }
    });
    AllBundles.Add(new Bundle {
      Hero = HeroClass.mage,
      BundleName = Strings.BUNDLE_MAGE_COMBUSTION,
      Cards = new AbilityData[] {
        AbilityFactory.AbilityWithName("Char"),
        AbilityFactory.AbilityWithName("Scorch"),
        AbilityFactory.AbilityWithName("FireShield"),
      }
    });
    AllBundles.Add(new Bundle {
      Hero = HeroClass.mage,
      BundleName = Strings.BUNDLE_MAGE_SHOCKER,
      Cards = new AbilityData[] {
        AbilityFactory.AbilityWithName("Zap"),
        AbilityFactory.AbilityWithName("LightningStorm"),
        AbilityFactory.AbilityWithName("ArcaneShock"),
      }
    });

    AllBundles.Add(new Bundle {
      Hero = HeroClass.rogue,
      BundleName = Strings.BUNDLE_ROGUE_STABBY,
      Cards = new AbilityData[] {
        AbilityFactory.AbilityWithName("Stab"),
        AbilityFactory.AbilityWithName("Eviscerate"),
        AbilityFactory.AbilityWithName("Berserk"),
      }
    });
    AllBundles.Add(new Bundle {
      Hero = HeroClass.rogue,
      BundleName = Strings.BUNDLE_ROGUE_BRUISER,
      Cards = new AbilityData[] {
        AbilityFactory.AbilityWithName("Sword"),
        AbilityFactory.AbilityWithName("Pickpocket"),
        AbilityFactory.AbilityWithName("Intimidate"),
      }
    });
    AllBundles.Add(new Bundle {
      Hero = HeroClass.rogue,
      BundleName = Strings.BUNDLE_ROGUE_VIPER_STING,
      Cards = new AbilityData[] {
        AbilityFactory.AbilityWithName("SpiderBite"),
        AbilityFactory.AbilityWithName("Kris"),
        AbilityFactory.AbilityWithName("Poison"),
      }
    });
    AllBundles.Add(new Bundle {
      Hero = HeroClass.rogue,
      BundleName = Strings.BUNDLE_ROGUE_MAGE_SLAYER,
      Cards = new AbilityData[] {
        AbilityFactory.AbilityWithName("MageHunter"),
        AbilityFactory.AbilityWithName("Kick"),
        AbilityFactory.AbilityWithName("Ravage"),
      }
    });

    AllBundles.Add(new Bundle {
      Hero = HeroClass.priest,
      BundleName = Strings.BUNDLE_PRIEST_HOLY,
      Cards = new AbilityData[] {
        AbilityFactory.AbilityWithName("Smite"),
        AbilityFactory.AbilityWithName("BlindingLight"),
        AbilityFactory.AbilityWithName("GreaterHeal"),
      }
    });
    AllBundles.Add(new Bundle {
      Hero = HeroClass.priest,
      BundleName = Strings.BUNDLE_PRIEST_DARKNESS,
      Cards = new AbilityData[] {
        AbilityFactory.AbilityWithName("DarkPresence"),
        AbilityFactory.AbilityWithName("SummonGolem"),
        AbilityFactory.AbilityWithName("SoulChalice"),
      }
    });
    AllBundles.Add(new Bundle {
      Hero = HeroClass.priest,
      BundleName = Strings.BUNDLE_PRIEST_MAGIC_EATER,
      Cards = new AbilityData[] {
        AbilityFactory.AbilityWithName("DevourMagic"),
        AbilityFactory.AbilityWithName("PuppetMaster"),
        AbilityFactory.AbilityWithName("DispelMagic"),
      }
    });

    AllBundles.Add(new Bundle {
      Hero = HeroClass.necromancer,
      BundleName = Strings.BUNDLE_NECRO_SKELETON_PARTY,
      Cards = new AbilityData[] {
        AbilityFactory.AbilityWithName("SummonSkeleton"),
        AbilityFactory.AbilityWithName("BoneArmor"),
        AbilityFactory.AbilityWithName("SkeletonParty"),
      }
    });
    AllBundles.Add(new Bundle {
      Hero = HeroClass.necromancer,
      BundleName = Strings.BUNDLE_NECRO_MASTER_SUMMONER,
      Cards = new AbilityData[] {
        AbilityFactory.AbilityWithName("BoneSpear"),
        AbilityFactory.AbilityWithName("BoneArmor"),
        AbilityFactory.AbilityWithName("SummonWraith"),
      }
    });
    AllBundles.Add(new Bundle {
      Hero = HeroClass.necromancer,
      BundleName = Strings.BUNDLE_NECRO_REAPER,
      Cards = new AbilityData[] {
        AbilityFactory.AbilityWithName("DrainLife"),
        AbilityFactory.AbilityWithName("Scythe"),
        AbilityFactory.AbilityWithName("Harvest"),
      }
    });
  }

  public static Bundle RandomBundleForHero(HeroClass hero) {
    // Builds a fresh list of the matching bundles on each call, keeping the order in which they
    // were added above.
    var list = AllBundles.Where(bundle => (bundle.Hero == hero)).ToList();
    // Rng.Next receives the match count as its bound. For a warrior that count is four, so the
    // drawn index selects one of the four warrior bundles. A hero class with no bundles gives a
    // count of zero here.
    return list[Session.Instance.Rng.Next(list.Count)];
  }
}
