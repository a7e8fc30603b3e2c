/*
 * OK button shared by quest dialogs; the parent's tag decides what it does. With a bucksDialog
 * parent it closes the quest, marks the quest as the screen to return to and opens the shop
 * snapped to the Inspector-chosen tab. With a keysDialog parent it hides the prize, upgrade and
 * blocker dialogs and refreshes the card labels. Any other parent is closed through
 * cQuest.CloseQuestDialog.
 */
using UnityEngine;

public class eQuestDialogOkClick : MonoBehaviour 
{
	
    pQuestDialogReferences dlgRefs;

    public ShopCameraSnapTabs shopCameraSnap = ShopCameraSnapTabs.none;
	
	
	public void Start()
	{
		// Looked up once in Start, and only the keysDialog branch reads it, so Start must run
		// before such a click.
		dlgRefs =   GameObject.Find("quest_dialogs_references").GetComponent<pQuestDialogReferences>();
	}
	
    void OnClick()
    {
		//we need to reset it for the quest so we can open the links...
		cQuest.refs.jigsawCam.eventReceiverMask = 1 << LayerMask.NameToLayer("UIQuest");
		
        if (gameObject.transform.parent.gameObject.CompareTag("bucksDialog"))
        {
            cQuest.OnClose();
			cAnalyticsInterface.QuestCellPurchaseTry(cQuestCard.cellRevealedId);
            cUI.redirectOnCloseUI = cUI.UI.quest;
            gSimulation.isRedirectedToQuest = true;
            cShop.SetCameraSnap(shopCameraSnap);
            cUI.SetUI(cUI.UI.shop);
        }
        else if (gameObject.transform.parent.gameObject.CompareTag("keysDialog"))
        {
            NGUITools.SetActive(dlgRefs.prizesDialog, false);
            NGUITools.SetActive(dlgRefs.upgradesDialog, false);
            NGUITools.SetActive(dlgRefs.blocker, false);
			cAnalyticsInterface.QuestCellPurchaseTry(cQuestCard.cellRevealedId);
            cUI.sender = cUI.UI.questCard;
            cAnalyticsInterface.BankOpen();


            // cellRevealedId counts from 1, hence the minus one when indexing cellsList.
            int key = gEconomy.questCardsList[gSimulation.currentTier].cellsList[cQuestCard.cellRevealedId - 1].key;

            cQuestCard.RefreshLabels();
        }
		
		else
        {
            cQuest.CloseQuestDialog(gameObject);
        }
		
			
    }
}
