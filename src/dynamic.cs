/*
 * Switches the ball found by name to continuous dynamic collision detection whenever anything
 * enters this trigger.
 */
using UnityEngine;

public class dynamic : MonoBehaviour {
	
	private GameObject ball ;
	// Use this for initialization
	void Start () 
	{
		this.ball = GameObject.Find ("ball");
	}
	void OnTriggerEnter(Collider other)
	{
		this.ball.rigidbody.collisionDetectionMode = CollisionDetectionMode.ContinuousDynamic ;
	}
	
}
