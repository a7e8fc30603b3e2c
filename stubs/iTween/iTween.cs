// Stand-in for iTween: MoveTo places the object at the path's last point at once.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutCubic }

	public enum LoopType { none }

	public static void Stop() { }

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Vector3[] path = (Vector3[])args["path"];
		target.transform.position = path[path.Length - 1];
	}
}
