/*
 * Holds one quest cell's cost label, reward sprites and star groups.
 */
using UnityEngine;

public class pQuestCellReferences : MonoBehaviour {
	
	public UILabel costLabel;
	public UISprite prizeImage;
	public UISprite chipImage;
	public UISprite greenTick;
	public UISprite goldBarImage;
	public UISprite coinImage;
	public UISprite buckImage;
	public UISprite Diamondimage;

	/// <summary>
	/// StarObjects sits beside eight separate sprite arrays, star1 to star8, whose lengths are set
	/// in the Inspector.
	/// </summary>
	public GameObject[] StarObjects;

	public UISprite[] star1;
	public UISprite[] star2;
	public UISprite[] star3;
	public UISprite[] star4;
	public UISprite[] star5;
	public UISprite[] star6;
	public UISprite[] star7;
	public UISprite[] star8;
}
