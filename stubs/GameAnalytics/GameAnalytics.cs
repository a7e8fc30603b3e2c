// Stand-in for the GameAnalytics SDK: records and logs each event it is sent.
using System.Collections.Generic;
using UnityEngine;

namespace GameAnalyticsSDK
{
	public static class GameAnalytics
	{
		/// <summary>Every event sent, in order.</summary>
		public static readonly List<string> events = new List<string>();

		static void Record(string e)
		{
			events.Add(e);
			Debug.Log("GameAnalytics " + e);
		}

		public static void NewDesignEvent(string eventName) { Record(eventName); }

		public static void NewDesignEvent(string eventName, float eventValue) { Record(eventName + " " + eventValue); }

		public static void NewBusinessEvent(string currency, int amount, string itemType, string itemId, string cartType)
		{
			Record("Business " + currency + " " + amount + " " + itemType + " " + itemId + " " + cartType);
		}
	}
}
