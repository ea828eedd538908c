/*
 * Holds a static multiplier that rightArrow applies to its sideways force.
 */
using UnityEngine;

public class factor {
	public static float factorForce  = 1f;

}
