/*
 * On Awake, runs the quest screen's open routine once for this scene.
 */
using UnityEngine;
using DebugUtility;

public class eQuestSceneLoad : MonoBehaviour 
{
	
	void Awake() 
	{
		cQuest.OnOpen();
	}
	
	
}
