/// <summary>
/// Defines the game's internal achievement keys and three SocialManager.Config subclasses, one each
/// for iOS, Android and local use, that map those keys to platform achievement identifiers and set
/// a leaderboard id. Each subclass constructor sets LeaderboardId, then calls AddAchievement once
/// for every one of the seventeen keys, so all three configurations cover the same achievements.
/// The second AddAchievement argument is the identifier registered for that platform; iOS and local
/// register identical identifiers but different leaderboard ids. Adding an achievement needs a key
/// here and an AddAchievement line in all three constructors.
/// </summary>
public class Config {
  public static readonly string ACHIEVEMENT_COMPLETE_TUTORIAL = "complete_tutorial";
  public static readonly string ACHIEVEMENT_BEAT_WITCH = "witch";
  public static readonly string ACHIEVEMENT_BEAT_TREANT = "treant";
  public static readonly string ACHIEVEMENT_BEAT_GHOSTKING = "ghostking";
  public static readonly string ACHIEVEMENT_BEAT_LLAMATAUR = "llamataur";
  public static readonly string ACHIEVEMENT_BEAT_DRAGON = "dragon";
  public static readonly string ACHIEVEMENT_BEAT_GENIE = "genie";
  public static readonly string ACHIEVEMENT_BEAT_LICH = "lich";

  public static readonly string ACHIEVEMENT_WIN_WARRIOR = "warrior";
  public static readonly string ACHIEVEMENT_WIN_ROGUE = "rogue";
  public static readonly string ACHIEVEMENT_WIN_MAGE = "mage";
  public static readonly string ACHIEVEMENT_WIN_PRIEST = "priest";
  public static readonly string ACHIEVEMENT_WIN_NECROMANCER = "necromancer";

  public static readonly string ACHIEVEMENT_WIN_THIN = "thin";
  public static readonly string ACHIEVEMENT_WIN_PHAT = "phat";
  public static readonly string ACHIEVEMENT_WIN_GEAR = "gear";

  public static readonly string ACHIEVEMENT_UNLOCK_CARD = "unlock_card";

  public class Ios : SocialManager.Config {
    public Ios() {
      LeaderboardId = "topscores_necro";
      AddAchievement(ACHIEVEMENT_COMPLETE_TUTORIAL, "complete_tutorial");
      AddAchievement(ACHIEVEMENT_BEAT_WITCH, "beat_witch");
      AddAchievement(ACHIEVEMENT_BEAT_TREANT, "beat_treant");
      AddAchievement(ACHIEVEMENT_BEAT_GENIE, "beat_genie");
      AddAchievement(ACHIEVEMENT_BEAT_DRAGON, "beat_dragon");
      AddAchievement(ACHIEVEMENT_BEAT_GHOSTKING, "beat_ghostking");
      AddAchievement(ACHIEVEMENT_BEAT_LLAMATAUR, "beat_llamataur");
      AddAchievement(ACHIEVEMENT_BEAT_LICH, "beat_lich");
      AddAchievement(ACHIEVEMENT_WIN_MAGE, "win_mage");
      AddAchievement(ACHIEVEMENT_WIN_PRIEST, "win_priest");
      AddAchievement(ACHIEVEMENT_WIN_ROGUE, "win_rogue");
      AddAchievement(ACHIEVEMENT_WIN_WARRIOR, "win_warrior");
      AddAchievement(ACHIEVEMENT_WIN_NECROMANCER, "win_necromancer");
      AddAchievement(ACHIEVEMENT_WIN_THIN, "win_thin");
      AddAchievement(ACHIEVEMENT_WIN_PHAT, "win_phat");
      AddAchievement(ACHIEVEMENT_WIN_GEAR, "win_gear");
      AddAchievement(ACHIEVEMENT_UNLOCK_CARD, "unlock_card");
    }
  }
  public class Android : SocialManager.Config {
    public Android() {
      LeaderboardId = "ANDROID_LEADERBOARD_ID";
      AddAchievement(ACHIEVEMENT_COMPLETE_TUTORIAL, "ANDROID_ACHIEVEMENT_ID_COMPLETE_TUTORIAL");
      AddAchievement(ACHIEVEMENT_BEAT_WITCH, "ANDROID_ACHIEVEMENT_ID_BEAT_WITCH");
      AddAchievement(ACHIEVEMENT_BEAT_TREANT, "ANDROID_ACHIEVEMENT_ID_BEAT_TREANT");
      AddAchievement(ACHIEVEMENT_BEAT_GENIE, "ANDROID_ACHIEVEMENT_ID_BEAT_GENIE");
      AddAchievement(ACHIEVEMENT_BEAT_DRAGON, "ANDROID_ACHIEVEMENT_ID_BEAT_DRAGON");
      AddAchievement(ACHIEVEMENT_BEAT_GHOSTKING, "ANDROID_ACHIEVEMENT_ID_BEAT_GHOSTKING");
      AddAchievement(ACHIEVEMENT_BEAT_LLAMATAUR, "ANDROID_ACHIEVEMENT_ID_BEAT_LLAMATAUR");
      AddAchievement(ACHIEVEMENT_BEAT_LICH, "ANDROID_ACHIEVEMENT_ID_BEAT_LICH");
      AddAchievement(ACHIEVEMENT_WIN_MAGE, "ANDROID_ACHIEVEMENT_ID_WIN_MAGE");
      AddAchievement(ACHIEVEMENT_WIN_PRIEST, "ANDROID_ACHIEVEMENT_ID_WIN_PRIEST");
      AddAchievement(ACHIEVEMENT_WIN_ROGUE, "ANDROID_ACHIEVEMENT_ID_WIN_ROGUE");
      AddAchievement(ACHIEVEMENT_WIN_WARRIOR, "ANDROID_ACHIEVEMENT_ID_WIN_WARRIOR");
      AddAchievement(ACHIEVEMENT_WIN_NECROMANCER, "ANDROID_ACHIEVEMENT_ID_WIN_NECROMANCER");
      AddAchievement(ACHIEVEMENT_WIN_THIN, "ANDROID_ACHIEVEMENT_ID_WIN_THIN");
      AddAchievement(ACHIEVEMENT_WIN_PHAT, "ANDROID_ACHIEVEMENT_ID_WIN_PHAT");
      AddAchievement(ACHIEVEMENT_WIN_GEAR, "ANDROID_ACHIEVEMENT_ID_WIN_GEAR");
      AddAchievement(ACHIEVEMENT_UNLOCK_CARD, "ANDROID_ACHIEVEMENT_ID_UNLOCK_CARD");
    }
  }
  public class Local : SocialManager.Config {
    public Local() {
      LeaderboardId = "ABC";
      AddAchievement(ACHIEVEMENT_COMPLETE_TUTORIAL, "complete_tutorial");
      AddAchievement(ACHIEVEMENT_BEAT_WITCH, "beat_witch");
      AddAchievement(ACHIEVEMENT_BEAT_TREANT, "beat_treant");
      AddAchievement(ACHIEVEMENT_BEAT_GENIE, "beat_genie");
      AddAchievement(ACHIEVEMENT_BEAT_DRAGON, "beat_dragon");
      AddAchievement(ACHIEVEMENT_BEAT_GHOSTKING, "beat_ghostking");
      AddAchievement(ACHIEVEMENT_BEAT_LLAMATAUR, "beat_llamataur");
      AddAchievement(ACHIEVEMENT_BEAT_LICH, "beat_lich");
      AddAchievement(ACHIEVEMENT_WIN_MAGE, "win_mage");
      AddAchievement(ACHIEVEMENT_WIN_PRIEST, "win_priest");
      AddAchievement(ACHIEVEMENT_WIN_ROGUE, "win_rogue");
      AddAchievement(ACHIEVEMENT_WIN_WARRIOR, "win_warrior");
      AddAchievement(ACHIEVEMENT_WIN_NECROMANCER, "win_necromancer");
      AddAchievement(ACHIEVEMENT_WIN_THIN, "win_thin");
      AddAchievement(ACHIEVEMENT_WIN_PHAT, "win_phat");
      AddAchievement(ACHIEVEMENT_WIN_GEAR, "win_gear");
      AddAchievement(ACHIEVEMENT_UNLOCK_CARD, "unlock_card");
    }
  }
}
