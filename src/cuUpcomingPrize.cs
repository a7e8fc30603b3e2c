using UnityEngine;

/// <summary>
/// The main menu's change-prize dialog, with the player's bucks and gold bars.
/// </summary>
public class cuUpcomingPrize : MonoBehaviour
{
	public UILabel usersBucks;
	public UILabel usersGoldBars;
}
