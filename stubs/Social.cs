// Stand-in for Unity's Social API (UnityEngine.Social, UnityEngine.SocialPlatforms) and for the
// Google Play Games plug-in (GooglePlayGames) that serves it. Not the service: sign-in gives a local
// player at once, and leaderboards are kept in memory.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowLeaderboardUI();
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    /// <summary>Empty: it only gives MainMenu's using directive its namespace.</summary>
    public static class GameCenterPlatform { }
}

namespace UnityEngine
{
    public static class Social
    {
        /// <summary>The platform in use; PlayGamesPlatform.Activate() sets it.</summary>
        public static ISocialPlatform Active { get; set; }
        public static ILocalUser localUser => Active.localUser;
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
        public static void ShowLeaderboardUI() => Active.ShowLeaderboardUI();
    }
}

namespace GooglePlayGames.BasicApi
{
    /// <summary>Empty: it only gives MainMenu's using directive its namespace.</summary>
    public static class PlayGamesClientConfiguration { }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        class LocalPlayer : ILocalUser
        {
            public bool authenticated { get; private set; }

            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                callback(true);
            }
        }

        /// <summary>The best score reported to each leaderboard id.</summary>
        public readonly Dictionary<string, long> leaderboards = new Dictionary<string, long>();
        public bool leaderboardShown;
        public ILocalUser localUser { get; } = new LocalPlayer();

        /// <summary>Makes Play Games Social's platform, keeping the one already active.</summary>
        public static PlayGamesPlatform Activate()
        {
            if (!(Social.Active is PlayGamesPlatform)) Social.Active = new PlayGamesPlatform();
            return (PlayGamesPlatform)Social.Active;
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!localUser.authenticated)
            {
                callback(false);
                return;
            }
            if (!leaderboards.TryGetValue(board, out var best) || score > best) leaderboards[board] = score;
            callback(true);
        }

        public void ShowLeaderboardUI()
        {
            leaderboardShown = true;
            foreach (var board in leaderboards) Console.WriteLine($"Leaderboard {board.Key}: {board.Value}");
        }
    }
}
