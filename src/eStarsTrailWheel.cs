using UnityEngine;

/// <summary>
/// The star trail of the grand wheel.
/// </summary>
public class eStarsTrailWheel : MonoBehaviour
{
}
