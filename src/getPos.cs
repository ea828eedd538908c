/*
 * At scene start, records positions in static fields: the ball's always, every crate-tagged
 * object's in _scene_3, and the lift_ object's in _scene_6.
 */
using UnityEngine;

public class getPos : MonoBehaviour {

		public static Vector3 ballPos ;
		public static Vector3 liftPos ;
		public static int crateCount ;
		public static Vector3[] tempCratePos = null ;
		GameObject[] crates ;
		GameObject lift ;
		
			
		// Use this for initialization
		void Start () {
			
			// The array holds ten positions, and crateCount counts them from zero again each
			// Start, so _scene_3 is expected to have at most ten crates.
			tempCratePos = new Vector3[10];
			crateCount = 0;
			ballPos = GameObject.Find ("ball").transform.position;
			if (Application.loadedLevelName == "_scene_3") {
						
						crates = GameObject.FindGameObjectsWithTag ("crate");
						foreach (GameObject crate in crates) {
							
								tempCratePos [crateCount] = crate.transform.position;
								crateCount++;
						}
				}
				
				if (Application.loadedLevelName == "_scene_6") {
						
						lift = GameObject.Find ("lift_");
						
								liftPos = lift.transform.position;
				}
		}
		
		// Update is called once per frame
		void Update () {
	
	}
}
