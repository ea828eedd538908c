/*
 * On any trigger entry, spawns 49 copies of the prefab down a staircase, alternating x between two
 * columns while y and z step per index.
 */
using UnityEngine;

public class createTorn : MonoBehaviour {
	public GameObject tornPrefab ;
	Vector3 pos ;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		for(int i=1;i<50;i++)
		{
			if(i%2 == 0)
				pos.x = 62f ;
			else
				pos.x = 58.98f ;
			pos.y = -1560 - 14 * i ;
			pos.z = -1274 - 25 * i ;
			
			Instantiate (tornPrefab, pos, tornPrefab.transform.rotation);
		}
	}
}
