/*
 * Wraps one BiomeType together with the monster and boss id lists that belong to it. Its display
 * data comes from the enum value alone: a localized name, a sprite path, and three colors picked
 * by switch. None of the derived properties cache anything, so changing Type changes every one of
 * them at once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Biome {
  public BiomeType Type;
  public List<string> MonsterIds = new List<string>();
  public List<string> BossIds = new List<string>();

  public Biome(BiomeType type) {
    this.Type = type;
  }

  public string Name {
    get {
      // The enum member's ToString text doubles as the string id, so the localization table must
      // hold a key spelled exactly like each member.
      return Strings.StringById(Type.ToString());
    }
  }

  public string SpriteName {
    get {
      return Sprites.ABILITY_ICON_PATH + Type.ToString();
    }
  }

  public Color OverlayColor {
    get {
      switch (Type) {
        case BiomeType.cave:
          return Colors.OVERLAY_CAVE;
        case BiomeType.forest:
          return Colors.OVERLAY_FOREST;
        case BiomeType.crypt:
          return Colors.OVERLAY_CRYPT;
        case BiomeType.desert:
          return Colors.OVERLAY_DESERT;
        case BiomeType.plains:
          return Colors.OVERLAY_PLAINS;
        case BiomeType.swamp:
          return Colors.OVERLAY_SWAMP;
        // Any BiomeType outside the six listed cases falls back to red, here and in the two color
        // properties below.
        default:
          return Color.red;
      }
    }
  }

  public Color ColorSplash {
    get {
      switch (Type) {
        case BiomeType.cave:
          return Colors.COLOR_SPLASH_BLUE;
        case BiomeType.forest:
          return Colors.COLOR_SPLASH_GREEN;
        case BiomeType.crypt:
          return Colors.COLOR_SPLASH_PURPLE;
        case BiomeType.desert:
          return Colors.COLOR_SPLASH_ORANGE;
        case BiomeType.plains:
          return Colors.COLOR_SPLASH_TEAL;
        case BiomeType.swamp:
          return Colors.COLOR_SPLASH_BROWN;
        default:
          return Color.red;
      }
    }
  }

  public Color StickerColor {
    get {
      switch (Type) {
        case BiomeType.cave:
          return Color.red;
        case BiomeType.forest:
          return Color.green;
        case BiomeType.crypt:
          return Color.magenta;
        case BiomeType.desert:
          return Color.green;
        case BiomeType.plains:
          return Color.yellow;
        case BiomeType.swamp:
          return Color.gray;
        default:
          return Color.red;
      }
    }
  }
}
