/*
 * Wraps Google Play Games sign-in, achievements and leaderboards in public methods. Start
 * activates PlayGamesPlatform so that the Social API calls route to Google Play Games. The
 * reporting methods do nothing unless the local user has signed in through Login. Results are only
 * logged or used to open a leaderboard, and failed calls are not retried.
 */
using UnityEngine;
using GooglePlayGames;

public class GooglePlay : MonoBehaviour
{
    public GUISkin skin;
    /// <summary>
    /// Identifiers passed to the reporting calls; they must match the ones registered for the game
    /// on Google Play.
    /// </summary>
    string leaderboard = "YOUR_LEADERBOARD_ID";
    string achievement = "Your unique achievement id";
    string incremental = "Your unique achievement id";
    public int incrementalCount = 5;

    void Start()
    {
        GooglePlayGames.PlayGamesPlatform.Activate();
    }

    public void Login()
    {
        // Authentication completes asynchronously, and the callback only logs the outcome.
        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                Debug.Log("You've successfully logged in");
            }
            else
            {
                Debug.Log("Login failed for some reason");
            }
        });
    }
    public void UnlockAchievement()
    {
        if (Social.localUser.authenticated)
        {
            // A progress of 100 marks the achievement as fully unlocked.
            Social.ReportProgress(achievement, 100, (bool success) =>
            {

                if (success)
                {
                    Debug.Log("You've successfully logged in");
                }
                else
                {
                    Debug.Log("Login failed for some reason");
                }
            });
        }

    }

    public void Press5Times()
    {
        if (Social.localUser.authenticated)
        {
            // Adds 5 steps to the incremental achievement, and the result is ignored.
            PlayGamesPlatform.Instance.IncrementAchievement(incremental, 5, (bool success) =>
            {
            });
        }

    }
    public void Post5000()
    {
        if (Social.localUser.authenticated)
        {
            // Posts a fixed score of 5000 and opens this leaderboard only when the post succeeds.
            Social.ReportScore(5000, leaderboard, (bool success) =>
            {
                if (success)
                {
                    PlayGamesPlatform.Instance.ShowLeaderboardUI(leaderboard);
                }
                else
                {

                }
            });
        }
    }
    public void ShowLeaderBoard()
    {
        // Shows every leaderboard, while ShowSpecificLeaderBoard opens only the configured one.
        Social.ShowLeaderboardUI();
    }
    public void ShowSpecificLeaderBoard()
    {
        PlayGamesPlatform.Instance.ShowLeaderboardUI(leaderboard);
    }
    public void ShowAchievements()
    {
        Social.ShowAchievementsUI();
    }
    public void LogOut()
    {
        PlayGamesPlatform.Instance.SignOut();
    }
}
