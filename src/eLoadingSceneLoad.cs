using UnityEngine;

/// <summary>
/// The game's start, on SceneLoading: sets up the shop's store and opens the main menu.
/// </summary>
public class eLoadingSceneLoad : MonoBehaviour
{
	void Awake()
	{
		cShop.Initialize();
		cUI.SetUI(cUI.UI.mainMenu);
	}
}
