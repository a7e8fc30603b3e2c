using UnityEngine;

/// <summary>
/// Adjusts the camera's viewable rectangle to match the screen area between the top-left and bottom-right
/// transforms as seen by the source camera, and scales the orthographic size to that area's height.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start()
	{
		mCam = GetComponent<Camera>();
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate()
	{
		// Does nothing until both corners are assigned.
		if (topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Builds the rect in normalized viewport units, where screen y grows upward, so the
			// bottom-right corner gives the lower edge. On a 1000x500 screen with tl=(100,400) and
			// br=(600,150), this gives (0.1, 0.3, 0.5, 0.5).
			Rect rect = new Rect(
				tl.x / Screen.width,
				br.y / Screen.height,
				(br.x - tl.x) / Screen.width,
				(tl.y - br.y) / Screen.height);

			// With fullSize 1 and a rect height of 0.5, the orthographic size is 0.5.
			float ratio = fullSize * rect.height;

			// Assigns only on change, so the camera is not rewritten every frame.
			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != ratio) mCam.orthographicSize = ratio;
		}
	}
}
