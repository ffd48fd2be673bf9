/*
 * A BaseSocial backend that passes each platform call straight to Unity's static Social API and
 * its local user. The caller's callbacks are handed through unchanged, so results arrive whenever
 * the platform answers. Authentication status is read live from Social.localUser and is not stored
 * here.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

/// <summary>
/// The social platform reached through Unity's Social API.
/// </summary>
public class UnitySocial : BaseSocial {
    public override bool IsAuthenticated() {
        return Social.localUser.authenticated;
    }

    public override void PlatformSpecificAuthenticate(Action<bool> onAuthenticate) {
        Social.localUser.Authenticate(onAuthenticate);
    }

    public override void PlatformSpecificGetScores(string leaderboardId, Action<IScore[]> onScoresLoaded) {
        Social.LoadScores(leaderboardId, onScoresLoaded);
    }

    public override void PlatformSpecificLoadUsers(string[] userIds, Action<IUserProfile[]> onUserProfilesLoaded) {
        Social.LoadUsers(userIds, onUserProfilesLoaded);
    }

    public override void PlatformSpecificReportScore(long score, string leaderboardId, Action<bool> onScoreReported) {
        Social.ReportScore(score, leaderboardId, onScoreReported);
    }
}
