/*
 * Stand-in for Google Play Games (GooglePlayGames.PlayGamesPlatform): the Social platform once activated.
 * Authenticate signs in a local player; achievements and scores are kept in memory while the program runs;
 * the UI calls print (through Host.Output) what the service would show. Signed out, the calls that need a
 * player fail and keep nothing. Host.Reset() forgets everything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        static PlayGamesPlatform instance;

        bool signedIn;
        readonly Dictionary<string, double> progress = new Dictionary<string, double>();
        readonly Dictionary<string, int> steps = new Dictionary<string, int>();
        readonly Dictionary<string, long> scores = new Dictionary<string, long>();

        static PlayGamesPlatform()
        {
            Host.Resetting += () =>
            {
                if (Social.Active == instance)
                {
                    Social.Active = null;
                }
                instance = null;
            };
        }

        PlayGamesPlatform()
        {
        }

        public static PlayGamesPlatform Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PlayGamesPlatform();
                }
                return instance;
            }
        }

        // Makes this the platform behind UnityEngine.Social.
        public static void Activate()
        {
            Social.Active = Instance;
        }

        public ILocalUser localUser
        {
            get { return this; }
        }

        public string userName
        {
            get { return signedIn ? "Local Player" : ""; }
        }

        public bool authenticated
        {
            get { return signedIn; }
        }

        public void Authenticate(Action<bool> callback)
        {
            signedIn = true;
            callback(true);
        }

        public void SignOut()
        {
            signedIn = false;
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (signedIn)
            {
                this.progress[achievementID] = progress;
            }
            callback(signedIn);
        }

        public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
        {
            if (signedIn)
            {
                int done;
                this.steps.TryGetValue(achievementID, out done);
                this.steps[achievementID] = done + steps;
            }
            callback(signedIn);
        }

        // Keeps the player's best score on each leaderboard.
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (signedIn)
            {
                long best;
                if (!scores.TryGetValue(board, out best) || score > best)
                {
                    scores[board] = score;
                }
            }
            callback(signedIn);
        }

        public void ShowAchievementsUI()
        {
            Print("achievements: " + List(progress.Select(entry => entry.Key + " " + entry.Value + "%")
                .Concat(steps.Select(entry => entry.Key + " " + entry.Value + " steps"))));
        }

        public void ShowLeaderboardUI()
        {
            Print("leaderboards: " + List(scores.Select(entry => entry.Key + " " + userName + " " + entry.Value)));
        }

        public void ShowLeaderboardUI(string leaderboardId)
        {
            long best;
            Print("leaderboard " + leaderboardId + ": " + (scores.TryGetValue(leaderboardId, out best) ? userName + " " + best : "none"));
        }

        static string List(IEnumerable<string> entries)
        {
            string text = string.Join(", ", entries);
            return text.Length == 0 ? "none" : text;
        }

        // The service's screens need a signed-in player; without one nothing shows.
        void Print(string screen)
        {
            if (signedIn)
            {
                Host.Output?.Invoke("Google Play " + screen);
            }
        }
    }
}
