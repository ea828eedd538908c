using UnityEngine;

public class ScaledGuiText : MonoBehaviour {
	public float ratio = 10.0f;
	public Vector2	offset ;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI() {
		// Font size is screen width divided by ratio, so 800 px at ratio 10 gives 80. The offset
		// is a fraction of the screen size.
		guiText.fontSize = (int)(Screen.width / ratio);
		
		guiText.pixelOffset = new Vector2(offset.x*Screen.width, offset.y*Screen.height);
		
	}
}
