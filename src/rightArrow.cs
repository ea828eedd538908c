/*
 * On-screen right control that pushes ball_ on a mouse click, a touch held still on this texture,
 * or a positive Horizontal axis. The sideways part is LRforce times factor.factorForce, halved
 * unless ball.IsRail is set. While pressed, this texture is made transparent and forward2 is shown
 * instead.
 */
using UnityEngine;

public class rightArrow : MonoBehaviour
{	
	public float verticalForce = 2000f;
	public float LRforce = -8000f;
	public float FBforce ;
	
	int touchCount;
	Touch lastTouch;
	public GameObject ball_;
	bool IsPush ;
	float lastTime;
	
	
	void Start()
	{
		IsPush = false;
		lastTime = Time.timeSinceLevelLoad;
		myTexture = GetComponent<GUITexture> ();
		myColor = myTexture.color;
	}
	
	void OnMouseDown()
	{
		IsPush = true;
		if (!ball.IsRail) 
			ball_.rigidbody.AddForce (LRforce * factor.factorForce / 2f, verticalForce, FBforce);
		else
		{
			ball_.rigidbody.AddForce (LRforce * factor.factorForce, verticalForce, FBforce);
		}
	}
	
	void OnMouseUp()
	{
		IsPush = false;
	}

	public GUITexture forward2;
	Color myColor ;
	GUITexture myTexture ;
	
	void Update()
	{
		if (Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				lastTouch = Input.GetTouch (i);
				// Force is applied on every frame that a touch over the control stays stationary,
				// so holding a finger pushes continuously. Only an Ended touch over the control
				// clears the pressed state.
				if (lastTouch.phase == TouchPhase.Stationary)
				{
					if (guiTexture.HitTest (lastTouch.position))
					{
						IsPush = true;
						if (!ball.IsRail) 
							ball_.rigidbody.AddForce (LRforce * factor.factorForce / 2f, verticalForce, FBforce);
						else
						{
							ball_.rigidbody.AddForce (LRforce * factor.factorForce, verticalForce, FBforce);
						}
					}
				}
				else  if (lastTouch.phase == TouchPhase.Ended)
					if (guiTexture.HitTest (lastTouch.position))
				{
					IsPush = false;
				}
			}
		}

		// Keyboard pushes need more than 0.003 s of level time since the last one, tracked in
		// lastTime.
		if (Input.GetAxis ("Horizontal") > 0 && Time.timeSinceLevelLoad - lastTime > 0.003) 
		{
			lastTime = Time.timeSinceLevelLoad;
					if (!ball.IsRail) 
						ball_.rigidbody.AddForce (LRforce * factor.factorForce / 2f, verticalForce, FBforce);
					else
					{
						ball_.rigidbody.AddForce (LRforce * factor.factorForce, verticalForce, FBforce);
					}
		}
		// IsPush picks the look each frame: the control goes transparent with forward2 shown while
		// pressed, and returns to its set alpha with forward2 hidden otherwise.
		if (IsPush)
		{
			myColor.a = 0f;
			myTexture.color = myColor; 
			forward2.enabled = true;
		} 
		else 
		{
			myColor.a = 54f;
			myTexture.color = myColor; 
			forward2.enabled = false;
		}
		
	}
}
