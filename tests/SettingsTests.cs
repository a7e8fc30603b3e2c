/*
 * Checks how the downloaded sale flag and fallback URL settle on startup. Each test starts the
 * game with a local Server for one settings path and, in the setup callback, saves prefs and
 * points the game at that server. The values are asserted after start. Some tests then run
 * LaterStart, where every server is down and values must come from saved prefs. Failure rows use
 * no server, a 500, bad JSON, a missing key or no network.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class SettingsTests
{
	const string SalePath = "/sale/settings_Google.txt";
	const string CommonPath = "/common/settings_common.txt";
	const string Saved = "http://127.0.0.1:9/saved";

	/// <summary>A new start after a quit: the prefs come back from disk, every server is down.</summary>
	static void LaterStart()
	{
		// gConstants is restored so URLs changed by the first start do not carry over, and the
		// sale flag is zeroed so that a 1 afterwards can only come from saved prefs.
		Application.Quit();
		Runtime.Reset();
		Play.Restore(typeof(gConstants));
		cSaleSettings.isWeekendSale = 0;
		Environment.SetEnvironmentVariable("WWW_REDIRECT", Play.NoServers);
		// Loading the loading scene inside a frame runs startup again.
		Play.Frame(() => Application.LoadLevel(Scenes.SceneLoading.ToString()));
	}

	static void AssertUrls(string baseUrl, string suffixStart)
	{
		// The base URL plus four endpoints built from it, with suffixStart between them: a slash
		// when the fallback applies and empty for the live URL.
		Assert.Equal(new[] { baseUrl, baseUrl + suffixStart + "us/", baseUrl + suffixStart + "iap/ins_iap", baseUrl + suffixStart + "iap/credit_transaction",
			baseUrl + suffixStart + "notificationsetting/save_device_token" },
			new[] { gConstants.BASE_URL, gConstants.SERVER_URL_USER, gConstants.SERVER_URL_IAP, gConstants.SERVER_URL_IAP_SUBMISSION, gConstants.SEND_DEVICE_TOKEN_URL });
	}

	[Fact]
	public void TheWeekendSaleFlagIsDownloadedSavedAndKeptByALaterStartWithTheServerDown()
	{
		// The server is disposed before LaterStart, so the second start cannot reach it.
		using (Server server = new Server(SalePath, "{\"general_settings\": {\"is_weekend_sale\": 1}}"))
			Play.Start(() => server.Use());
		Assert.Equal(1, cSaleSettings.isWeekendSale);

		LaterStart();

		Assert.Equal(1, cSaleSettings.isWeekendSale);
	}

	[Theory]
	[InlineData(false, 0, null)]
	[InlineData(false, 500, "{\"general_settings\": {\"is_weekend_sale\": 0}}")]
	[InlineData(false, 200, "<html>not json")]
	[InlineData(false, 200, "{\"general_settings\": {\"is_sale\": 0}}")]
	[InlineData(false, 200, "{\"is_weekend_sale\": 0}")]
	[InlineData(true, 200, "{\"general_settings\": {\"is_weekend_sale\": 0}}")]
	public void AFailedDownloadAMissingKeyOrOfflineKeepsTheSavedSaleFlag(bool offline, int status, string body)
	{
		// With status 0 no server is made and server?.Use does nothing, so the sale path is
		// unreachable.
		using (Server server = status == 0 ? null : new Server(SalePath, body, status))
			Play.Start(() =>
			{
				// Every row saves the check as 1 and expects both it and the flag to stay 1 after
				// a failed download, a missing or misplaced key, or an offline start.
				cMasterPrefs.Instance.SaleServerCheck = 1;
				server?.Use();
				if (offline) Application.internetReachability = NetworkReachability.NotReachable;
			});

		Assert.Equal(1, cSaleSettings.isWeekendSale);
		Assert.Equal(1, cMasterPrefs.Instance.SaleServerCheck);
	}

	[Fact]
	public void TheFallbackUrlIsDownloadedSavedAndAppliedByALaterStartWhoseDownloadFails()
	{
		using (Server server = new Server(CommonPath, "{\"url_fallback\": \"http://127.0.0.1:9/x\"}"))
			Play.Start(() => server.Use());
		AssertUrls("http://127.0.0.1:9/x", "/");

		LaterStart();

		AssertUrls("http://127.0.0.1:9/x", "/");
	}

	[Theory]
	[InlineData(false, 0, null, Saved)]
	[InlineData(false, 500, "{\"url_fallback\": \"http://127.0.0.1:9/new\"}", Saved)]
	[InlineData(false, 200, "not json", gConstants.LIVE_URL)]
	[InlineData(false, 200, "{}", gConstants.LIVE_URL)]
	[InlineData(false, 200, "{\"url_fallback\": \"" + gConstants.LIVE_URL + "\"}", gConstants.LIVE_URL)]
	[InlineData(true, 200, "{\"url_fallback\": \"http://127.0.0.1:9/new\"}", gConstants.LIVE_URL)]
	public void OnlyAFailedDownloadAppliesTheSavedFallbackUrlAndNothingElseChangesIt(bool offline, int status, string body, string expected)
	{
		using (Server server = status == 0 ? null : new Server(CommonPath, body, status))
			Play.Start(() =>
			{
				// The saved fallback applies only with no server or a 500; a parsed reply without
				// a usable fallback, or an offline start, keeps the live URL, and the saved pref
				// never changes.
				cMasterPrefs.Instance.FallBackUrl = Saved;
				server?.Use();
				if (offline) Application.internetReachability = NetworkReachability.NotReachable;
			});

		AssertUrls(expected, expected == Saved ? "/" : "");
		Assert.Equal(Saved, cMasterPrefs.Instance.FallBackUrl);
	}

	/// <summary>
	/// SetSale marks cells only on a weekend (flag 1) or an event day: on other days both flags
	/// leave every cell unmarked.
	/// </summary>
	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	public void TheShopsSaleMarksFollowTheDownloadedFlag(int flag)
	{
		using (Server server = new Server(SalePath, "{\"general_settings\": {\"is_weekend_sale\": " + flag + "}}"))
			Play.Start(() => { cMasterPrefs.Instance.SaleServerCheck = 1 - flag; server.Use(); });
		cEventsManager.day = new DateTime(2026, 10, 31);

		Play.Open(cUI.UI.shop);

		// On the event day, flag 0 marks all five coin tabs and flag 1 marks only tabs 2 to 4.
		Assert.Equal(Enumerable.Range(0, 5).Select(i => i >= (flag == 0 ? 0 : 2)),
			cShop.refs.coinsTabs.Select(t => t.isSaleEnabled && t.buyBtnValues.isSale));
	}
}
