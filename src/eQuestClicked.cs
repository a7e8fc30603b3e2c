/*
 * Opens the quest screen and records the Inspector redirect flag; if a power-up is active, it only
 * plays a sound.
 */
using UnityEngine;

public class eQuestClicked : MonoBehaviour 
{
	public bool isMainMenuRedirect = false;
	
	void OnClick()
	{
		
		if (cHud.isPowerUpActive())
		{
			cAudio.PlaySound(cAudio.Sound.tutorialProgress);
			return;
		}
		
		cAnalyticsInterface.MenuSelected("Quest");

		gSimulation.isMenuRedirected = isMainMenuRedirect;
		
		cUI.SetUI(cUI.UI.quest);
		
	}
	
}
