/*
 * Holds a fetched daily leaderboard, and a static Refresh that caches it in the session. Refresh
 * forces a fetch when no board is cached or the cached board is for another date. When it fetches,
 * it sets the session board only in the callback and then raises Fetched.
 */
using System;
using UnityEngine;

[Serializable]
public class DailyScoreboard {

	public int Date;
	public DailyScore.DailyData[] Scores;
	public int Count;
	public int Rank;

	public delegate void OnFetchedHandler();
	public static event OnFetchedHandler Fetched;

	public static void Refresh(bool Force = false) {
		int date = DailyChallengeUtil.GetDailySeed();

		if (Session.Instance.DailyScoreboard == null || Session.Instance.DailyScoreboard.Date != date) {
			Force = true;
		}

		if (Force) {
			// Because the board is cleared first, the session holds no board until the response
			// arrives, and none at all if the request fails.
			Session.Instance.DailyScoreboard = null;
			DailyScores.FetchScores(date, scoreboard => {
				Session.Instance.DailyScoreboard = scoreboard;
				if (Fetched != null) {
					Fetched();
				}
			});
		}
	}
}
