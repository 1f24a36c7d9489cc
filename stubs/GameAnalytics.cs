// Stand-in for the GameAnalytics SDK: Initialize and design events are kept in memory, in order;
// nothing is sent.
using System.Collections.Generic;

namespace GameAnalyticsSDK
{
    public static class GameAnalytics
    {
        public static readonly List<string> Events = new List<string>();

        public static void Initialize() => Events.Add("Initialize");

        public static void NewDesignEvent(string eventName) => Events.Add(eventName);
    }
}
