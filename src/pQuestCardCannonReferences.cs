/*
 * Holds the list of cell objects for the cannon quest card; Start does nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class pQuestCardCannonReferences : MonoBehaviour {
	
	public List<UnityEngine.GameObject> cellsList;
	
	// Use this for initialization
	void Start () {
	
	}
	
	
	
	

}
