// Stands in for Unity's UnityEngine.SocialPlatforms interfaces (IUserProfile, ILocalUser, IAchievement, IScore) and the GameCenter namespace.
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface IUserProfile
    {
        string userName { get; }
        string id { get; }
    }

    public interface ILocalUser : IUserProfile
    {
        void Authenticate(Action<bool> callback);
        bool authenticated { get; }
    }

    public interface IAchievement
    {
        void ReportProgress(Action<bool> callback);
        string id { get; set; }
        double percentCompleted { get; set; }
        bool completed { get; }
        bool hidden { get; }
        DateTime lastReportedDate { get; }
    }

    public interface IScore
    {
        void ReportScore(Action<bool> callback);
        string leaderboardID { get; set; }
        long value { get; set; }
        DateTime date { get; }
        string formattedValue { get; }
        string userID { get; }
        int rank { get; }
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    /// <summary>The game names this namespace only in a using line; it calls none of GameCenterPlatform.</summary>
    internal static class GameCenterPlaceholder { }
}
