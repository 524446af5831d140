/*
 * Declares only a static isShowLevel flag; the component has no behaviour.
 */
using UnityEngine;

public class MenuManager : MonoBehaviour {
	public static bool isShowLevel;
}
