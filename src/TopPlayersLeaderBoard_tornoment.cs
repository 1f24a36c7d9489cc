/*
 * Declares a Backtory leaderboard type whose id is the static field marked with LeaderboardId.
 */
using Backtory.Core.Public;

    public class TopPlayersLeaderBoard_tornoment : BacktoryLeaderBoard
    {
        [LeaderboardId]
        public static string id = "YOUR_LEADERBOARD_ID";
    }
