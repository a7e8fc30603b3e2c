/*
 * Quest-card dialog button whose Inspector-set type picks the destination. CoinScore closes the
 * coin dialog and its blocker, logs analytics, buys a bronze key through the shop and refreshes
 * the card labels. The other types mark the quest as the screen to return to, then open the prize
 * cabinet, coin lab or slot machine. SetUpgradesSnapInfo must be called before a chip click so the
 * coin lab opens on the intended tab and item.
 */
using UnityEngine;
using DebugUtility;

public class eDialogPrizeClick : MonoBehaviour
{

    public enum PrizeType
    {
        prize = 0,
        chip = 1,
        Diamond = 2,
		CoinScore = 3,
    }

    public PrizeType type = PrizeType.prize;

	private UpgradeType snapTab;
	
	private int idToSnap;
	
	public void SetUpgradesSnapInfo(UpgradeType tab_, int id)
	{
		snapTab = tab_;
		
		idToSnap = id;
	}
	
    public void OnClick()
    {
		if (type == PrizeType.CoinScore)
        {
			pQuestDialogReferences dlgRefs =   GameObject.Find("quest_dialogs_references").GetComponent<pQuestDialogReferences>();
			
            NGUITools.SetActive(dlgRefs.CoinDialog, false);
            NGUITools.SetActive(dlgRefs.blocker, false);
			cAnalyticsInterface.QuestCellPurchaseTry(cQuestCard.cellRevealedId);
            cUI.sender = cUI.UI.questCard;
            cAnalyticsInterface.BankOpen();

			

            // cellRevealedId counts from 1, so cell 1 reads cellsList[0].
            int key = gEconomy.questCardsList[gSimulation.currentTier].cellsList[cQuestCard.cellRevealedId - 1].key;

			cShop.BuyBronzeKey();

            cQuestCard.RefreshLabels();
			
		}
        else
		{
			
			//we want this to reset when we re comemback to the quest.....
	        cUI.redirectOnCloseUI = cUI.UI.quest;
	        gSimulation.isRedirectedToQuest = true;
	        cUI.sender = cUI.UI.questCard;
			
	        if (type == PrizeType.prize)
	        {
	            cUI.SetUI(cUI.UI.prizeCabinet);
	        }
	        else if (type == PrizeType.chip)
	        {
	            cCoinLab.SetTabToOpen(snapTab, idToSnap);
	            cUI.SetUI(cUI.UI.coinLab);
	        }
	        else if (type == PrizeType.Diamond)
	        {
	            cUI.SetUI(cUI.UI.slotMachine);
	        }
		}
    }
}
