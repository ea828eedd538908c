/*
 * Bobs the object by alternating thirty 0.001-unit steps up with thirty steps down, each counter
 * restarting the other when it reaches 30.
 */
using UnityEngine;

public class BobbingGem : MonoBehaviour {
	int countUp = 0 ;
	int countDown = 30 ;
	
	void FixedUpdate () {
		if(countUp != 30)
			moveUp() ;

		if(countDown != 30)
			moveDown() ;
	}
	void moveUp()
	{
		countUp++ ;
		transform.Translate (0, 0.001f, 0 ) ;
		if(countUp == 30)
			countDown = 0 ;
	}
	void moveDown()
	{
		countDown++ ;
		transform.Translate (0, -0.001f, 0 ) ;
		if(countDown == 30 )
			countUp = 0 ;
	}
}
