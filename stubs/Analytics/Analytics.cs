// Stand-in for the Unity Analytics service (UnityEngine.Analytics): a custom event is printed as
// "Analytics: <name> k=v ..." and nothing else is kept or sent.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult
    {
        Ok,
        NotInitialized,
        AnalyticsDisabled,
        InvalidData
    }

    public static class Analytics
    {
        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData = null)
        {
            if (string.IsNullOrEmpty(customEventName))
            {
                return AnalyticsResult.InvalidData;
            }
            StringBuilder sb = new StringBuilder("Analytics: ").Append(customEventName);
            if (eventData != null)
            {
                foreach (KeyValuePair<string, object> kv in eventData)
                {
                    sb.Append(' ').Append(kv.Key).Append('=').Append(kv.Value);
                }
            }
            Debug.Log(sb.ToString());
            return AnalyticsResult.Ok;
        }
    }
}
