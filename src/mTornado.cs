/*
 * Tornado values: sphere and push collider scale and position, shereHeight, duration, destroytime,
 * spirtCount and xRange.
 */
using UnityEngine;
public struct mTornado
{
	public Vector3 sphereScale;
	public Vector3 pushColliderScale;
	public Vector3 pushColliderPosition;
	public float shereHeight;
	public float duration;
	public float destroytime;
	public int spirtCount;
	public float xRange;
}
