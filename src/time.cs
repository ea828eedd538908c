using UnityEngine;

public class time : MonoBehaviour {
	public static bool timeStop ;
	public static int mins ;
	public static int secs ;
	
	// Update is called once per frame
	void Update () {
		// The level time so far, held while timeStop is set.
		if(!timeStop)
		{
			mins = (int)Time.timeSinceLevelLoad / 60 ;
			secs = (int)Time.timeSinceLevelLoad % 60 ;
		}
	}
}
