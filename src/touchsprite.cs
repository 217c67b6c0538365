using UnityEngine;

/// <summary>
/// Base of the touch scripts. When the first touch lands on the given collider, the object is told
/// "OnFirstTouch".
/// </summary>
public class touchsprite : MonoBehaviour {

	public void TouchInput(Collider2D collider)
	{
		if (Input.touchCount > 0 && collider.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position)))
		{
			SendMessage("OnFirstTouch");
		}
	}
}
