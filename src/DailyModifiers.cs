/*
 * Lists the selectable daily challenge modifiers, each a struct of readonly fields pairing an id,
 * localized name, description and icon with an Apply delegate that changes the current session.
 * The mods are split into two arrays, RadicalMods and VanillaMods; GetAllMods joins them, and
 * ModById looks an id up in that joined list. Applying a mod either adds a modifier object to
 * Session.Instance.Modifiers or edits session state directly.
 */
using System;
using System.Collections.Generic;

public static class DailyModifiers {
  [Serializable]
  public struct DailyModifier {
    public readonly string Id;
    public readonly string Name;
    public readonly string Description;
    public readonly string IconName;
    public readonly ApplyModifier Apply;

    public DailyModifier(string id, string name, string description, string iconName, ApplyModifier apply) {
      Id = id;
      Name = name;
      Description = description;
      IconName = iconName;
      Apply = apply;
    }
  }

  public delegate void ApplyModifier();

  public static DailyModifier[] RadicalMods = {
    new DailyModifier("DAILY_KLEPTO", Strings.DAILY_KLEPTO, Strings.DAILY_KLEPTO_DESCRIPTION, Sprites.CARD_DEVILS_BARGAIN, delegate() {
      Session.Instance.Modifiers.Add(new Klepto());
    }),
    new DailyModifier("DAILY_CONFUSED", Strings.DAILY_CONFUSED, Strings.DAILY_CONFUSED_DESCRIPTION, Sprites.CARD_SHAKEITOFF, delegate() {
      Session.Instance.Modifiers.Add(new Confused());
    }),
    new DailyModifier("DAILY_DRAFT", Strings.DAILY_DRAFT, Strings.DAILY_MOD_DRAFT_DESCRIPTION, Sprites.CARD_MAGICDANCE, delegate() {
      Session.Instance.Modifiers.Add(new Draft());
    }),
    new DailyModifier("DAILY_MOD_PACKRAT", Strings.DAILY_MOD_PACKRAT, Strings.DAILY_MOD_PACKRAT_DESCRIPTION, Sprites.ENCOUNTER_TREASURE, delegate() {
      Session.Instance.Modifiers.Add(new Packrat());
    }),
  };

  public static readonly DailyModifier[] VanillaMods = {
    new DailyModifier("DAILY_CHARISMATIC", Strings.DAILY_CHARISMATIC, Strings.DAILY_CHARISMATIC_DESCRIPTION, Sprites.CARD_MINDSEYE, delegate() {
      Session.Instance.Modifiers.Add(new Charismatic());
    }),
    new DailyModifier("DAILY_ROAD_RAGE", Strings.DAILY_ROAD_RAGE, Strings.DAILY_ROAD_RAGE_DESCRIPTION, Sprites.CARD_BESERK, delegate() {
      Session.Instance.Modifiers.Add(new RoadRage());
    }),
    new DailyModifier("DAILY_TROPHY_HUNTER", Strings.DAILY_TROPHY_HUNTER, Strings.DAILY_TROPHY_HUNTER_DESCRIPTION, Sprites.CARD_BULLHORNS, delegate() {
      Session.Instance.Modifiers.Add(new TrophyHunter());
    }),
    new DailyModifier("DAILY_TOMB_RAIDER", Strings.DAILY_TOMB_RAIDER, Strings.DAILY_TOMB_RAIDER_DESCRIPTION, Sprites.CARD_SCORCH, delegate() {
      Session.Instance.Modifiers.Add(new TombRaider());
    }),
    new DailyModifier("DAILY_WEALTHY", Strings.DAILY_WEALTHY, Strings.MODIFIER_GOLD, Sprites.ENCOUNTER_COIN, delegate() {
      // Gold is only set to 20 while IsSaved is false, so applying this mod to a saved session
      // leaves its gold unchanged.
      if (!Session.Instance.IsSaved) {
        Session.Instance.Gold = 20;
      }
    }),
  };

  /// <summary>
  /// Scans radical mods before vanilla ones and returns the first match by ordinal string equality.
  /// An unknown id throws instead of returning a default struct.
  /// </summary>
  public static DailyModifier ModById(string id) {
    var list = GetAllMods();
    foreach(var mod in list) {
      if (mod.Id.Equals(id)) {
        return mod;
      }
    }

    throw new Exception("No mod found with that ID!");
  }

  public static List<DailyModifier> GetAllMods() {
    // A new list is built on every call, so callers can add or remove entries without touching the
    // two arrays.
    var list = new List<DailyModifier>();
    list.AddRange(RadicalMods);
    list.AddRange(VanillaMods);
    return list;
  }
}
