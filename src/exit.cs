/*
 * Quits the application when this GUI texture is clicked, or when the first touch begins over it.
 */
using UnityEngine;

public class exit : MonoBehaviour 
{
	int touchCount ;
	Touch lastTouch;
		
	void OnMouseDown()
	{
		Application.Quit ();
	}
	void Update()
	{
		if (Input.touchCount > 0)
			lastTouch = Input.GetTouch (0);		
		
		if(Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began))
		{
			if (guiTexture.HitTest(lastTouch.position))
			{
				Application.Quit ();
			}
		}
		
	}
}
