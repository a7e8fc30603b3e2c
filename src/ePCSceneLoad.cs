/*
 * Awake passes this GameObject to cPrizeCabinet.OnOpen once when the object loads.
 */
using UnityEngine;

public class ePCSceneLoad : MonoBehaviour 
{
	void Awake()
	{
		cPrizeCabinet.OnOpen(this.gameObject);
	}
}
