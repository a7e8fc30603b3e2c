/*
 * On a collision, stores the other object in cSlot's prize slot that matches this object's tag,
 * Slot_1 to Slot_3; any other tag is ignored.
 */
using UnityEngine;

public class eWinningSlot : MonoBehaviour
{

	void OnCollisionEnter (Collision other)
	{
	
		if (gameObject.tag == "Slot_1") {
			cSlot.prizeSlot1 = other.gameObject;
		} else if (gameObject.tag == "Slot_2") {
			cSlot.prizeSlot2 = other.gameObject;
		} else if (gameObject.tag == "Slot_3") {
			cSlot.prizeSlot3 = other.gameObject;
		}
	}
	
}
