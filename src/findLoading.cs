using UnityEngine;

public class findLoading : MonoBehaviour {
	public static GameObject pleaseWait ;
	public static GameObject loading ;
	// Use this for initialization
	void Start () 
	{
		// Both objects must be active here, because GameObject.Find skips inactive ones.
		pleaseWait = GameObject.Find ("pleaseWait");
		loading = GameObject.Find ("loading");
		pleaseWait.SetActive (false);
		loading.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
