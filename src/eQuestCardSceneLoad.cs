/*
 * Component whose Awake, as written, runs no code when the scene loads.
 */
using UnityEngine;

public class eQuestCardSceneLoad : MonoBehaviour 
{
	void Awake() 
	{
	}
}
