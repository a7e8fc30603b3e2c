using UnityEngine;

/// <summary>
/// Stores a prize's starting rotation along with its id and colour.
/// </summary>
public class pOriginalPrizeState : MonoBehaviour {
	//Prize Visual Control
	public Quaternion originalRotation;
	public int id;
	public int color;
	
	//Prize Touch Check
	public bool ignoreTrigger;

	/// <summary>
	/// Captured in Start, so this is the rotation the prize has when it first becomes active.
	/// </summary>
	private void Start() 
	{
	     originalRotation = transform.rotation;
	}
}
