using UnityEngine;

public class gear1 : MonoBehaviour {
	public float speed = 1f ;
	public bool cw = true ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Turns speed degrees about z every frame, so the spin rate follows the frame rate.
		if (cw)
			this.transform.Rotate (0, 0, speed);
		else
			this.transform.Rotate (0, 0, -speed);
	}
}
