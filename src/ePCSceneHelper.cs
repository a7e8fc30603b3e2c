/*
 * On Awake, hands its own GameObject to the prize cabinet's open routine.
 */
using UnityEngine;

public class ePCSceneHelper : MonoBehaviour 
{
	void Awake()
	{
		cPrizeCabinet.OnOpen(this.gameObject);
	}
}
