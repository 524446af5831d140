using UnityEngine;

/// <summary>
/// Enabled on the lifter by helpCode when the tutorial ends.
/// </summary>
public class Traffic : MonoBehaviour {
}
