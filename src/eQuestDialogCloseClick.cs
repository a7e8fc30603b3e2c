/*
 * Hides the parent dialog and the blocker, then sets the jigsaw camera to receive events only from
 * the UIQuest layer.
 */
using UnityEngine;

public class eQuestDialogCloseClick : MonoBehaviour 
{
	void OnClick()
	{
		pQuestDialogReferences dlgRefs = GameObject.Find("quest_dialogs_references").GetComponent<pQuestDialogReferences>();
		
		gameObject.transform.parent.gameObject.SetActive(false);
		dlgRefs.blocker.SetActive(false);
		
		// A single-bit mask, so if UIQuest were layer 8 the mask would be 256.
		cQuest.refs.jigsawCam.eventReceiverMask = 1 << LayerMask.NameToLayer("UIQuest");
	}
}
