// Stand-in for UnityEngine.Analytics: events are recorded in memory while enabled and sent nowhere.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
    /// <summary>
    /// This stub has only two results, while Unity's AnalyticsResult also has others, such as
    /// NotInitialized and TooManyItems.
    /// </summary>
    public enum AnalyticsResult
    {
        Ok,
        AnalyticsDisabled
    }

    public static class Analytics
    {
        public static bool enabled { get; set; } = true;

        /// <summary>The events recorded so far, name and parameters.</summary>
        public static readonly List<KeyValuePair<string, IDictionary<string, object>>> recorded = new List<KeyValuePair<string, IDictionary<string, object>>>();

        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            if (!enabled)
            {
                return AnalyticsResult.AnalyticsDisabled;
            }
            recorded.Add(new KeyValuePair<string, IDictionary<string, object>>(customEventName, eventData));
            return AnalyticsResult.Ok;
        }
    }

    public static class AnalyticsEvent
    {
        public static AnalyticsResult Custom(string eventName, IDictionary<string, object> eventData = null)
        {
            return Analytics.CustomEvent(eventName, eventData);
        }
    }

    public class AnalyticsEventTracker : MonoBehaviour
    {
    }
}
