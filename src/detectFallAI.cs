/*
 * Returns fallen balls to checkpoints, with rules that change by scene. AI balls go back along
 * their AIball waypoints and, outside _scene_5 and _scene_7, are moved 20 units further along z.
 * The player ball goes back among reSpawnPoint entries found by z. When loseMoney is 2, the player
 * also pays 250 from guiMoney and a popup follows.
 */
using UnityEngine;

public class detectFallAI : MonoBehaviour {
	public GameObject[] reSpawnPoint ;
	int wayPointIndex ;
	Vector3 reSpawnPos ;
	Vector3 moneyDecreasePos ;
	GameObject player_ ;
	public GameObject moneyDecrease ;
	public int loseMoney = 1 ;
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
			// Example: an AI at waypoint index 5 goes back to waypoint 3, or to 4 in _scene_7; any
			// result below 0 clamps to 0.
			wayPointIndex = other.GetComponent<AIball>().wayPointIndex - 2;
			if(Application.loadedLevelName == "_scene_7")
				wayPointIndex = other.GetComponent<AIball>().wayPointIndex - 1;
			if(wayPointIndex < 0)
				wayPointIndex = 0 ;
			reSpawnPos = other.GetComponent<AIball>().wayPoint[wayPointIndex].transform.position;
			if(Application.loadedLevelName != "_scene_5" && Application.loadedLevelName != "_scene_7" )
			   reSpawnPos.z += 20f; 
			
			other.rigidbody.velocity = Vector3.zero ;
			other.transform.position = reSpawnPos ;
			// Writes the clamped index back so the AI's waypoint counter matches the point it was
			// placed at.
			other.GetComponent<AIball>().wayPointIndex = wayPointIndex ;
		}
		if(other.name == "ball")
		{
			other.rigidbody.velocity = Vector3.zero ;
			
			for(int i=0;i<reSpawnPoint.Length;i++){
				if(reSpawnPoint[i].transform.position.z < other.transform.position.z)
				{
					// Picks the point two before the first checkpoint lying behind the ball in z,
					// or one before it in _scene_7.
					if(Application.loadedLevelName == "_scene_7")
						wayPointIndex = i - 1;
					else
						wayPointIndex = i - 2;
					if(wayPointIndex < 0)
						wayPointIndex = 0 ;
					reSpawnPos = reSpawnPoint[wayPointIndex].transform.position;
					break;
				}
			}
			other.transform.position = reSpawnPos ;
			if(loseMoney == 2){
				guiMoney.playerMoney -= 250 ;
				guiMoney.playerMoneyText.text = "X "+guiMoney.playerMoney;
				
				// showMoneyDecrease runs 0.5 s later and places the prefab at the player's
				// viewport coordinates, taken after the teleport.
				Invoke ("showMoneyDecrease", 0.5f) ;
			}
			
		}
	}
}
