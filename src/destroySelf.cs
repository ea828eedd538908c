using UnityEngine;

public class destroySelf : MonoBehaviour {
	public float zValue ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Removes this object once it passes zValue along z.
		if (transform.position.z > zValue)
			Destroy (gameObject);
	}
}
