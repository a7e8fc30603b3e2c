using UnityEngine;

/// <summary>
/// The slot machine's pay table dialog.
/// </summary>
public class ePayTableDlg : MonoBehaviour
{
}
