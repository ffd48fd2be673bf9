using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using UnityEngine;
using Xunit;

public class DailyTests {
    /// <summary>The scoreboard stand-in as a child process on a free port, stopped on Dispose.</summary>
    sealed class Server : IDisposable {
        static readonly HttpClient Http = new HttpClient();
        readonly Process process;
        public readonly string Url;

        public Server() {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            var data = Path.Combine(Path.GetTempPath(), "scoreboard-test-" + Guid.NewGuid() + ".json");
            var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
            foreach (var arg in new[] { Path.Combine(AppContext.BaseDirectory, "Scoreboard.dll"), "--port", port.ToString(), "--data", data }) {
                start.ArgumentList.Add(arg);
            }
            process = Process.Start(start);
            process.StandardOutput.ReadLine();
        }

        public string Board() {
            return Http.GetStringAsync(Url + "dailyScores?date=" + DailyChallengeUtil.GetDailySeed() + "&UserId=" + PersistentData.Instance.UserId).Result;
        }

        public void Post(string userId, string userName, int score) {
            var json = "{\"Path\":{\"Build\":\"100\",\"Date\":" + DailyChallengeUtil.GetDailySeed() + ",\"UserId\":\"" + userId + "\"},\"Data\":{\"Score\":" + score + ",\"UserName\":\"" + userName + "\"}}";
            Http.PostAsync(Url + "dailyScore", new StringContent(json, Encoding.UTF8, "application/json")).Result.EnsureSuccessStatusCode();
        }

        public void Dispose() {
            process.Kill();
            process.WaitForExit();
        }
    }

    /// <summary>From a fresh start with the daily challenge unlocked to its confirmation dialog.</summary>
    static void OpenDailyDialog(string scoreboardUrl = null, string[] mods = null) {
        TestGame.Start();
        if (scoreboardUrl != null) {
            Environment.SetEnvironmentVariable("SCOREBOARD_URL", scoreboardUrl);
        }
        PersistentData.Instance.IsTutorialFinished = true;
        PersistentData.Instance.ForceUnlockDailyChallenge = true;
        for (int i = 0; mods != null && i < mods.Length; i++) {
            DailyChallengeManager.Instance.ModsDebugOverride[i] = DailyModifiers.ModById(mods[i]);
        }
        while (Engine.Find("DailyChallenge") == null) {
            TestGame.Tap("StartButton");
        }
        TestGame.Tap("DailyChallenge");
    }

    [Fact]
    public void DailyChallengeShowsTheDayAndPostsAnAbandonedRunToTheBoard() {
        using (var server = new Server()) {
            server.Post("someone-else", "Alice", 42);
            OpenDailyDialog(server.Url);
            var manager = DailyChallengeManager.Instance;
            var dialog = UnityEngine.Object.FindObjectOfType<ConfirmDailyDialog>();
            var screen = GamePlayer.Screen();
            Assert.Contains("Name: " + HeroFactory.CreateHero(DailyChallengeUtil.GetDailyHeroClass()).GetAlternateName(manager.AltHeroIndex), screen);
            Assert.Contains("Username: Alice", screen);
            Assert.Contains("Score: 42", screen);
            Assert.Contains("remaining", screen);
            Assert.Equal(manager.Mods.Select(mod => mod.IconName.Split('/').Last()), dialog.DailyModIcons.Take(3).Select(icon => icon.sprite.name));

            TestGame.Tap("ConfirmButton");
            Assert.True(Session.Instance.IsDaily);
            Assert.Equal(manager.Difficulty, Session.Instance.DifficultyLevel);
            TestGame.Tap("DailyModIconOverlay(Clone)");
            screen = GamePlayer.Screen();
            foreach (var mod in manager.Mods) {
                Assert.Contains("Name: " + mod.Name, screen);
            }

            TestGame.Tap("ContinueButton");
            TestGame.Tap("SettingsButton");
            TestGame.Tap("QuitButton");
            Assert.False(Session.Instance.IsSaved);
            Assert.Contains("\"Score\":0,\"UserName\":\"Player\",\"IsYou\":true", server.Board());
            TestGame.Tap("StartButton");
            TestGame.Tap("DailyChallenge");
            screen = GamePlayer.Screen();
            Assert.Contains("Username: Alice\nScore: 42", screen.Replace("\r", ""));
            Assert.Contains("Username: Player\nScore: 0", screen.Replace("\r", ""));
        }
    }
}
