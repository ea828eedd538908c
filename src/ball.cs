using UnityEngine;

public class ball : MonoBehaviour {
	/// <summary>
	/// True while the ball touches an object tagged rail.
	/// </summary>
	public static bool IsRail ;
	
	void OnCollisionEnter(Collision collision) {
		if(collision.gameObject.tag == "rail")
			IsRail = true ;
	}
	void OnCollisionExit(Collision collision) {
		if(collision.gameObject.tag == "rail")
			IsRail = false ;
	}
}
