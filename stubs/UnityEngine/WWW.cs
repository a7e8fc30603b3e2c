// Stand-in for the Unity engine's WWW and WWWForm: a real HTTP GET or POST through HttpClient.
// Env WWW_REDIRECT ("https://settings.example=http://127.0.0.1:8000", comma separated) rewrites a
// URL prefix, so a run or a test reaches a server on this machine.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
	}

	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly CancellationTokenSource cancel = new CancellationTokenSource();
		readonly Task<string> request;
		string mError;

		public string url { get; private set; }

		public WWW(string url) : this(url, null) { }

		public WWW(string url, WWWForm form)
		{
			this.url = Redirect(url);
			request = Send(this.url, form);
		}

		static string Redirect(string url)
		{
			foreach (string rule in (Environment.GetEnvironmentVariable("WWW_REDIRECT") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries))
			{
				string[] pair = rule.Split('=', 2);
				if (pair.Length == 2 && url.StartsWith(pair[0].Trim())) return pair[1].Trim() + url.Substring(pair[0].Trim().Length);
			}
			return url;
		}

		async Task<string> Send(string address, WWWForm form)
		{
			try
			{
				HttpResponseMessage response = form == null
					? await client.GetAsync(address, cancel.Token)
					: await client.PostAsync(address, new FormUrlEncodedContent(form.fields), cancel.Token);
				string body = await response.Content.ReadAsStringAsync();
				if (!response.IsSuccessStatusCode) mError = (int)response.StatusCode + " " + response.ReasonPhrase;
				return body;
			}
			catch (Exception e)
			{
				mError = e.InnerException?.Message ?? e.Message;
				return string.Empty;
			}
		}

		/// <summary>Waits for the answer: the stand-in's frames don't run while a request is out.</summary>
		public bool isDone { get { request.Wait(); return true; } }

		public string error { get { request.Wait(); return mError; } }

		public string text { get { return request.Result; } }

		/// <summary>Ends the request if it is still out.</summary>
		public void Dispose() { cancel.Cancel(); }
	}
}
