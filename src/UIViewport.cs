using UnityEngine;
 
/// <summary>
/// Add this script to a camera and link a transform to it in order for that camera to be moved and scaled to match the position and scale of the transform.
/// Although meant for UI work, it can be used for perspective cameras as well.
/// </summary>
 
[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;
 
	Camera mCam;
 
	void Start ()
	{
		mCam = GetComponent<Camera>();
		if (sourceCamera == null) sourceCamera = Camera.main;
	}
 
	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 v0 = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 v1 = sourceCamera.WorldToScreenPoint(bottomRight.position);
 
			// Screen points divided by screen size give the normalized viewport rect. On a
			// 1000x500 screen, topLeft at (100,400) and bottomRight at (600,100) give x 0.1, y
			// 0.2, width 0.5, height 0.6.
			Rect rect = new Rect(v0.x / Screen.width, v1.y / Screen.height,
				(v1.x - v0.x) / Screen.width, (v0.y - v1.y) / Screen.height);
 
			float size = fullSize * rect.height;
 
			// Values are written only when they change.
			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
