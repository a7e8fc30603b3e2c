using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;

public static class cUtils
{
	private static readonly DateTime unixEpoch = new DateTime(1970, 1, 1);

	/// <summary>
	/// Seconds from 1970-01-01 to the time as given, without a time zone change.
	/// </summary>
	public static long ConvertFromTimeToUnix(DateTime time)
	{
		return (long)(time - unixEpoch).TotalSeconds;
	}

	public static bool IsNetWorkAvailable()
	{
		return Application.internetReachability != NetworkReachability.NotReachable;
	}

	/// <summary>
	/// A JSON object as a dictionary, nested objects as dictionaries too; null for text that is not
	/// a JSON object.
	/// </summary>
	public static Dictionary<string, object> GetResponseDict(string text)
	{
		try
		{
			return JToken.Parse(text) is JObject obj ? (Dictionary<string, object>)ToPlain(obj) : null;
		}
		catch (JsonException)
		{
			return null;
		}
	}

	private static object ToPlain(JToken token)
	{
		if (token is JObject obj)
		{
			Dictionary<string, object> dict = new Dictionary<string, object>();
			foreach (JProperty property in obj.Properties())
				dict[property.Name] = ToPlain(property.Value);
			return dict;
		}
		if (token is JArray array)
		{
			List<object> list = new List<object>();
			foreach (JToken item in array)
				list.Add(ToPlain(item));
			return list;
		}
		return ((JValue)token).Value;
	}
}
