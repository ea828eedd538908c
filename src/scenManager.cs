using UnityEngine;

/// <summary>
/// Race state that outlives scene loads. scoreBoard and IsCol share POSITION.allMarble's index, 0
/// being the player; IsLevelClear and levelKeys use the build index less 1.
/// </summary>
public class scenManager {
	public static scenManager Instance = new scenManager();
	public int round = 1 ;
	public int[] scoreBoard = new int[20] ;
	public bool[] IsCol = new bool[20] ;
	public int[] IsLevelClear = new int[20] ;
	public string[] levelKeys = new string[20] ;
	
	public scenManager () {
		for(int i=0;i<20;i++)
		{
			levelKeys[i] = "levelClear" + i ;
			IsLevelClear[i] = PlayerPrefs.GetInt(levelKeys[i]);
		}
	}
	
	// Called at each scene start, so every marble can score again in the new round.
	public void resetState () {
		for(int i=0;i<20;i++)
			IsCol[i] = false ;
		goal.isGoal = false ;
		goal.isHigh = false ;
	}
}
