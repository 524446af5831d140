// Stand-ins for the car-controller asset (RCC_CarControllerV3, RCC_Camera, RCC_Settings) and the
// spline asset (CurvySpline): plain components and settings with only what the scripts touch.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour { }

public class RCC_Camera : MonoBehaviour { }

public class CurvySpline : MonoBehaviour { }

public class RCC_Settings
{
	public static readonly RCC_Settings Instance = new RCC_Settings();
	public MobileController mobileController;

	public enum MobileController { TouchScreen, SteeringWheel }
}
