/*
 * Gathers the game's shared color palette as static readonly values: Unity Color values for
 * resources, card backs, buff states, ability schools and biome overlays, plus hex strings and
 * rich-text tags for colored and bold text. Most values are built by FromRGB255 from 0–255 channel
 * integers, while some are written directly as 0–1 floats. Biome reads the overlay and splash
 * entries by biome type.
 */
using UnityEngine;

public class Colors {
  public static readonly Color KEYWORD = new Color(0.7f, 0.7f, 1f);
  public static readonly Color HEALTH = new Color(247f / 255f, 0.15291119f, 63f / 255f);
  public static readonly Color PINK_HEALTH = new Color(255f / 255f, 0, 119f / 255f);
  public static readonly Color STAMINA = new Color(39f / 255f, 247f / 255f, 129f / 255f);
  public static readonly Color MANA = new Color(0f, 0f, 0.65f);
  public static readonly Color GOLD = new Color(0.5f, 0.5f, 0f);
  public static readonly Color XP = new Color(0.65f, 0f, 0.65f);
  public static readonly Color REJECT = new Color(0.65f, 0f, 0f);
  public static readonly Color APPROVE = new Color(0f, 0.65f, 0f);
  public static readonly Color CARD_BACK_HERO = FromRGB255(42, 64, 144);
  public static readonly Color CARD_BACK_MONSTER = FromRGB255(135, 0, 0);
  public static readonly Color BUFF = FromRGB255(148, 255, 175);
  public static readonly Color BUFF_SHADOW = FromRGB255(78, 165, 105);
  public static readonly Color DEBUFF = FromRGB255(255, 109, 109);
  public static readonly Color DEBUFF_SHADOW = FromRGB255(262, 94, 32);

  public static readonly Color COLOR_SPLASH_RED = new Color(255f/255f, 109f/255f, 109f/255f);
  public static readonly Color COLOR_SPLASH_BLUE = new Color(144f/255f, 144f/255f, 255f/255f);
  public static readonly Color COLOR_SPLASH_ORANGE = new Color(255f/255f, 0.75f, 0.1f);
  public static readonly Color COLOR_SPLASH_PURPLE = FromRGB255(203, 128, 200);
  public static readonly Color COLOR_SPLASH_BROWN = FromRGB255(221, 164, 102);
  public static readonly Color COLOR_SPLASH_TEAL = FromRGB255(156, 255, 230);
  public static readonly Color COLOR_SPLASH_GREEN = FromRGB255(148, 255, 175);
  public static readonly Color COLOR_SPLASH_GRAY = FromRGB255(186, 186, 186);
  public static readonly Color COLOR_SPLASH_SHADOW = FromRGB255(112, 104, 139);
  public static readonly Color COLOR_SPLASH_YELLOW = FromRGB255(255, 243, 146);
  public static readonly Color COLOR_SPLASH_PINK = FromRGB255(255, 141, 190);
  public static readonly Color COLOR_BLUE_GRAY = FromRGB255(229, 242, 255);
  public static readonly Color COLOR_SICK_GREEN = FromRGB255(214, 255, 120);

  /// <summary>
  /// These aliases copy the values of fields declared above. C# runs static field initializers in
  /// textual order, so moving an alias above its source would leave it holding the default Color
  /// value. Several schools share a color; for example, utility and ice both use the purple splash.
  /// </summary>
  public static readonly Color ABILITY_OFFENSE = COLOR_SPLASH_RED;
  public static readonly Color ABILITY_EQUIPMENT = COLOR_SPLASH_BROWN;
  public static readonly Color ABILITY_UTILITY = COLOR_SPLASH_PURPLE;
  public static readonly Color ABILITY_MANA = COLOR_SPLASH_BLUE;
  public static readonly Color ABILITY_RESTORATIVE = new Color(255f/255f, 255f/255f, 255f/255f);
  public static readonly Color ABILITY_DEFENSIVE = FromRGB255(109, 216, 136);
  public static readonly Color ABILITY_FIRE = COLOR_SPLASH_ORANGE;
  public static readonly Color ABILITY_ICE = COLOR_SPLASH_PURPLE;
  public static readonly Color ABILITY_ELECTRICITY = COLOR_SPLASH_YELLOW;
  public static readonly Color ABILITY_HOLY = COLOR_SPLASH_PINK;
  public static readonly Color ABILITY_SHADOW = COLOR_SPLASH_SHADOW;
  public static readonly Color ABILITY_POISON = COLOR_SICK_GREEN;

  public static readonly Color OVERLAY_CAVE = FromRGB255(149, 149, 244);
  public static readonly Color OVERLAY_CRYPT = FromRGB255(244, 149, 237);
  public static readonly Color OVERLAY_DESERT = FromRGB255(244, 198, 149);
  public static readonly Color OVERLAY_FOREST = FromRGB255(156, 244, 149);
  public static readonly Color OVERLAY_PLAINS = FromRGB255(149, 228, 244);
  public static readonly Color OVERLAY_SWAMP = FromRGB255(235, 255, 149);

  /// <summary>
  /// Divides each channel by 255f to map 0–255 integers onto Unity's 0–1 float range; for example,
  /// (42, 64, 144) becomes about (0.165, 0.251, 0.565). The three-argument Color constructor leaves
  /// alpha at 1.
  /// </summary>
  public static Color FromRGB255(int r, int g, int b) {
    return new Color(r/255f,g/255f,b/255f);
  }

  /// <summary>
  /// The hex strings feed Unity rich-text tags. Each *_TAG value is the opening tag alone; for
  /// instance, HEALTH_TAG concatenates to &lt;color=#ff7777&gt;, so text wrapped with it must
  /// supply its own closing color tag.
  /// </summary>
  public static readonly string HEALTH_HEX = "#ff7777";
  public static readonly string HEALTH_TAG = "<color=" + HEALTH_HEX + ">";
  public static readonly string STAMINA_HEX = "#77ff77";
  public static readonly string STAMINA_TAG = "<color=" + STAMINA_HEX + ">";
  public static readonly string MANA_HEX = "#0000aa";
  public static readonly string GOLD_HEX = "#888800";
  public static readonly string XP_HEX = "#aa00aa";
  public static readonly string APPROVE_HEX = "#77ff77";
  public static readonly string REJECT_HEX = "#ff7777";
  public static readonly string APPROVE_TAG = "<color=" + APPROVE_HEX + ">";
  public static readonly string REJECT_TAG = "<color=" + REJECT_HEX + ">";
  /// <summary>
  /// MU and MUX are the opening and closing bold tags, placed around a span of text.
  /// </summary>
  public static readonly string MU = "<b>";
  public static readonly string MUX = "</b>";
}
