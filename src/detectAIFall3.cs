/*
 * Trigger that returns fallen balls to a checkpoint after zeroing their velocity. An AI ball goes
 * back one waypoint on its own AIball path, clamped at the first. The player ball goes to the
 * checkpoint before the first reSpawnPoint found behind it along z.
 */
using UnityEngine;

public class detectAIFall3 : MonoBehaviour {
	public GameObject[] reSpawnPoint ;
	int wayPointIndex ;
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
			wayPointIndex = other.GetComponent<AIball>().wayPointIndex - 1;
			if(wayPointIndex < 0)
				wayPointIndex = 0 ;
			reSpawnPos = other.GetComponent<AIball>().wayPoint[wayPointIndex].transform.position;
			
			other.rigidbody.velocity = Vector3.zero ;
			other.transform.position = reSpawnPos ;
		}
		if(other.name == "ball")
		{
			other.rigidbody.velocity = Vector3.zero ;
			
			for(int i=0;i<reSpawnPoint.Length;i++){
				// Example: if point 3 is the first with a lower z, the ball lands on point 2; if
				// none qualifies, reSpawnPos keeps its last value.
				if(reSpawnPoint[i].transform.position.z < other.transform.position.z)
				{
					wayPointIndex = i - 1;
					if(wayPointIndex < 0)
						wayPointIndex = 0 ;
					reSpawnPos = reSpawnPoint[wayPointIndex].transform.position;
					break;
				}
			}
			other.transform.position = reSpawnPos ;

		}
	}
}
