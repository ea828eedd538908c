using UnityEngine;

public class highAcore {
	/// <summary>
	/// A new high score waiting to be shown at the goal.
	/// </summary>
	public static bool IsHighScore ;

}
