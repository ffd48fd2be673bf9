// Stands in for Unity's UnityEngine.Social: a local platform service kept in social.json under Application.persistentDataPath; callbacks answer on the next frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine.SocialPlatforms;
using UnityEngine.Stubs;

namespace UnityEngine
{
    public static class Social
    {
        public static ILocalUser localUser { get { return SocialService.localUser; } }

        public static void LoadUsers(string[] userIDs, Action<IUserProfile[]> callback)
        {
            var users = SocialService.Load().Users;
            // Ids with no entry are left out of the result, and the only users known are those who
            // have signed in here, as recorded in social.json.
            var found = userIDs.Where(users.ContainsKey).Select(id => (IUserProfile)new SocialService.Profile(id, users[id])).ToArray();
            SocialService.Later(() => callback?.Invoke(found));
        }

        /// <summary>Progress is a percentage; 100 or more completes the signed-in user's achievement. The highest report is kept.</summary>
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            bool ok = localUser.authenticated;
            if (ok) {
                var store = SocialService.Load();
                var a = store.Achievements.FirstOrDefault(x => x.id == achievementID && x.userID == localUser.id);
                if (a == null) store.Achievements.Add(a = new SocialService.Achievement { id = achievementID, userID = localUser.id });
                a.percentCompleted = Math.Max(a.percentCompleted, progress);
                a.lastReportedDate = DateTime.Now;
                SocialService.Save(store);
                StubLog.Write("Social", "achievement " + achievementID + " " + progress + "%");
            }
            SocialService.Later(() => callback?.Invoke(ok));
        }

        public static void LoadAchievements(Action<IAchievement[]> callback)
        {
            var list = localUser.authenticated ? SocialService.Load().Achievements.Where(x => x.userID == localUser.id).ToArray<IAchievement>() : new IAchievement[0];
            SocialService.Later(() => callback?.Invoke(list));
        }

        /// <summary>Keeps each user's best score on the board.</summary>
        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            bool ok = localUser.authenticated;
            if (ok) {
                var store = SocialService.Load();
                var s = store.Scores.FirstOrDefault(x => x.leaderboardID == board && x.userID == localUser.id);
                if (s == null) store.Scores.Add(s = new SocialService.Score { leaderboardID = board, userID = localUser.id, value = long.MinValue });
                if (score > s.value) { s.value = score; s.date = DateTime.Now; }
                SocialService.Save(store);
                StubLog.Write("Social", "score " + score + " on " + board);
            }
            SocialService.Later(() => callback?.Invoke(ok));
        }

        /// <summary>The board's scores, best first, ranked from 1.</summary>
        public static void LoadScores(string leaderboardID, Action<IScore[]> callback)
        {
            var scores = SocialService.Load().Scores.Where(x => x.leaderboardID == leaderboardID).OrderByDescending(x => x.value).ToArray();
            for (int i = 0; i < scores.Length; i++) scores[i].rank = i + 1;
            SocialService.Later(() => callback?.Invoke(scores.ToArray<IScore>()));
        }
    }

    /// <summary>The stand-in's store and its deferred callbacks (not a Unity API).</summary>
    internal static class SocialService
    {
        internal class Store
        {
            public Dictionary<string, string> Users = new Dictionary<string, string>();
            public List<Achievement> Achievements = new List<Achievement>();
            public List<Score> Scores = new List<Score>();
        }

        internal class Profile : IUserProfile
        {
            public Profile(string id, string userName) { this.id = id; this.userName = userName; }
            public string id { get; protected set; }
            public string userName { get; protected set; }
        }

        internal class LocalUser : Profile, ILocalUser
        {
            public LocalUser() : base("0", "") { }
            public bool authenticated { get; private set; }

            /// <summary>Signs in the user named by env var GAME_USER_NAME (default "Player"), with an id made from the name.</summary>
            public void Authenticate(Action<bool> callback)
            {
                // The sign-in always succeeds here, one frame later, with the name taken from
                // GAME_USER_NAME; a platform service can fail or be cancelled and then passes
                // false.
                Later(() => {
                    userName = Environment.GetEnvironmentVariable("GAME_USER_NAME") ?? "Player";
                    uint h = 2166136261;
                    // The id depends on the name alone, so the same GAME_USER_NAME gives the same
                    // id in every run, whereas a platform gives out its own account id.
                    foreach (char c in userName) h = (h ^ c) * 16777619;
                    id = "G:" + h;
                    authenticated = true;
                    var store = Load();
                    store.Users[id] = userName;
                    Save(store);
                    StubLog.Write("Social", "signed in " + userName + " (" + id + ")");
                    callback?.Invoke(true);
                });
            }
        }

        internal class Achievement : IAchievement
        {
            public string userID { get; set; }
            public string id { get; set; }
            public double percentCompleted { get; set; }
            public DateTime lastReportedDate { get; set; }
            public bool completed { get { return percentCompleted >= 100.0; } }
            /// <summary>
            /// This is always false here; on a platform it depends on how the achievement is
            /// defined there.
            /// </summary>
            public bool hidden { get { return false; } }
            public void ReportProgress(Action<bool> callback) { Social.ReportProgress(id, percentCompleted, callback); }
        }

        internal class Score : IScore
        {
            public string leaderboardID { get; set; }
            public long value { get; set; }
            public DateTime date { get; set; }
            public string userID { get; set; }
            public int rank { get; set; }
            public string formattedValue { get { return value.ToString(); } }
            public void ReportScore(Action<bool> callback) { Social.ReportScore(value, leaderboardID, callback); }
        }

        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true };
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "social.json"); } }

        internal static Store Load()
        {
            return File.Exists(FilePath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath), options) : new Store();
        }

        internal static void Save(Store store)
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(store, options));
        }

        static readonly List<Action> pending = new List<Action>();
        internal static LocalUser localUser = new LocalUser();

        // Callbacks run in the next frame (after Update); a reset signs the user out.
        static SocialService()
        {
            Engine.FrameHooks.Add(() => {
                var now = pending.ToArray();
                pending.Clear();
                foreach (var a in now) a();
            });
            Engine.ResetHooks.Add(() => { pending.Clear(); localUser = new LocalUser(); });
            Engine.BusyChecks.Add(() => pending.Count > 0);
        }

        /// <summary>Runs the callback in the next frame, as a platform service answers later.</summary>
        internal static void Later(Action action) { pending.Add(action); }
    }
}
