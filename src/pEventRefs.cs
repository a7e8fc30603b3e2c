using UnityEngine;

/// <summary>
/// The break-eggs event's links: per egg its whole and broken object, its prize and amount.
/// </summary>
public class pEventRefs : MonoBehaviour {
	public GameObject[] eggs;
	public GameObject[] brokenEggs;
	public UISprite[] prizeSprites;
	public UILabel[] prizeAmount;
	public GameObject[] prizes;
	public GameObject OkBtn;
}
