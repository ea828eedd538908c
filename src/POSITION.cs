using UnityEngine;

public class POSITION : MonoBehaviour {
	public static POSITION Instance ;
	public GameObject[] allMarble ;
	
	// Use this for initialization
	void Start () {
		Instance = this ;
	}
}
