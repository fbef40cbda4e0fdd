/*
 * Hands driving from selectedCar to otherCar when this object is clicked, after Start has turned
 * otherCar's control off.
 */
using UnityEngine;

public class TouchToControl : MonoBehaviour
{
	public GameObject selectedCar;
	public GameObject otherCar;
	RCC_Camera cam;

	// Use this for initialization
	void Start ()
	{
		cam = Camera.main.GetComponentInParent<RCC_Camera>();
		otherCar.GetComponent<RCC_CarControllerV3>().canControl = false;
	}
	
	void OnMouseDown()
    {
		selectedCar.GetComponent<RCC_CarControllerV3>().canControl = false;
		otherCar.GetComponent<RCC_CarControllerV3>().canControl = true;
		// Copies otherCar's distance and height into the camera before retargeting it, then
		// applies the car's remaining camera settings.
		cam.distance = otherCar.GetComponent<RCC_CameraConfig>().distance;
		cam.height = otherCar.GetComponent<RCC_CameraConfig>().height; 
		cam.playerCar = otherCar.transform;
		otherCar.GetComponent<RCC_CameraConfig>().SetCameraSettings();
    }
}
