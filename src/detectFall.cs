using UnityEngine;

public class detectFall : MonoBehaviour {
	public Vector3 spawnPoint ;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.name == "ball") {
						
						// Spin is cleared as well as velocity, so the ball starts still at
						// spawnPoint.
						other.rigidbody.angularVelocity = Vector3.zero;
						other.rigidbody.velocity = Vector3.zero ;
						other.transform.position = spawnPoint;
				}
		
	}
}
