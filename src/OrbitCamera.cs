using UnityEngine;

/// <summary>
/// Pinch-zooms the main camera and toggles between the follow and orbit camera components on it.
/// </summary>
public class OrbitCamera : MonoBehaviour
{

    public Camera camera;
    bool orbit;
    public float perspectiveZoomSpeed = 0.5f;        // The rate of change of the field of view in perspective mode.
    public float orthoZoomSpeed = 0.5f;        // The rate of change of the orthographic size in orthographic mode.


	// Use this for initialization
	void Start () {
        // Overwrites any camera assigned in the Inspector, so the Camera.main object must carry
        // both RCC_Camera and RCC_CameraOrbit.
        camera = Camera.main;
	}
	
	// Update is called once per frame
	void Update () {
        // Zoom runs only with exactly two touches; one or three touches leave the camera
        // unchanged.
        if (Input.touchCount == 2)
        {
            // Store both touches.
            Touch touchZero = Input.GetTouch(0);
            Touch touchOne = Input.GetTouch(1);

            // Find the position in the previous frame of each touch.
            Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
            Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

            // Find the magnitude of the vector (the distance) between the touches in each frame.
            float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
            float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

            // Find the difference in the distances between each frame.
            float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

            // If the camera is orthographic, change the orthographic size based on the change in distance between the touches.
            if (camera.orthographic)
            {
                camera.orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;

                // Make sure the orthographic size never drops below 0.1.
                camera.orthographicSize = Mathf.Max(camera.orthographicSize, 0.1f);
            }
            else
            {
                // Otherwise change the field of view based on the change in distance between the touches.
                camera.fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;

                // Clamp the field of view to make sure it's between 60 and 90.
                camera.fieldOfView = Mathf.Clamp(camera.fieldOfView, 60.0f, 90.0f);
            }
        }
    }

    //This function for switch between cameras
    public void CameraSwitch(bool useOrbit)
    {
        // Ignored during a two-finger pinch so zooming does not also flip the camera mode.
        if (Input.touchCount != 2)
        {
            orbit = useOrbit;
            // True enables the orbit camera, false the follow camera; exactly one stays active.
            if (orbit)
            {
                camera.GetComponent<RCC_Camera>().enabled = false;
                camera.GetComponent<RCC_CameraOrbit>().enabled = true;
            }
            if (!orbit)
            {
                camera.GetComponent<RCC_Camera>().enabled = true;
                camera.GetComponent<RCC_CameraOrbit>().enabled = false;
            }
        }
    }

    //For first cam
    public void Go()
    {
        camera.GetComponent<RCC_Camera>().enabled = true;
        camera.GetComponent<CameraMoveAround>().enabled = false;
        // Only here does the level timer become ready, so the intro camera must end through this
        // call.
        GameManager.Instance.timeReady = true;
    }
}
