/*
 * Builds one level's scene by hand and drives it as the engine would: Awake, then Start, on the
 * level's objects, then frames that set Time.deltaTime and send Update. The run plays the splash,
 * then three frames before Go, puts a car on the parking point, plays ten more frames, and then
 * calls NextPanel and Park. The parts share the engine's statics, such as Time, Camera.main and
 * GameManager.Instance.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// Plays Unity's part: the splash scene, then one level played to its end.
new GameObject().AddComponent<SplashImage>().gameObject.SendMessage("Start");
// This engine's StartCoroutine advances Time.time only by the seconds of each WaitForSeconds, so
// this prints how long the splash waited.
Console.WriteLine($"Scene loaded: {SceneManager.loadedScene}, after {Time.time} s");
Level level = new Level();
// The timer counts only while timeReady is set, and the tests expect Go to set it, so these three
// seconds are not counted in game.time.
for (int i = 0; i < 3; i++) level.Frame(1f);
level.orbitCamera.Go();
// The collider is the single argument, and car1 is tagged "Player", so the park button is expected
// to show.
level.parkingPoint.SendMessage("OnTriggerEnter", level.car1.GetComponent<Collider>());
// After Go, ten frames of 1.5 s bring game.time to 15.
for (int i = 0; i < 10; i++) level.Frame(1.5f);
// With two objectives, one GetObjective call moves to index 1 and a second call reaches 2, the
// array's length, which completes the level. The tests expect NextPanel and Park to make these two
// calls.
level.ui.NextPanel();
if (level.parkButton.activeSelf) level.ui.Park();
Console.WriteLine($"Level complete: {level.game.completePanel.activeSelf}, in {level.game.time} s");

// A level's scene, laid out as its scene file would hold it, started as Unity starts one.
public class Level
{
	public GameManager game = new GameObject().AddComponent<GameManager>();
	/// <summary>
	/// Field initializers run in order before the constructor body, so game and both cars exist
	/// when it wires them. car1's camera settings are 6 and 2, car2's are 8 and 3.
	/// </summary>
	public GameObject car1 = Car(6f, 2f), car2 = Car(8f, 3f), cameraObject = new GameObject(),
		parkingPoint = new GameObject(), parkButton = Hidden(), ground = new GameObject(), swapButton = new GameObject();
	public OrbitCamera orbitCamera;
	public UserInterface ui = new GameObject().AddComponent<UserInterface>();

	public Level()
	{
		game.sounds = new[] { game.gameObject.AddComponent<AudioSource>(), game.gameObject.AddComponent<AudioSource>() };
		game.objectives = new[] { new GameObject(), Hidden() };
		game.completePanel = Hidden();
		game.failPanel = Hidden();
		// The camera starts 10 units from car1, which sits at the origin, so CameraMoveAround
		// circles it at a radius of 10.
		cameraObject.transform.position.z = -10f;
		// Camera.main is static, so each new Level replaces the camera that the tests and
		// SetCameraSettings find.
		Camera.main = cameraObject.AddComponent<Camera>();
		cameraObject.AddComponent<RCC_Camera>().playerCar = car1.transform;
		// SendMessage skips disabled components, so the orbit camera gets no Awake or Start here.
		cameraObject.AddComponent<RCC_CameraOrbit>().enabled = false;
		cameraObject.AddComponent<CameraMoveAround>().target = car1.transform;
		orbitCamera = cameraObject.AddComponent<OrbitCamera>();
		parkingPoint.AddComponent<ParkingPoint>().parkButton = parkButton;
		ground.AddComponent<TouchToEnd>();
		TouchToControl swap = swapButton.AddComponent<TouchToControl>();
		swap.selectedCar = car1;
		swap.otherCar = car2;
		// Awake goes to every object before any Start, as in Unity, so GameManager.Instance is set
		// before any Start runs.
		Send("Awake");
		Send("Start");
	}

	public void Frame(float deltaTime)
	{
		Time.deltaTime = deltaTime;
		Send("Update");
	}

	void Send(string message)
	{
		// The cars and the park button are not in this list, so their components get no messages.
		foreach (GameObject o in new[] { game.gameObject, cameraObject, parkingPoint, ground, swapButton, ui.gameObject })
			o.SendMessage(message);
	}

	/// <summary>
	/// SendMessage checks only whether a component is enabled, not activeSelf, so hidden objects
	/// would still receive messages.
	/// </summary>
	static GameObject Hidden() => new GameObject { activeSelf = false };

	static GameObject Car(float distance, float height)
	{
		// Colliders without this tag are ignored by the parking point and the ground, as the tests
		// show.
		GameObject car = new GameObject { tag = "Player" };
		car.AddComponent<Collider>();
		car.AddComponent<RCC_CarControllerV3>();
		RCC_CameraConfig config = car.AddComponent<RCC_CameraConfig>();
		config.distance = distance;
		config.height = height;
		return car;
	}
}
