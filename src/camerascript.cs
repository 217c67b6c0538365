using UnityEngine;
using Facebook.MiniJSON;
using Facebook.Unity;
using UnityEngine.UI;

/// <summary>
/// Letterboxes the camera so the view keeps a 640:1024 aspect ratio.
/// </summary>
public class camerascript : MonoBehaviour {

	float deltaTime = 0.0f;
	void Start () {
		
		float screenRatio = (float) 640 / 1024;
		
		float windowaspect = (float)Screen.width / Screen.height;
		
		// Below 1 means the screen is narrower than the target, so the height is scaled. Above 1 it
		// is wider: a 768x1024 screen gives 0.75 / 0.625 = 1.2, so the width is scaled to about
		// 0.833 and centred.
		float scaleheight = windowaspect / screenRatio;         
		
		Camera camera = GetComponent<Camera>();
		
		
		if (scaleheight < 1.0f)
		{  
			Rect rect = camera.rect;
			
			rect.width = 1.0f;
			rect.height = scaleheight;
			rect.x = 0;
			rect.y = (1.0f - scaleheight) / 2.0f;
			
			camera.rect = rect;
		}
		else 
		{
			float scalewidth = 1.0f / scaleheight;
			
			Rect rect = camera.rect;
			
			rect.width = scalewidth;
			rect.height = 1.0f;
			rect.x = (1.0f - scalewidth) / 2.0f;
			rect.y = 0;
			
			camera.rect = rect;
		}

	}

	void Update()
	{
		// An exponentially smoothed frame time, where each frame moves the value 10% toward the
		// latest delta.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
	}
}
