// Stand-in for the Backtory backend SDK: BacktoryObject keeps its fields in memory; the event,
// leaderboard, attribute and realtime classes are plain; nothing is sent anywhere.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Backtory.Core.Public
{
    public class BacktoryObject
    {
        readonly string className;
        readonly Dictionary<string, object> fields = new Dictionary<string, object>();

        public BacktoryObject(string className) { this.className = className; }

        public object this[string key]
        {
            get => fields.TryGetValue(key, out var v) ? v : null;
            set => fields[key] = value;
        }

        public T Get<T>(string key) =>
            fields.TryGetValue(key, out var v) && v != null ? (T)Convert.ChangeType(v, typeof(T), CultureInfo.InvariantCulture) : default;
    }

    public class BacktoryGameEvent { }
    public class BacktoryLeaderBoard { }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class FieldNameAttribute : Attribute
    {
        public FieldNameAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Field)] public class EventNameAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class LeaderboardIdAttribute : Attribute { }

    public class BacktoryMatchMaking { }
    public class BacktoryRealtimeGame { }
    public class BacktoryMatch { }

    public static class BacktoryClient
    {
        public static void StopRealtimeService() { }
    }
}

// Namespaces the scripts only name in `using` lines; each needs one type to exist.
namespace Backtory.Analytics { internal static class Placeholder { } }
namespace Backtory.MainComponents { internal static class Placeholder { } }
namespace Backtory.Leaderboard { internal static class Placeholder { } }
namespace Backtory.LeaderBoard { internal static class Placeholder { } }
namespace Backtory.Core.Exceptions { internal static class Placeholder { } }
namespace Backtory.Core.Network { internal static class Placeholder { } }
namespace Backtory.Core.BaseModel { internal static class Placeholder { } }
namespace Backtory.Core.Authentication { internal static class Placeholder { } }
namespace Backtory.Core.ApiClient { internal static class Placeholder { } }
namespace Backtory.Synchronization { internal static class Placeholder { } }
namespace Backtory.Social { internal static class Placeholder { } }
namespace Backtory.Models { internal static class Placeholder { } }
namespace Backtory.Logging.Android { internal static class Placeholder { } }
namespace Backtory.Extentions { internal static class Placeholder { } }
namespace Backtory.Directory { internal static class Placeholder { } }
namespace Backtory.CloudCode.Requests { internal static class Placeholder { } }
namespace Backtory.ApiDevelopment { internal static class Placeholder { } }
namespace Backtory.AccessControl { internal static class Placeholder { } }
