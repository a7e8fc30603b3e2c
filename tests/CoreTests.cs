/*
 * Checks the game's core through whole-game runs: start-up and scene changes, currency and prize
 * counts kept in cMasterPrefs and cPrizeData, error reports for bad prize input, and prefs that
 * outlast a save and reload. Each test begins with Play.Reset or Play.Start, so it starts from
 * cleared prefs and statics. Error reports are caught by pointing the error-queue address at a
 * local Server and reading its requests.
 */
using UnityEngine;
using Xunit;

public class CoreTests
{
	[Fact]
	public void StartOpensTheMainMenuAndKeepsThePersistentComponents()
	{
		Play.Start();

		Assert.Equal(cUI.UI.mainMenu, cUI.activeId);
		Assert.Equal("SceneMain", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("MenuRefs"));
		Assert.NotNull(cAdsManager.Instance);
		Assert.Null(GameObject.Find("Start"));
	}

	[Fact]
	public void CurrencyAddsReachTheirPrefsAndAddCoinsReturnsTheTotal()
	{
		Play.Reset();

		cData.AddCoins(10);
		// The second add returns the running total: 10 + 25 = 35.
		Assert.Equal(35, cData.AddCoins(25));
		cData.AddBucks(3);
		cData.AddDollars(4);
		cData.AddPotions(2);
		cData.AddGoldbars(5);
		cData.AddSpinTokens(6);

		// Bucks and dollars are expected in the same pref: 3 + 4 = 7; potions are expected in
		// InstantKarmaCount.
		Assert.Equal(7, cMasterPrefs.Instance.Dollars);
		Assert.Equal(2, cMasterPrefs.Instance.InstantKarmaCount);
		Assert.Equal(5, cMasterPrefs.Instance.GoldBars);
		Assert.Equal(6, cMasterPrefs.Instance.SpinTokens);
	}

	[Fact]
	public void PrizesCountPerTableIdAndColourAndConsumeOnlyWhatIsHeld()
	{
		Play.Reset();

		cPrizeData.AddPrize(gConstants.TableIdJungle, 3, gConstants.PRIZE_COLOR_BLUE);
		cPrizeData.AddPrize(gConstants.TableIdJungle, 3, gConstants.PRIZE_COLOR_BLUE);
		cPrizeData.AddPrize(gConstants.TableIdJungle, 3, gConstants.PRIZE_COLOR_RED);
		cPrizeData.ConsumePrizeWithAmount(gConstants.TableIdJungle, 3, gConstants.PRIZE_COLOR_RED, 2);
		cPrizeData.ConsumePrizeWithAmount(gConstants.TableIdJungle, 3, gConstants.PRIZE_COLOR_BLUE, 1);

		mPrizeSet set = cPrizeData.GetPrizeForTable(gConstants.TableIdJungle, 3);
		// Blue: 2 added and 1 consumed leaves 1. Red: 1 added, and asking for 2 consumes nothing,
		// so 1 is left. Yellow was never added.
		Assert.Equal(new[] { 0, 1, 1 }, new[] { set.yellowCount, set.blueCount, set.redCount });
		Assert.Equal(0, cPrizeData.GetPrizeForTable(gConstants.TableIdOcean, 3).blueCount);
		// The test expects true for a colour held on that prize and false for one not held.
		Assert.True(cPrizeData.IsImportantPrize(gConstants.TableIdJungle, 3, gConstants.PRIZE_COLOR_BLUE));
		Assert.False(cPrizeData.IsImportantPrize(gConstants.TableIdJungle, 3, gConstants.PRIZE_COLOR_YELLOW));
	}

	/// <summary>
	/// The cases sit just outside table ids 0 to 1, prize ids 1 to 10 and colours 0 to 2, and the
	/// expected code tells a bad table apart from a bad prize id or colour.
	/// </summary>
	[Theory]
	[InlineData(2, 1, 0, gConstants.ErrorCodes.ErrorPrizeInvalidTableId)]
	[InlineData(-1, 1, 0, gConstants.ErrorCodes.ErrorPrizeInvalidTableId)]
	[InlineData(1, 0, 0, gConstants.ErrorCodes.ErrorPrizeInvalidIdOrNull)]
	[InlineData(1, 11, 0, gConstants.ErrorCodes.ErrorPrizeInvalidIdOrNull)]
	[InlineData(1, 1, 3, gConstants.ErrorCodes.ErrorPrizeInvalidIdOrNull)]
	public void BadTableIdOrColourChangesNoCountAndIsReported(int tableId, int prizeId, int colorId, gConstants.ErrorCodes error)
	{
		Play.Reset();
		// One yellow is added with good input before the server starts, so the last assert can
		// show that the bad calls left it alone.
		cPrizeData.AddPrize(1, 1, 0);

		using (Server server = new Server())
		{
			// Error reports go to this address, and the test reads them back from server.Requests.
			server.Use("http://msmq.error-queue.example:8888");
			cPrizeData.AddPrize(tableId, prizeId, colorId);
			cPrizeData.ConsumePrizeWithAmount(tableId, prizeId, colorId, 1);

			Assert.All(server.Requests, r => Assert.Contains("error_code=" + (int)error, r));
			// One report each for the add and for the consume.
			Assert.Equal(2, server.Requests.Length);
		}
		Assert.Equal(1, cPrizeData.GetPrizeForTable(1, 1).yellowCount);
	}

	[Fact]
	public void ConsumingMoreThanIsHeldConsumesNothingAndIsReported()
	{
		Play.Reset();
		cPrizeData.AddPrize(1, 1, 0);

		using (Server server = new Server())
		{
			server.Use("http://msmq.error-queue.example:8888");
			cPrizeData.ConsumePrizeWithAmount(1, 1, 0, 2);

			// Consuming 2 of the 1 held sends exactly one ErrorPrizeNegativeComsume report.
			Assert.Contains("error_code=" + (int)gConstants.ErrorCodes.ErrorPrizeNegativeComsume, Assert.Single(server.Requests));
		}
		Assert.Equal(1, cPrizeData.GetPrizeForTable(1, 1).yellowCount);
	}

	[Fact]
	public void ReturnToTheMainMenuFollowsTheRedirectOnce()
	{
		Play.Start();
		// With a redirect set, the next return to the main menu goes to the coin lab instead.
		cUI.redirectOnCloseUI = cUI.UI.coinLab;

		Play.Open(cUI.UI.mainMenu);
		Assert.Equal(cUI.UI.coinLab, cUI.activeId);
		Assert.Equal("SceneCoinLab", Application.loadedLevelName);

		// The redirect has been used up, so the same call now lands in SceneMain.
		Play.Open(cUI.UI.mainMenu);
		Assert.Equal("SceneMain", Application.loadedLevelName);
	}

	[Fact]
	public void TheMainMenuOfTheJungleTableIsItsOwnScene()
	{
		Play.Start();
		// Setting TableId before opening the main menu picks the jungle scene.
		cMasterPrefs.Instance.TableId = gConstants.TableIdJungle;

		Play.Open(cUI.UI.mainMenu);

		Assert.Equal("SceneJungle", Application.loadedLevelName);
	}

	[Fact]
	public void PrefsSurviveASaveAndAReload()
	{
		Play.Reset();
		cData.AddCoins(42);
		cPrizeData.AddPrize(0, 2, 1);
		cMasterPrefs.Instance.FallBackUrl = "http://127.0.0.1:9/x";
		// Quit followed by Runtime.Reset plays the save and reload named in the test.
		Application.Quit();

		Runtime.Reset();
		// A fresh mStoredPrizes, so the blue count checked below cannot come from the prizes held
		// before the reload.
		gPlayer.storedPrizes = new mStoredPrizes();

		Assert.Equal(42, cMasterPrefs.Instance.Coins);
		Assert.Equal("http://127.0.0.1:9/x", cMasterPrefs.Instance.FallBackUrl);
		Assert.Equal(1, cPrizeData.GetPrizeForTable(0, 2).blueCount);
	}
}
