// SceneSlot: the slot machine, with its links and the three winning slots tagged Slot_1..3.
using UnityEngine;

public static class SceneSlot
{
	public static void Build()
	{
		Host.Fill<pSlotMachineReferences>(null, "SlotMachineReferences", new System.Collections.Generic.Dictionary<string, int> { { "reels", 3 } });
		GameObject slots = Host.Child(null, "WinningSlots");
		for (int i = 1; i <= 3; i++)
			Host.Child(slots, "Slot_" + i, typeof(BoxCollider), typeof(eWinningSlot)).tag = "Slot_" + i;
	}
}
