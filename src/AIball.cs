using UnityEngine;

public class AIball : MonoBehaviour {
	public GameObject[] wayPoint ;
	public int wayPointIndex ;
	public float speed = 10f ;
	
	/// <summary>
	/// Heads for the current waypoint and, once within a unit of it, for the next one. It stays on
	/// the last.
	/// </summary>
	void FixedUpdate () {
		Vector3 toPoint = wayPoint[wayPointIndex].transform.position - transform.position ;
		if(toPoint.magnitude < 1f && wayPointIndex < wayPoint.Length - 1)
			wayPointIndex++ ;
		rigidbody.velocity = toPoint.normalized * speed ;
	}
}
