/*
 * An upgrade slot's research start time and its SlotState.
 */
using System;

public struct mUpgradeSlot {
	public DateTime researchStartTime;
	public SlotState slotState;
	
}
