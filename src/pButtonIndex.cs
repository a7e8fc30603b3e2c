/*
 * Stores an integer index on a button GameObject for other scripts to read.
 */
using UnityEngine;

public class pButtonIndex : MonoBehaviour {
	public int index;
}
