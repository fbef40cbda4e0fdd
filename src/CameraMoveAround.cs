using UnityEngine;

/// <summary>
/// The first camera of a level: circles the target until OrbitCamera.Go turns it off.
/// </summary>
public class CameraMoveAround : MonoBehaviour
{
	public Transform target;
	public float speed = 10f;        // Degrees a second.

	// Update is called once per frame
	void Update () {
		transform.RotateAround(target.position, Vector3.up, speed * Time.deltaTime);
	}
}
