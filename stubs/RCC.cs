// Small replacement for the four Realistic Car Controller components that the scripts use.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
	public Transform playerCar;
	public float distance, height;
}

public class RCC_CameraOrbit : MonoBehaviour { }

public class RCC_CarControllerV3 : MonoBehaviour { public bool canControl = true; }

public class RCC_CameraConfig : MonoBehaviour
{
	public float distance, height;

	// Gives the follow camera this car's distance and height.
	public void SetCameraSettings()
	{
		RCC_Camera cam = Camera.main.GetComponentInParent<RCC_Camera>();
		cam.distance = distance;
		cam.height = height;
	}
}
