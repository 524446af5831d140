/*
 * Declares only two static flags, LU and LD, with no behaviour.
 */
using UnityEngine;

public class LiftUPDownControl2 : MonoBehaviour {
	public static bool LU;
	public static bool LD;
}
