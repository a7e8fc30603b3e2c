/*
 * Holds a quest card's cell objects, its painting fader, and the congrats and hint panels with
 * their labels.
 */
using UnityEngine;
using System.Collections.Generic;

public class pQuestCardReferences : MonoBehaviour {
	
	public List<UnityEngine.GameObject> cellsList;
	
	public UnityEngine.GameObject paintingFader;
	public GameObject congratsDescription;
	public UILabel congratsTitle;
	public UILabel congratsText;

	public GameObject hintDescription;
	public UILabel hintText;
}
