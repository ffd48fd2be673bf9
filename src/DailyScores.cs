/*
 * Uploads and downloads daily-challenge scores over HTTP through Unity coroutines. ReportScore
 * builds a DailyScore for the session's daily seed, stores it as PersistentData's last score and
 * starts an upload. ReportSavedScore resends that stored score if it is not yet marked as
 * reported. The shared reporting flag stops ReportSavedScore from starting a second upload while
 * one is running. FetchScores asks for up to six entries for a date and passes the parsed board to
 * a callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SocialPlatforms;

public static class DailyScores {

	private static readonly string scoreboardUrl = "https://scoreboard.example/";
	private static readonly string dailyScoreUrl = scoreboardUrl + "dailyScore";
	private static readonly string dailyScoresUrl = scoreboardUrl + "dailyScores";
	private static bool reporting = false;

	public static void ReportScore(bool Abandon = false) {
		var data = PersistentData.Instance;
		// Only one score is reported per daily seed. If the stored score already has today's seed,
		// a later report or abandon is ignored even when the earlier upload failed, which leaves
		// any retry to ReportSavedScore.
		if (data.LastDailyScore != null && data.LastDailyScore.Path.Date == Session.Instance.DailySeed) {
			return;
		}

		var score = new DailyScore(Session.Instance.DailySeed);
		// An abandoned run posts a score of 0 instead of the gems earned.
		if (Abandon) {
			score.Data.Score = 0;
		} else {
			score.Data.Score = Stats.GemsEarned();
		}
		score.Data.UserName = data.UserName;
		data.LastDailyScore = score;
		CoroutineHandler.Instance.StartCoroutine(StartReportScore());
	}

	public static void ReportSavedScore() {
		var score = PersistentData.Instance.LastDailyScore;
		if (score != null && !score.Reported && !reporting) {
			CoroutineHandler.Instance.StartCoroutine(StartReportScore());
		}
	}

	private static IEnumerator StartReportScore() {
		reporting = true;

		var score = PersistentData.Instance.LastDailyScore;
		var json = JsonUtility.ToJson(score);
		var body = json;

		// Put attaches the JSON string as the raw upload body, and the method is then switched so
		// the same body is sent as a POST.
		using (var www = UnityWebRequest.Put(dailyScoreUrl, body)) {
			www.method = "POST";
			www.SetRequestHeader("Content-Type", "application/json");
			yield return www.SendWebRequest();
			if(www.isNetworkError || www.isHttpError) {
				Debug.Log(www.error);
			} else {
				// Reported is set only on success, so a failed upload stays eligible for
				// ReportSavedScore.
				score.Reported = true;
			}
		}
		// The flag is cleared whether the request succeeded or failed.
		reporting = false;
	}

	public static void FetchScores(int date, Action<DailyScoreboard> action) {
		CoroutineHandler.Instance.StartCoroutine(StartFetchScores(date, action));
	}

	private static IEnumerator StartFetchScores(int date, Action<DailyScoreboard> action) {
		var Data = PersistentData.Instance;
		var limit = 6;

		var urlArgs = "?date=" + date + "&Build=" + Session.BuildNumber + "&UserId=" + Data.UserId + "&limit=" + limit;

		using (var www = UnityWebRequest.Get(dailyScoresUrl + urlArgs)) {
			yield return www.SendWebRequest();
			// On error the callback is never invoked.
			if(www.isNetworkError || www.isHttpError) {
				Debug.Log(www.error);
			} else {
				DailyScoreboard scoreboard = JsonUtility.FromJson<DailyScoreboard> (www.downloadHandler.text);
				action(scoreboard);
			}
		}
	}
}
