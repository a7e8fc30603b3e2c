/*
 * Handles taps on islands in the quest map. A drag sets a flag that makes clicks return early, and
 * releasing the press clears it, so dragging the map does not open an island. A click disables the
 * island's collider, then the GameObject's name picks the island. Quest islands set the shared
 * island number and tier, then load that island's card prefab. A locked island shows the lock
 * icons and re-enables its collider. The jungle castle switches the table and returns to the main
 * menu.
 */
using UnityEngine;
using DebugUtility;

public class eQuestIslandClick : MonoBehaviour 
{
	private bool shouldIgnoreTouch = false;
	
	private void OnDrag(Vector2 delta)
	{
		shouldIgnoreTouch = true;
	}
	
	private void OnPress(bool isPressed)
	{
		if (! isPressed)
		{
			shouldIgnoreTouch = false;
		}
	}
	
	public void OnClick()
	{
		DebugUtility.Debug.Log("I m on clicks");
		
		if (shouldIgnoreTouch)
			return;
		
		//disable button clilder detection for fast clicking...
		this.gameObject.GetComponent<BoxCollider>().enabled = false;
		
		switch(this.gameObject.name)
		{
			case "Island_Pigme":
				
				gSimulation.currentQuestIsland = 7;
			
				gSimulation.currentTier = 5;
				// previousTier records this tier so OpenMainMenu can later copy it back into
				// currentTier.
				gSimulation.previousTier = gSimulation.currentTier;
				LoadCard("Pigme");//card for the bottom
			
 				break;
			
			// Gated islands check the card numbered one below their tier: Angry Monkey (tier 6)
			// checks 5, Fence (7) checks 6 and Spirit (8) checks 7.
			case "Island_Angry_Monkey":
				
				//we check our quest data and see if we have access to this island...
				if (! cQuestData.IsCardRevealed(5))
				{
					cQuest.showISlandLockedIcons();
					// Re-enabled so the locked island can be tapped again; the break leaves island
					// and tier state unchanged.
					this.gameObject.GetComponent<BoxCollider>().enabled = true; 
					break;
				}

				gSimulation.currentQuestIsland = 8;
				gSimulation.currentTier = 6;
				   
				gSimulation.previousTier = gSimulation.currentTier;
				
				LoadCard("AngryMonkey");
				
				break;
			
			 case "Island_Fence":

			
				//we check our quest data and see if we have access to this island...
				if (! cQuestData.IsCardRevealed(6))
				{
					cQuest.showISlandLockedIcons();
					this.gameObject.GetComponent<BoxCollider>().enabled = true; 
					break;
				}


				gSimulation.currentQuestIsland = 9;
				gSimulation.currentTier = 7;
				gSimulation.previousTier = gSimulation.currentTier;
				
				LoadCard("Fence");
				
				break;
			
			case "Island_Spirit":

			
				//we check our quest data and see if we have access to this island...
				if (! cQuestData.IsCardRevealed(7))
				{
					cQuest.showISlandLockedIcons();
					this.gameObject.GetComponent<BoxCollider>().enabled = true; 
					break;
				}

				gSimulation.currentQuestIsland = 10;
				gSimulation.currentTier = 8;
				gSimulation.previousTier = gSimulation.currentTier;
				
				LoadCard("Spirt");
				
				break;
			
			case "Island_Jungle_Castle":
				
				OpenMainMenu(gConstants.TableIdJungle);
				
				DebugUtility.Debug.Log("jungle castle clicked...");
				
				break;
			
		}
	}
	
	/// <summary>
	/// Stores newTableId as the table, clears the quest island, restores currentTier from
	/// previousTier, closes the quest and shows the main menu.
	/// </summary>
	private void OpenMainMenu(int newTableId)
	{
        this.gameObject.GetComponent<BoxCollider>().enabled = false;
		
		
        gSimulation.isMenuRedirected = false;

        bool isNewTableId = !(cMasterPrefs.Instance.TableId == newTableId);

        cMasterPrefs.Instance.TableId = newTableId;

        gSimulation.currentQuestIsland = 0;

        gSimulation.currentTier = gSimulation.previousTier;

        cQuest.OnClose();

        cUI.SetUI(cUI.UI.mainMenu);
	}
	
	/// <summary>
	/// Marks the quest card as the active UI, instantiates the named card prefab and the shared
	/// bottom bar from Resources, then hands both to cQuestCard.OnOpen.
	/// </summary>
	public static void LoadCard(string cardPrefab)
    {
        cUI.activeId = cUI.UI.questCard;

        GameObject prefabToLoadCard = Instantiate(Resources.Load(cardPrefab)) as GameObject;
        GameObject prefabToLoadCardBottom = Instantiate(Resources.Load("QuestCardBottomBar")) as GameObject;

        cQuestCard.OnOpen(prefabToLoadCard, prefabToLoadCardBottom);
    }
	

    
	
	public static void ShowLockedIcons()
    {
        
    }
	
	private bool IsJungleTableUnlocked()
	{
		return ( cQuestData.IsCardRevealed(1) && cQuestData.IsCardRevealed(2));
	}
}
