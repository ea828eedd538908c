using UnityEngine;

public class donut : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Anything staying in this trigger is held still at a fixed point on every physics step.
	/// </summary>
	void OnTriggerStay(Collider other) {
		other.gameObject.rigidbody.velocity = Vector3.zero;
		other.gameObject.transform.position = new Vector3 (226.8099f,660.1738f,894.5762f);
		
	}
}
