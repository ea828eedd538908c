using UnityEngine;

public class levelMenu : MonoBehaviour {
	public static levelMenu Instance ;
	public GUITexture fullGame ;
	
	// Use this for initialization
	void Start () {
		Instance = this ;
	}
}
