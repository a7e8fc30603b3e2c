/*
 * Drives the player editor scene, the slot machine, UI helpers, and upgrade and karma data through
 * Play. It checks what each button or message changes and what survives Application.Quit followed
 * by Runtime.Reset. Editor buttons are clicked by path under PlayerEditor, and results are read
 * from static fields such as cPlayerEditor.readout and cHud. Bad upgrade ids are caught as error
 * reports on a local Server.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class EditorTests
{
	/// <summary>
	/// Starts the game fresh, then loads ScenePlayerEditor inside a frame so its objects exist
	/// before any click.
	/// </summary>
	static void OpenEditor()
	{
		Play.Start();
		Play.Frame(() => Application.LoadLevel(Scenes.ScenePlayerEditor.ToString()));
	}

	[Fact]
	public void EditorButtonsChangeTheirValuesAndTheReadoutShowsThem()
	{
		OpenEditor();
		// This is set after the editor opens; the readout then lists prizes on table 1, and the
		// ocean table is checked as untouched below.
		cMasterPrefs.Instance.TableId = gConstants.TableIdJungle;

		foreach (string button in new[] { "ePlusXP1", "ePlusXP10", "ePlusXP100", "ePlusSpins1", "ePlusSpins10", "ePlusPotion",
			"ePrizeCandy", "ePrizePuppy", "ePrizeBoom", "ePrizeChoco", "ePrizePenguin", "ePrizeClock", "ePrizePanda",
			"ePrizeCar", "ePrizeMonkey", "ePrizeJester", "ePrizeMaxOut", "ePlusLevelXP", "ePlusLevelPrize", "ePlusLevelTornado", "ePlusLevelRegen" })
			Play.Click("PlayerEditor/" + button);

		// XP 111 is 1 + 10 + 100 from the three XP buttons, and spins 11 is 1 + 10.
		Assert.Equal("XP 111, spins 11, potions 5, chip 2 level 1, chip 8 level 1, karma 4 level 1, special 1 level 1, prizes on table 1:"
			+ " 1=6/6/6 2=6/6/6 3=6/6/6 4=6/6/6 5=6/6/6 6=6/6/6 7=6/6/6 8=6/6/6 9=6/6/6 10=6/6/6", cPlayerEditor.readout);
		Assert.Equal(0, cPrizeData.GetPrizeForTable(gConstants.TableIdOcean, 1).yellowCount);
	}

	[Fact]
	public void PrizeBarRisesAndClearsAndTheHudShowsTheTableKarma()
	{
		OpenEditor();

		Play.Click("PlayerEditor/ePrizeBar");
		Play.Click("PlayerEditor/ePrizeBar");
		// Two clicks raise the HUD's count to 2, and the reset then zeroes the saved
		// PrizeDropperCoins.
		Assert.Equal(2, cHud.prizeDropperCoins);
		Play.Click("PlayerEditor/eResetPrizeBar");
		Assert.Equal(0, cMasterPrefs.Instance.PrizeDropperCoins);

		// Setting karma is expected to show karma type 2 on the HUD and the prize bar at 0.
		Play.Click("PlayerEditor/eSetKarma");
		Assert.Equal(2, cHud.karmaType);
		Assert.Equal(0, cHud.prizeDropperCoins);
	}

	[Fact]
	public void ATaggedSlotRecordsWhatTouchedItAndAnotherTagNothing()
	{
		Play.Start();
		Play.Open(cUI.UI.slotMachine);
		GameObject coin = Play.Find("SlotMachineReferences");

		// Slot_2 keeps its scene tag and records the object. Slot_1 is retagged first, so the same
		// message records nothing there, and Slot_3 gets no message.
		Play.Send("WinningSlots/Slot_2", "OnCollisionEnter", new Collision { gameObject = coin });
		Play.Find("WinningSlots/Slot_1").tag = "Untagged";
		Play.Send("WinningSlots/Slot_1", "OnCollisionEnter", new Collision { gameObject = coin });

		Assert.Same(coin, cSlot.prizeSlot2);
		Assert.Null(cSlot.prizeSlot1);
		Assert.Null(cSlot.prizeSlot3);
	}

	[Fact]
	public void ViewportTiledSpriteCutPriceAndApiLevelWork()
	{
		Play.Reset();
		// With the stub camera, world x and y are screen pixels, so the corners give the rect
		// directly: x 100/1000 = 0.1, y 150/500 = 0.3, width (600 - 100)/1000 = 0.5, height (400 -
		// 150)/500 = 0.5.
		Screen.width = 1000;
		Screen.height = 500;
		Camera cam = null;
		Play.Frame(() =>
		{
			UIViewport viewport = (UIViewport)Host.Child(null, "Viewport", typeof(Camera), typeof(UIViewport)).GetComponent(typeof(UIViewport));
			cam = viewport.GetComponent<Camera>();
			viewport.topLeft = Host.Child(null, "TopLeft").transform;
			viewport.bottomRight = Host.Child(null, "BottomRight").transform;
			viewport.topLeft.position = new Vector3(100, 400, 0);
			viewport.bottomRight.position = new Vector3(600, 150, 0);
		});
		Play.Send("Viewport", "LateUpdate");
		// Rect's == compares each field exactly, with no tolerance.
		Assert.True(cam.rect == new Rect(0.1f, 0.3f, 0.5f, 0.5f));
		Assert.Equal(0.5f, cam.orthographicSize);

		// A UITiledSprite is expected to report the Tiled type through its UISprite base.
		UISprite tiled = (UISprite)Host.Child(null, "Tiled", typeof(UITiledSprite)).GetComponent(typeof(UITiledSprite));
		Assert.Equal(UISprite.Type.Tiled, tiled.type);

		pShopTabRef cell = Host.Fill<pShopTabRef>(null, "Cell");
		cell.price = 4.99f;
		cell.UpdateCell(0.2f, true);
		Assert.Equal("$3.99", cell.priceLbl.text);

		Assert.Equal(24, MSAndroidHelper.GetAPILevel());
	}

	[Fact]
	public void UpgradeLevelStopsAtItsMaximumAndIsKept()
	{
		Play.Reset();
		// The loop runs UPGRADE_MAX_LEVEL + 1 times, one more than the maximum, so the level must
		// stop there; Quit and Runtime.Reset then show that the stopped level was kept.
		for (int i = 0; i <= gConstants.UPGRADE_MAX_LEVEL; i++)
			cUpgradesData.IncrementUpgradeLevel(UpgradeType.Karma, gConstants.kSizeKarmaUpgrades);
		Application.Quit();
		Runtime.Reset();

		Assert.Equal(gConstants.UPGRADE_MAX_LEVEL, cUpgradesData.GetUpgradeLevel(UpgradeType.Karma, gConstants.kSizeKarmaUpgrades));
		// Raising Karma leaves Chip at 0 for the same id.
		Assert.Equal(0, cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, gConstants.kSizeKarmaUpgrades));
	}

	/// <summary>
	/// Id 0 for Chip and one past each size for Karma and Special probe both ends of the accepted
	/// ids.
	/// </summary>
	[Theory]
	[InlineData(UpgradeType.Chip, 0)]
	[InlineData(UpgradeType.Karma, gConstants.kSizeKarmaUpgrades + 1)]
	[InlineData(UpgradeType.Special, gConstants.kSizeSpecialUpgrades + 1)]
	public void ABadUpgradeIdIsReportedAndChangesNothing(UpgradeType type, int id)
	{
		Play.Reset();
		string report;
		using (Server server = new Server())
		{
			server.Use("http://msmq.error-queue.example:8888");
			cUpgradesData.IncrementUpgradeLevel(type, id);
			// Exactly one report is expected for each bad call.
			report = Assert.Single(server.Requests);
		}

		Assert.Contains(gConstants.KEY_ERROR_CODE + "=" + (int)gConstants.ErrorCodes.ErrorUpgradesInvalidId, report);
		// No UpgradeLevels pref may have been written.
		Assert.Equal(string.Empty, PlayerPrefs.GetString("UpgradeLevels", string.Empty));
	}

	[Fact]
	public void KarmaTypeIsKeptPerTable()
	{
		Play.Reset();
		// Karma 3 goes to the table that is current after a reset, which the last assert reads
		// back as the ocean table.
		cTableCurrentKarmas.SetKarmaTypeForCurrentTable(3);
		cMasterPrefs.Instance.TableId = gConstants.TableIdJungle;
		// The jungle table has no karma of its own yet, so it reads 0.
		Assert.Equal(0, cTableCurrentKarmas.GetKarmaTypeForCurrentTable());
		cTableCurrentKarmas.SetKarmaTypeForCurrentTable(1);
		Application.Quit();
		Runtime.Reset();

		// After the reload each table keeps its own value: 1 for jungle, 3 for ocean.
		Assert.Equal(1, cTableCurrentKarmas.GetKarmaTypeForCurrentTable());
		cMasterPrefs.Instance.TableId = gConstants.TableIdOcean;
		Assert.Equal(3, cTableCurrentKarmas.GetKarmaTypeForCurrentTable());
	}
}
