// SceneMain: the main menu of the ocean table, with its HUD links, the change-prize dialog, the
// break-eggs event, the flying box and the quest button.
using System.Collections.Generic;
using UnityEngine;

public static class SceneMain
{
	public static void Build()
	{
		Host.Fill<pAudioReferences>(null, "AudioReferences");
		Host.Fill<pMenuRefs>(null, "MenuRefs");
		Host.Fill<cuUpcomingPrize>(null, "change_prize_dlg_group");
		pEventRefs eggs = Host.Fill<pEventRefs>(null, "BreakEggsEventRefs", new Dictionary<string, int>
		{
			{ "eggs", 6 }, { "brokenEggs", 6 }, { "prizeSprites", 6 }, { "prizeAmount", 6 }, { "prizes", 6 }
		});
		foreach (GameObject prize in eggs.prizes) prize.AddComponent<TweenPosition>();
		for (int i = 0; i < eggs.eggs.Length; i++)
		{
			eggs.eggs[i].AddComponent<pButtonIndex>().index = i;
			eggs.eggs[i].AddComponent<eBreakEggClick>();
		}
		Host.Child(null, "FlyingBox", typeof(cFlyingBox));
		Host.Child(null, "QuestButton", typeof(eQuestClicked));
	}
}

/// <summary>SceneJungle: the main menu of the jungle table, laid out as the ocean's.</summary>
public static class SceneJungle
{
	public static void Build() { SceneMain.Build(); }
}
