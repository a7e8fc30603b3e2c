/*
 * A prefab, named as a string, with a position and rotation.
 */
using UnityEngine;

public struct mTableItem
{
	public Vector3 position;
	public Quaternion rotation;
	public string prefabName;
}
