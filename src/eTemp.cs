/*
 * Component with a public click handler that, as written, does nothing.
 */
using UnityEngine;
using DebugUtility;

public class eTemp : MonoBehaviour 
{
	public void OnClick()
	{
	}
}
