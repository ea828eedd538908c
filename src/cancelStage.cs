using UnityEngine;

public class cancelStage {
	/// <summary>
	/// Set while the full game panel shows, so further taps do nothing.
	/// </summary>
	public static bool IsTouch ;

}
