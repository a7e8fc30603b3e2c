// ScenePlayerEditor: the test build's player editor, a button for each value it changes.
using System;
using UnityEngine;

public static class ScenePlayerEditor
{
	public static void Build()
	{
		GameObject editor = Host.Child(null, "PlayerEditor");
		// Each button is a child named after its own type and holds only that component, so its
		// path is PlayerEditor/ followed by the type name.
		foreach (Type button in new[]
		{
			typeof(ePlusLevelPrize), typeof(ePlusLevelRegen), typeof(ePlusLevelTornado), typeof(ePlusLevelXP),
			typeof(ePlusSpins1), typeof(ePlusSpins10), typeof(ePlusXP1), typeof(ePlusXP10), typeof(ePlusXP100),
			typeof(ePrizeBoom), typeof(ePrizeCandy), typeof(ePrizeCar), typeof(ePrizeChoco), typeof(ePrizeClock),
			typeof(ePrizeJester), typeof(ePrizeMaxOut), typeof(ePrizeMonkey), typeof(ePrizePanda), typeof(ePrizePenguin),
			typeof(ePrizePuppy), typeof(ePrizeBar), typeof(eResetPrizeBar)
		})
			Host.Child(editor, button.Name, button);
		// These two are added apart because each needs a field set after creation: a count of 5 on
		// one and a karmaType of 2 on the other.
		Host.Child(editor, "ePlusPotion", typeof(ePlusPotion)).GetComponent<ePlusPotion>().count = 5;
		Host.Child(editor, "eSetKarma", typeof(eSetKarma)).GetComponent<eSetKarma>().karmaType = 2;
	}
}
