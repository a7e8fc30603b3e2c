using UnityEngine;

/// <summary>
/// One prize cabinet slot: a sell button and a count per colour.
/// </summary>
public class pUIPrizeCabinetSlotReferences : MonoBehaviour {
	public GameObject btnSellYellow;
	public GameObject btnSellBlue;
	public GameObject btnSellRed;

	public UILabel countYellow;
	public UILabel countBlue;
	public UILabel countRed;
}
