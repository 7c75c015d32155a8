// GooglePlay's buttons on the menu against the sign-in stand-in.
using System.Linq;
using UnityEngine;
using Xunit;

public class GooglePlayTests
{
    /// <summary>
    /// Signs in through the menu's buttons, checks what each reporting and showing button prints,
    /// then signs out and checks that the same buttons print nothing.
    /// </summary>
    [Fact]
    public void MenuButtonsSignInReportAndShowUntilLogOut()
    {
        TestHost.Start();
        Host.LoadScene("Menu_fases");
        Host.Step();

        // Posted before signing in; the exact list below covers all output since the start, so
        // this post must add no Google Play line.
        TestHost.Click("Post5000");
        TestHost.Click("Login");
        Assert.Contains("log: You've successfully logged in", TestHost.Output);
        Assert.True(Social.localUser.authenticated);

        TestHost.Click("UnlockAchievement");
        TestHost.Click("Press5Times");
        TestHost.Click("Post5000");
        TestHost.Click("ShowAchievements");
        TestHost.Click("ShowLeaderBoard");
        TestHost.Click("ShowSpecificLeaderBoard");
        // Only lines starting with Google Play are compared, and their order must match.
        Assert.Equal(new[]
        {
            "Google Play leaderboard YOUR_LEADERBOARD_ID: Local Player 5000",
            "Google Play achievements: Your unique achievement id 100%, Your unique achievement id 5 steps",
            "Google Play leaderboards: YOUR_LEADERBOARD_ID Local Player 5000",
            "Google Play leaderboard YOUR_LEADERBOARD_ID: Local Player 5000",
        }, TestHost.Output.Where(line => line.StartsWith("Google Play")));

        TestHost.Click("LogOut");
        // Counted after LogOut, so anything LogOut itself prints is excluded; ShowLeaderBoard is
        // not among the clicks that follow.
        int lines = TestHost.Output.Count;
        foreach (var button in new[] { "UnlockAchievement", "Press5Times", "Post5000", "ShowAchievements", "ShowSpecificLeaderBoard" })
            TestHost.Click(button);
        Assert.False(Social.localUser.authenticated);
        // An equal count means the five clicks printed no line of any kind, not only no Google
        // Play line.
        Assert.Equal(lines, TestHost.Output.Count);
    }
}
