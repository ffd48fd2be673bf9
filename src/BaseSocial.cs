/////////////////////////////////////////////////////////
/// This is the abstract base class of each social platform.
/////////////////////////////////////////////////////////

using UnityEngine;
using System;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Wraps a platform's social services (authentication, leaderboards, user profiles and
/// achievements) behind one set of calls, with subclasses supplying the platform-specific requests.
/// Each public request logs, calls the matching PlatformSpecific method and passes a protected
/// callback that logs the result and raises the matching event. GetScores and LoadAchievements
/// first check IsAuthenticated. If the player is not signed in, they store a retry of themselves in
/// _afterAuthentication and start authentication, so OnAuthenticated replays the request after
/// success. Loaded user profiles go into the shared UserProfileCache singleton before UsersLoaded
/// fires, while achievement progress goes straight to Unity's Social API.
/// </summary>
public abstract class BaseSocial
{
    public abstract bool IsAuthenticated();

    public abstract void PlatformSpecificAuthenticate(Action<bool> onAuthenticate);
    public abstract void PlatformSpecificGetScores(string leaderboardId, Action<IScore[]> onScoresLoaded);
    public abstract void PlatformSpecificLoadUsers(string[] userIds, System.Action<IUserProfile[]> onUserProfilesLoaded);
    public abstract void PlatformSpecificReportScore(long score, string leaderboardId, Action<bool> onScoreReported);

    /// <summary>
    /// Holds at most one pending action; each Authenticate call replaces it, and OnAuthenticated
    /// clears it only after running it on success.
    /// </summary>
    protected Action _afterAuthentication = null;

    public delegate void OnAuthenticatedHandler(bool success);
    public event OnAuthenticatedHandler Authenticated;
    public virtual void Authenticate(Action afterAuthentication = null)
    {
        // Stored before the platform call so the action is already in place even if the platform
        // invokes the callback immediately.
        _afterAuthentication = afterAuthentication;

        // Authenticate, and proceed through with the queued up request after getting back success state
        PlatformSpecificAuthenticate(OnAuthenticated);
    }

    protected void OnAuthenticated(bool success)
    {
        LogView.Instance.LogMessage("Authentication: " + success);


        // On failure the queued action is not run and stays stored until the next Authenticate
        // call overwrites it.
        if (_afterAuthentication != null && success)
        {
            LogView.Instance.LogMessage("Calling post-authentication success method");
            // Runs before the Authenticated event, so a retried request such as GetScores is
            // started before subscribers hear the result; it is cleared afterwards so a later
            // authentication does not replay it.
            _afterAuthentication();
            _afterAuthentication = null;
        }
        if (Authenticated != null) Authenticated(success);
    }

    public void GetScores(string leaderboardId)
    {
        LogView.Instance.LogMessage("Attempting to get scores for " + leaderboardId);

        if (!IsAuthenticated())
        {
            LogView.Instance.LogMessage("Player must authenticate before getting scores");
            // get them authenticated then call method again
            Authenticate(() => {
            	GetScores(leaderboardId);
            });
        }
        else
        {
            LogView.Instance.LogMessage("Getting scores immediately, since player is already authenticated");
            PlatformSpecificGetScores(leaderboardId, OnScoresLoaded);
        }
    }

    public delegate void OnScoresLoadedHandler(IScore[] scores);
    public event OnScoresLoadedHandler ScoresLoaded;
    protected void OnScoresLoaded(IScore[] scores)
    {
        // The platform must pass a non-null array here, since its Length is read for the log.
        LogView.Instance.LogMessage(scores.Length + " scores were retrieved");

        if (ScoresLoaded != null)
        {
            ScoresLoaded(scores);
        }        
    }

    public void LoadUsers(string[] userIds)
    {
        LogView.Instance.LogMessage("Requesting information about users");
        PlatformSpecificLoadUsers(userIds, OnUsersLoaded);
    }

    public delegate void OnUsersLoadedHandler();
    public event OnUsersLoadedHandler UsersLoaded;

    protected void OnUsersLoaded(IUserProfile[] profiles)
    {
        LogView.Instance.LogMessage("Load users finished with " + profiles.Length + " users");

        // load the users up in the cache.
        foreach (IUserProfile profile in profiles)
        {
            // Profiles are cached before UsersLoaded fires, so handlers can read them from the
            // cache; the event itself carries no data.
            Singleton<UserProfileCache>.Instance.Add(profile);
        }

        // Notify others to access user profiles
        if (UsersLoaded != null) UsersLoaded();
    }


    public void ReportScore(long score, string leaderboardId)
    {
        LogView.Instance.LogMessage("Reporting a score to " + leaderboardId + " of " + score);
        // The outcome is only logged; no event is raised for score reports.
        PlatformSpecificReportScore(score, leaderboardId, OnScoreReported);       
    }

    protected void OnScoreReported(bool success)
    {
        LogView.Instance.LogMessage("Logged score? " + success);
    }


    public delegate void OnErrorLoadingScoresHandler();
    public event OnErrorLoadingScoresHandler ErrorLoadingScores;
    /// <summary>
    /// Protected so a subclass can signal a failed score request; it logs and then raises
    /// ErrorLoadingScores.
    /// </summary>
    protected void OnErrorLoadingScores()
    {
        LogView.Instance.LogMessage("Failed to retrieve scores");
        if (ErrorLoadingScores != null) ErrorLoadingScores();
    }

    /// <summary>
    /// Reports progress toward the achievement.
    /// </summary>
    public void ReportProgress(string achievementId, float progress)
    {
        Social.ReportProgress(achievementId, progress, OnProgressReported);
    }

    public void NotifyAchievementCompleted(string achievementId) {

        // Completions are not reported while the session is a daily one.
        if (!Singleton<Session>.Instance.IsDaily) {
            // 100 marks the achievement fully complete on Unity's progress scale of 0 to 100.
            Social.ReportProgress(achievementId, 100.0, OnProgressReported);
        }
    }

    private void OnProgressReported(bool success)
    {
    }

    public delegate void OnAchievementsLoadedHandler(IAchievement[] achievements);
    public event OnAchievementsLoadedHandler AchievementedLoaded;

    public void LoadAchievements()
    {
        Debug.Log("LoadAchievements was called");
        LogView.Instance.LogMessage("LoadAchievements() in BaseSocial called");
        if (!IsAuthenticated())
        {
            LogView.Instance.LogMessage("Player must authenticate before getting achievements");
            // get them authenticated then call the method again
            Authenticate(() => LoadAchievements());
        }
        else
        {
            LogView.Instance.LogMessage("Getting achievements immediately, since player is already authenticated");
            PlatformSpecificLoadAchievements(OnAchievementsLoaded);
        }
    }

    public void OnAchievementsLoaded(IAchievement[] achievements)
    {
        LogView.Instance.LogMessage("Received achievements");
        LogView.Instance.LogMessage(achievements.Length + " achievements received");

        if (AchievementedLoaded != null)
        {
            // Subscribers are notified before the per-achievement log lines are written.
            AchievementedLoaded(achievements);
            LogView.Instance.LogMessage("notified someone about the achievements");
        }

        foreach (var ach in achievements)
        {
            LogView.Instance.LogMessage("achievement loaded: " + ach.id + " " + ach.completed + " " + ach.percentCompleted);
        }
    }

    /// <summary>
    /// The virtual default uses Unity's Social API; a platform subclass can override it with its
    /// own request.
    /// </summary>
    public virtual void PlatformSpecificLoadAchievements(System.Action<IAchievement[]> onAchievementsLoaded)
    {
        Social.LoadAchievements(onAchievementsLoaded);
    }
}
