// ScenePrizes: the prize cabinet, opened by ePCSceneLoad on its root: ten slots of table 1's
// prizes with a sell button a colour, the swipe buttons, the sell dialog and the close button.
using System.Collections.Generic;
using UnityEngine;

public static class ScenePrizes
{
	public static void Build()
	{
		Host.Fill<pAudioReferences>(null, "AudioReferences");
		GameObject root = Host.Child(null, "PrizeCabinet", typeof(ePCSceneLoad));
		// Slots and scroll bulbs get ten children each; every other array field keeps the default
		// of one.
		pUIPrizeCabinetReferences refs = Host.Fill<pUIPrizeCabinetReferences>(root, "UIPrizeCabinetReferences",
			new Dictionary<string, int> { { "slots", 10 }, { "scrollbulbs", 10 } });

		for (int slot = 0; slot < refs.slots.Length; slot++)
		{
			// Each slot object gets its own slot references filled, adding a child per field, such
			// as btnSellYellow.
			pUIPrizeCabinetSlotReferences slotRefs = (pUIPrizeCabinetSlotReferences)Host.Fill(
				refs.slots[slot].AddComponent<pUIPrizeCabinetSlotReferences>(), new Dictionary<string, int>());
			GameObject[] buttons = { slotRefs.btnSellYellow, slotRefs.btnSellBlue, slotRefs.btnSellRed };
			// colorId is the button's index in yellow, blue, red order: yellow 0, blue 1, red 2.
			for (int colorId = 0; colorId < buttons.Length; colorId++)
			{
				buttons[colorId].AddComponent<UISprite>().spriteName = "Sell_Button";
				// With a collider present, turning it off makes the click command refuse the
				// button.
				buttons[colorId].AddComponent<BoxCollider>();
				eSellPrizeBtn sell = buttons[colorId].AddComponent<eSellPrizeBtn>();
				// Prize ids are one-based: slot 0 sells prize 1, and slot 9 sells prize 10.
				sell.prizeId = slot + 1;
				sell.colorId = colorId;
				sell.tableId = gConstants.TableIdJungle;
			}
		}

		refs.leftScrollBtn.AddComponent<UISprite>().spriteName = "arrow_left";
		refs.rightScrollBtn.AddComponent<UISprite>().spriteName = "arrow_right";
		refs.scrollBtnLeft.AddComponent<BoxCollider>();
		refs.scrollBtnLeft.AddComponent<ePrizeSwipeBtnClick>().direction = ePrizeSwipeBtnClick.Direction.left;
		refs.scrollBtnRight.AddComponent<BoxCollider>();
		refs.scrollBtnRight.AddComponent<ePrizeSwipeBtnClick>().direction = ePrizeSwipeBtnClick.Direction.Right;
		refs.scrollParent.AddComponent<eSwipeController>();
		TweenPosition tween = refs.scrollParent.AddComponent<TweenPosition>();
		// When the tween finishes, it calls OnSwipeEnd on scrollParent, the object that also holds
		// eSwipeController.
		tween.eventReceiver = refs.scrollParent;
		tween.callWhenFinished = "OnSwipeEnd";

		Host.Child(refs.sellDialog, "Confirm", typeof(eConfirmSell));
		Host.Child(refs.sellDialog, "Cancel", typeof(eConfirmCancel));
		Host.Child(refs.sellDialog, "Yes", typeof(eDialogClick));
		// Yes keeps eDialogClick's default type, and only No is set.
		Host.Child(refs.sellDialog, "No", typeof(eDialogClick)).GetComponent<eDialogClick>().type = eDialogClick.Type.No;
		// The dialog's buttons are added before it is hidden, so they exist but cannot be found by
		// path until the dialog is shown.
		refs.sellDialog.SetActive(false);
		refs.dialogBlocker.SetActive(false);

		Host.Child(root, "CloseButton", typeof(ePCCloseClicked));
	}
}
