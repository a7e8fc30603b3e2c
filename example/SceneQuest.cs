// SceneQuest: the quest map of the jungle table with its five islands and back button, the reward
// dialogs (OK and close buttons, the prize, upgrade and slot links, the locked-island icon) and, as
// prefabs, the islands' cards and the card's bottom bar with its CoinScore (bronze key) button.
using System.Collections.Generic;
using UnityEngine;

public static class SceneQuest
{
	public static void Build()
	{
		Host.Fill<pAudioReferences>(null, "AudioReferences");
		// Filling adds a child per field, so each island below begins as a child named after its
		// field.
		pQuestReferences refs = Host.Fill<pQuestReferences>(null, "quest_references");
		// Island renames the child, so the island's path becomes quest_references/Island_Pigme.
		Island(refs.pigmeIsland, "Island_Pigme");
		Island(refs.angryMonkeyIsland, "Island_Angry_Monkey");
		Island(refs.fenceIsland, "Island_Fence");
		Island(refs.spirtIsland, "Island_Spirit");
		Island(refs.castleJungle, "Island_Jungle_Castle");
		refs.backBtnQuest.AddComponent<eQuestCloseClick>();

		pQuestDialogReferences dlg = Host.Fill<pQuestDialogReferences>(null, "quest_dialogs_references");
		dlg.bucksDialog.tag = "bucksDialog";
		dlg.prizesDialog.tag = "keysDialog";
		// Each dialog gets its buttons before it is hidden, so the buttons start inactive along
		// with it.
		foreach (GameObject dialog in new[] { dlg.bucksDialog, dlg.goldBarsDialog, dlg.diamondDialog, dlg.CoinDialog, dlg.prizesDialog, dlg.upgradesDialog })
		{
			Host.Child(dialog, "OkButton", typeof(eQuestDialogOkClick));
			Host.Child(dialog, "CloseButton", typeof(eQuestDialogCloseClick));
			dialog.SetActive(false);
		}
		// This must follow the loop, since the OkButton it finds is added there. Only the bucks
		// dialog's OK button gets a shop snap.
		dlg.bucksDialog.transform.FindChild("OkButton").GetComponent<eQuestDialogOkClick>().shopCameraSnap = ShopCameraSnapTabs.snapBucks;
		Host.Child(dlg.prizesDialog, "PrizeButton", typeof(eDialogPrizeClick));
		// The prizes dialog's button keeps the default prize type, while the diamond dialog's is
		// set to Diamond.
		Host.Child(dlg.diamondDialog, "SlotButton", typeof(eDialogPrizeClick)).GetComponent<eDialogPrizeClick>().type = eDialogPrizeClick.PrizeType.Diamond;
		// The upgrade-now component was filled under the dialogs' references. Moving it under
		// upgradesDialog means it also starts hidden.
		dlg.upgradeNowClickScript.transform.parent = dlg.upgradesDialog.transform;
		dlg.upgradeNowClickScript.type = eDialogPrizeClick.PrizeType.chip;
		dlg.lockedIslandIcon.AddComponent<eLockIconTap>();
		dlg.blocker.SetActive(false);
		dlg.lockedIslandIcon.SetActive(false);
		dlg.cellRevealEffect.SetActive(false);

		Host.Child(null, "QuestSceneLoad", typeof(eQuestSceneLoad));
	}

	static void Island(GameObject island, string name)
	{
		island.name = name;
		island.AddComponent<BoxCollider>();
		island.AddComponent<eQuestIslandClick>();
	}

	public static void AddPrefabs()
	{
		string[] cards = { "Pigme", "AngryMonkey", "Fence", "Spirt" };
		for (int i = 0; i < cards.Length; i++)
		{
			string card = cards[i];
			// Each cell count is read from gEconomy when the prefab is registered, not when it is
			// built. Card i uses entry 5 + i, so Fence (i = 2) reads entry 7.
			int cellCount = gEconomy.questCardsList[5 + i].cellsList.Length;
			// card and cellCount are declared inside the loop, so each prefab's builder keeps its
			// own pair.
			Runtime.AddPrefab(card, () =>
			{
				pQuestCardReferences refs = Host.Fill<pQuestCardReferences>(null, card, new Dictionary<string, int> { { "cellsList", cellCount } });
				foreach (GameObject cell in refs.cellsList)
					Host.Fill(cell.AddComponent<pQuestCellReferences>(), new Dictionary<string, int>());
				Host.Child(refs.gameObject, "BackButton", typeof(eQuestCardCloseClick));
				return refs.gameObject;
			});
		}
		Runtime.AddPrefab("QuestCardBottomBar", () =>
		{
			GameObject bar = Host.Fill<pQuestCardBottomBarReferences>(null, "QuestCardBottomBar").gameObject;
			// The bar's CoinScore child gets its prize type set; the rest of the bar is only the
			// filled references.
			Host.Child(bar, "CoinScore", typeof(eDialogPrizeClick)).GetComponent<eDialogPrizeClick>().type = eDialogPrizeClick.PrizeType.CoinScore;
			return bar;
		});
	}
}
