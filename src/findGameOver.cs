/*
 * Caches the gameOver object in a static field and hides it until goal reactivates it.
 */
using UnityEngine;

public class findGameOver : MonoBehaviour {
	public static GameObject gameOver_ ;
	
	void Start () 
	{
		gameOver_ = GameObject.Find ("gameOver");
		
		gameOver_.SetActive (false);	
		
	}
}
