/*
 * Arrow button for the prize cabinet. Direction.left calls SwipeRight, Right calls SwipeLeft, and
 * any other value does nothing.
 */
using UnityEngine;

public class ePrizeSwipeBtnClick : MonoBehaviour 
{
	public enum Direction
    {
        left = 0,
        Right = 1,
    }
	
	public Direction direction = Direction.left;
	
	void OnClick()
	{
		switch (direction)
		{
			case Direction.left:
				
				cPrizeCabinet.SwipeRight();
				
			break;
			
			case Direction.Right:
				
				cPrizeCabinet.SwipeLeft();
				
			break;
		}
	
		
	}
}
