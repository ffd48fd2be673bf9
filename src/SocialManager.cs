using System.Collections.Generic;

/// <summary>
/// Holds the platform config (leaderboard and achievement ids) and the social platform in use.
/// </summary>
public class SocialManager : Singleton<SocialManager> {
    public Config CurrentConfig = new global::Config.Local();
    public BaseSocial CurrentSocial = new UnitySocial();

    /// <summary>
    /// Maps the game's achievement keys to one platform's ids.
    /// </summary>
    public class Config {
        public string LeaderboardId;
        private readonly Dictionary<string, string> _achievementIds = new Dictionary<string, string>();

        protected void AddAchievement(string key, string platformId) {
            _achievementIds[key] = platformId;
        }

        public string GetAchievementId(string key) {
            return _achievementIds[key];
        }
    }
}
