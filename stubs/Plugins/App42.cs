// Stand-in for the App42 cloud SDK's score board (C#/Unity SDK). There is no server: the board
// keeps every score posted to it in memory (per game name, with user name, value and time) and
// answers rank queries from them. Callbacks are called at once.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace com.shephertz.app42.paas.sdk.csharp
{
    public interface App42CallBack
    {
        void OnSuccess(object response);
        void OnException(Exception e);
    }

    public class App42API
    {
        public static void Initialize(string apiKey, string secretKey)
        {
            App42Log.log("initialized");
        }

        public static com.shephertz.app42.paas.sdk.csharp.game.ScoreBoardService BuildScoreBoardService()
        {
            return new com.shephertz.app42.paas.sdk.csharp.game.ScoreBoardService();
        }
    }

    public class App42Log
    {
        private static bool debug;

        public static void SetDebug(bool debug)
        {
            App42Log.debug = debug;
        }

        internal static void log(string message)
        {
            if (debug) Debug.Log("App42: " + message);
        }
    }
}

namespace com.shephertz.app42.paas.sdk.csharp.game
{
    public class ScoreBoardService
    {
        // Shared by every service, as the server's store would be.
        private static readonly Dictionary<string, List<Game.Score>> boards = new Dictionary<string, List<Game.Score>>();

        // Each user's best score, highest first, at most max of them.
        public void GetTopNRankersFromFacebook(string gameName, string fbAccessToken, int max, App42CallBack requestCallback)
        {
            GetTopNRankersFromFacebook(gameName, fbAccessToken, DateTime.MinValue, DateTime.MaxValue, max, requestCallback);
        }

        // The same, from the scores posted between startDate and endDate (UTC).
        public void GetTopNRankersFromFacebook(string gameName, string fbAccessToken, DateTime startDate, DateTime endDate, int max, App42CallBack requestCallback)
        {
            List<Game.Score> scores;
            boards.TryGetValue(gameName, out scores);
            List<Game.Score> top = (scores ?? new List<Game.Score>())
                .Where(s => s.time >= startDate && s.time <= endDate)
                .GroupBy(s => s.GetUserName())
                .Select(g => g.OrderByDescending(s => s.GetValue()).First())
                .OrderByDescending(s => s.GetValue())
                .Take(max)
                .ToList();
            App42Log.log("top " + max + " of " + gameName + ": " + top.Count + " scores");
            requestCallback.OnSuccess(new Game(top));
        }

        public void SaveUserScore(string gameName, string gameUserName, double gameScore, App42CallBack requestCallback)
        {
            Game.Score score = new Game.Score(gameUserName, gameScore, DateTime.UtcNow);
            if (!boards.ContainsKey(gameName)) boards[gameName] = new List<Game.Score>();
            boards[gameName].Add(score);
            App42Log.log("saved " + gameScore + " for " + gameUserName + " in " + gameName);
            requestCallback.OnSuccess(new Game(new List<Game.Score> { score }));
        }
    }

    public class Game
    {
        private readonly IList<Game.Score> scores;

        internal Game(IList<Game.Score> scores)
        {
            this.scores = scores;
        }

        public IList<Game.Score> GetScoreList() { return scores; }

        public class Score
        {
            private readonly string userName;
            private readonly double value;
            internal readonly DateTime time;

            internal Score(string userName, double value, DateTime time)
            {
                this.userName = userName;
                this.value = value;
                this.time = time;
            }

            public string GetUserName() { return userName; }
            public double GetValue() { return value; }
        }
    }
}
