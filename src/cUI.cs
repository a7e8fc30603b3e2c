using UnityEngine;

/// <summary>
/// Switches between the game's screens: each screen is a scene, loaded by its Scenes name.
/// </summary>
public static class cUI
{
	public enum UI
	{
		none,
		mainMenu,
		shop,
		prizeCabinet,
		quest,
		questCard,
		coinLab,
		slotMachine,
		grandWheel,
		potion
	}

	public static UI activeId = UI.none;

	/// <summary>
	/// The screen that opened the current one.
	/// </summary>
	public static UI sender = UI.none;

	/// <summary>
	/// Where a return to the main menu goes instead, once.
	/// </summary>
	public static UI redirectOnCloseUI = UI.none;

	public static void SetUI(UI id)
	{
		if (activeId == UI.prizeCabinet)
			cPrizeCabinet.OnClose();
		else if (activeId == UI.shop)
			cShop.OnClose();

		if (id == UI.mainMenu && redirectOnCloseUI != UI.none)
		{
			id = redirectOnCloseUI;
			redirectOnCloseUI = UI.none;
		}

		cLoadingView.Show();
		activeId = id;
		Application.LoadLevel(SceneOf(id).ToString());
	}

	private static Scenes SceneOf(UI id)
	{
		switch (id)
		{
			case UI.shop: return Scenes.SceneShop;
			case UI.prizeCabinet: return Scenes.ScenePrizes;
			case UI.quest: return Scenes.SceneQuest;
			case UI.coinLab: return Scenes.SceneCoinLab;
			case UI.slotMachine: return Scenes.SceneSlot;
			case UI.grandWheel: return Scenes.SceneWheel;
			default: return cMasterPrefs.Instance.TableId == gConstants.TableIdJungle ? Scenes.SceneJungle : Scenes.SceneMain;
		}
	}
}
