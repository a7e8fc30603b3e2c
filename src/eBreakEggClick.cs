using UnityEngine;

/// <summary>
/// An egg of the break-eggs event: a tap breaks it for its prize; its pButtonIndex tells which egg.
/// </summary>
public class eBreakEggClick : MonoBehaviour
{
	void OnClick()
	{
		cBreakEggs.GiveEggsReward(GetComponent<pButtonIndex>().index);
	}
}
