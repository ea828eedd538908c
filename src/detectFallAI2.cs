/*
 * Respawns AI and player balls at the checkpoint before the first reSpawnPoint found behind them
 * along z, after zeroing their velocity. AI balls also get their waypoint index set to 1. In
 * _scene_2 the player also loses 250 money, and a popup is shown half a second later.
 */
using UnityEngine;

public class detectFallAI2 : MonoBehaviour {
	public GameObject[] reSpawnPoint ;
	int respawnPointIndex ;
	Vector3 reSpawnPos ;
	Vector3 moneyDecreasePos ;
	GameObject player_ ;
	public GameObject moneyDecrease ;
	// Use this for initialization
	void Start () {
		player_ = GameObject.Find ("ball");
	}
	void showMoneyDecrease()
	{
		moneyDecreasePos = Camera.main.WorldToViewportPoint (player_.transform.position);
		Instantiate (moneyDecrease, new Vector3 (moneyDecreasePos.x, moneyDecreasePos.y, 0f), Quaternion.identity);
	}

	void OnTriggerEnter(Collider other){
		if(other.tag == "AI")
		{
			// For AI balls the position is read after the loop. If no checkpoint lies behind the
			// ball, the index from the previous trigger is reused, or 0 on the first one.
			for(int i=0;i<reSpawnPoint.Length;i++){
				if(reSpawnPoint[i].transform.position.z < other.transform.position.z)
				{
					respawnPointIndex = i - 1;
					if(respawnPointIndex < 0)
						respawnPointIndex = 0 ;
					
					break;
				}
			}
			reSpawnPos = reSpawnPoint[respawnPointIndex].transform.position;
			
			other.rigidbody.velocity = Vector3.zero ;
			other.transform.position = reSpawnPos ;
			other.GetComponent<AIball>().wayPointIndex = 1 ;
		}
		if(other.name == "ball")
		{
			for(int i=0;i<reSpawnPoint.Length;i++){
				if(reSpawnPoint[i].transform.position.z < other.transform.position.z)
				{
					respawnPointIndex = i - 1;
					if(respawnPointIndex < 0)
						respawnPointIndex = 0 ;
					reSpawnPos = reSpawnPoint[respawnPointIndex].transform.position;
					break;
				}
			}
			other.transform.position = reSpawnPos ;
			other.rigidbody.velocity = Vector3.zero ;
			// The money penalty applies only in _scene_2, and the popup is placed from the
			// player's viewport position once the delay has passed.
			if(Application.loadedLevelName == "_scene_2"){
				guiMoney.playerMoney -= 250 ;
				guiMoney.playerMoneyText.text = "X "+guiMoney.playerMoney;
				
				Invoke ("showMoneyDecrease", 0.5f) ;
			}
			
		}
	}
}
