using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds one slot's widgets: level stars, fill bar, research, speed-up and instant buttons with
/// cost labels, count, name, level and time labels, and the maxed-out and unlock state objects.
/// </summary>
public class pSlotReferences : MonoBehaviour {
	//UI
	public List<UnityEngine.GameObject> levelStars;
	public GameObject fillBar;
	public GameObject fillBarCover;
	public GameObject btnResearch;
	public GameObject btnSpeedUp;
	public GameObject btnInstant;
	public List<GameObject> checks;
	public UILabel lblInstantCost;
	public UILabel lblSpeedUpCost;
	public UILabel lblCount1;
	public UILabel lblCount2;
	public UILabel lblCount3;
	public UILabel lblName;
	public UILabel lblLevel;
	public UILabel lblTime;

	public GameObject maxedOut;
	public GameObject imgIcon;
	public GameObject bgNeon;

	public GameObject btnQuest;
	public GameObject unlockStates;
}
