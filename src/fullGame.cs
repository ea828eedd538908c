/*
 * Shows levelMenu's fullGame display with a sound for five seconds. It is triggered by a click on
 * this object or by a single touch whose ray hits a collider tagged lite. cancelStage.IsTouch acts
 * as a shared lock, so nothing restarts the display while it is shown.
 */
using UnityEngine;

public class fullGame : MonoBehaviour 
{
	int touchCount ;
	Touch lastTouch;
	// Use this for initialization
	void Start () {
	
	}
		
	void OnMouseDown()
	{
		if (!cancelStage.IsTouch) 
		{
			levelMenu.Instance.audio.Play();
			levelMenu.Instance.fullGame.enabled = true;
			cancelStage.IsTouch = true;
			Invoke ("closeFullGame", 5f);
		}
		
	}
	
	void closeFullGame()
	{
		levelMenu.Instance.fullGame.enabled = false;
		// The lock is cleared 0.01 s after the display closes instead of in the same call.
		Invoke ("delayTouch", 0.01f);

	}
	
	void delayTouch()
	{
		cancelStage.IsTouch = false;
	}
	
	void Update()
	{
		if (Input.touchCount > 0)
			lastTouch = Input.GetTouch (0);		
		
		if (Input.touchCount == 1) 
		{
			if (Input.GetTouch (0).phase == TouchPhase.Began) 
			{
				RaycastHit hit;
				
				// The ray starts from touch 0, just stored in lastTouch, and is cast up to 1000
				// units.
				Ray ray = Camera.main.ScreenPointToRay (lastTouch.position);
				
				if (Physics.Raycast (ray, out hit, 1000f)) {
					
					if (hit.collider.tag == "lite" && !cancelStage.IsTouch)
					{
						levelMenu.Instance.audio.Play();
						levelMenu.Instance.fullGame.enabled = true;
						cancelStage.IsTouch = true;
						Invoke ("closeFullGame", 5f);
					}
				}
			}
		}
		
	}
}
