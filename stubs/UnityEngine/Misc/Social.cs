// Stand-in for UnityEngine.Social and the UnityEngine.SocialPlatforms user interface (Unity engine):
// a local sign-in that always succeeds; scores and achievement progress are recorded in memory and
// every callback is told true. The platform's own screens show nothing.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
        bool authenticated { get; }
        string userName { get; }
        string id { get; }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        class LocalUser : ILocalUser
        {
            public bool authenticated { get; set; }
            public string userName => "Local User";
            public string id => "0";
            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                callback?.Invoke(true);
            }
        }

        static readonly LocalUser user = new LocalUser();
        public static ILocalUser localUser => user;

        // Stand-in only: what was reported, in order.
        public static readonly List<(string board, long score)> reportedScores = new List<(string, long)>();
        public static readonly List<(string achievement, double progress)> reportedProgress = new List<(string, double)>();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            reportedScores.Add((board, score));
            callback?.Invoke(true);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            reportedProgress.Add((achievementID, progress));
            callback?.Invoke(true);
        }

        public static void ShowAchievementsUI() { }
        public static void ShowLeaderboardUI() { }

        // Stand-in only: sign the local user out (for tests starting afresh).
        public static void ResetLocalUser() { user.authenticated = false; }
    }
}
