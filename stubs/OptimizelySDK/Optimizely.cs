// Stand-in for Optimizely.SDK (feature-flag client, not served by NuGet): the members 011 calls.
// It reads the feature flags of a datafile it is given and fetches nothing itself.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using OptimizelySDK.Entity;
using OptimizelySDK.Notifications;

namespace OptimizelySDK
{
    public class Optimizely
    {
        private readonly JObject datafile;

        /// <summary>A null or unreadable datafile leaves the client with no features.</summary>
        public Optimizely(string datafile)
        {
            try { this.datafile = datafile == null ? null : JObject.Parse(datafile); }
            catch (Newtonsoft.Json.JsonException) { this.datafile = null; }
        }

        public NotificationCenter NotificationCenter { get; } = new NotificationCenter();

        private IEnumerable<JToken> Flags => datafile?["featureFlags"]?.Children() ?? Enumerable.Empty<JToken>();

        /// <summary>The variation a flag's rollout turns on for everyone, if any.</summary>
        private JToken EnabledVariation(JToken flag) =>
            (datafile?["rollouts"]?.Children() ?? Enumerable.Empty<JToken>())
                .Where(r => (string)r["id"] == (string)flag["rolloutId"])
                .SelectMany(r => r["experiments"]?.Children() ?? Enumerable.Empty<JToken>())
                .SelectMany(e => e["variations"]?.Children() ?? Enumerable.Empty<JToken>())
                .FirstOrDefault(v => (bool?)v["featureEnabled"] == true);

        /// <summary>
        /// userId and userAttributes are ignored, so no audience or traffic split is evaluated,
        /// unlike the SDK, which buckets each user.
        /// </summary>
        public List<string> GetEnabledFeatures(string userId, UserAttributes userAttributes) =>
            Flags.Where(f => EnabledVariation(f) != null).Select(f => (string)f["key"]).ToList();

        /// <summary>The flag's variables by key: the enabled variation's values over the defaults.</summary>
        public JObject GetAllFeatureVariables(string featureKey, string userId, UserAttributes userAttributes)
        {
            var flag = Flags.FirstOrDefault(f => (string)f["key"] == featureKey);
            if (flag == null) return null;
            var values = (flag["variables"]?.Children() ?? Enumerable.Empty<JToken>())
                .ToDictionary(v => (string)v["id"], v => ((string)v["key"], (string)v["defaultValue"]));
            foreach (var v in EnabledVariation(flag)?["variables"]?.Children() ?? Enumerable.Empty<JToken>())
                if (values.TryGetValue((string)v["id"], out var kv)) values[(string)v["id"]] = (kv.Item1, (string)v["value"]);
            // Every value stays a string; the SDK converts each by its declared variable type.
            return new JObject(values.Values.Select(kv => new JProperty(kv.Item1, kv.Item2)));
        }
    }
}

namespace OptimizelySDK.Entity
{
    public class UserAttributes : Dictionary<string, object>
    {
        public UserAttributes(IDictionary<string, object> attributes) : base(attributes) { }
    }
}

namespace OptimizelySDK.Notifications
{
    public class NotificationCenter
    {
        public enum NotificationType { OptimizelyConfigUpdate }

        public delegate void OptimizelyConfigUpdateCallback();

        private readonly Dictionary<int, OptimizelyConfigUpdateCallback> callbacks = new Dictionary<int, OptimizelyConfigUpdateCallback>();
        private int lastId;

        public int AddNotification(NotificationType type, OptimizelyConfigUpdateCallback callback)
        {
            lock (callbacks)
            {
                callbacks[++lastId] = callback;
                return lastId;
            }
        }

        public void ClearAllNotifications()
        {
            lock (callbacks) callbacks.Clear();
        }
    }
}
