using UnityEngine;

public class SpinningGem : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Turns one degree per physics step about world y, so the rate does not depend on frame rate.
	/// </summary>
	void FixedUpdate () {
		transform.Rotate(0,1,0,Space.World);
	}
}
