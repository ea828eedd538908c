/*
 * Shows the static playerMoney as "X " plus the amount once, at start.
 */
using UnityEngine;

public class guiMoney : MonoBehaviour {
	public static int playerMoney ;
	public static GUIText playerMoneyText ;
	
	// Use this for initialization
	void Start () {
		playerMoneyText = guiText ;
		playerMoneyText.text = "X " + playerMoney ;
	}
}
