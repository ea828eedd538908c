/*
 * Puts the named ball back to discrete collision detection whenever anything enters this trigger.
 */
using UnityEngine;

public class dynamicDisable : MonoBehaviour {
	private GameObject ball ;
	// Use this for initialization
	void Start () 
	{
		this.ball = GameObject.Find ("ball");
	}
	void OnTriggerEnter(Collider other)
	{
		this.ball.rigidbody.collisionDetectionMode = CollisionDetectionMode.Discrete ;
	}
	
}
