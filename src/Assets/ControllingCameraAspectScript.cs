/*
 * Once, at Start, fits the camera's viewport to a centred 16:9 area, with bars above and below on
 * narrower screens and at the sides on wider ones.
 */
using UnityEngine;

public class ControllingCameraAspectScript : MonoBehaviour 
{
	void Start()
	{
		float targetAspect = 16.0f / 9.0f;                         // Keep this the same as the calling camera!
		float windowAspect = (float)Screen.width / Screen.height;
		// For a 4:3 screen, 1.333 / 1.778 = 0.75, so the height is 0.75 and y is 0.125.
		float scaleHeight = windowAspect / targetAspect;
		
		Camera camera = GetComponent<Camera>();
		
		if (scaleHeight < 1.0f)
		{
			Rect rect = camera.rect;
			
			rect.width = 1.0f;
			rect.height = scaleHeight;
			rect.x = 0;
			rect.y = (1.0f - scaleHeight) / 2.0f;
			
			camera.rect = rect;
		}
		else // add pillarbox
		{
			// For a 21:9 screen, scaleHeight is 1.3125, so the width is 0.762 and x is 0.119.
			float scaleWidth = 1.0f / scaleHeight;
			
			Rect rect = camera.rect;
			
			rect.width = scaleWidth;
			rect.height = 1.0f;
			rect.x = (1.0f - scaleWidth) / 2.0f;
			rect.y = 0;
			
			camera.rect = rect;
		}
	}
}
