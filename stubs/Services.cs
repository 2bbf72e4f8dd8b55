// Stand-ins for the outside services the game calls: Unity Ads (not supported on this platform),
// Unity Analytics (events are printed) and ApplicationChrome (an Android status-bar helper).
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported { get { return false; } }
		public static bool isInitialized { get; private set; }
		public static void Initialize(string appId, bool testMode) { }
	}
}

namespace UnityEngine.Cloud.Analytics
{
	public enum AnalyticsResult { Ok, NotInitialized }

	public static class UnityAnalytics
	{
		static bool started;

		public static AnalyticsResult StartSDK(string appId)
		{
			started = true;
			return AnalyticsResult.Ok;
		}

		public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			Host.Log("[analytics] " + customEventName + " " + string.Join(", ", eventData.Select(e => e.Key + "=" + e.Value)));
			return started ? AnalyticsResult.Ok : AnalyticsResult.NotInitialized;
		}
	}
}

public static class ApplicationChrome
{
	public enum States { Unknown, Visible, VisibleOverContent, TranslucentOverContent, Hidden }

	public static States statusBarState { get; set; }
	public static States navigationBarState { get; set; }
}
