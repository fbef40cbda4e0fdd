/*
 * The tests build a level and drive it through Level.Frame, SendMessage and direct calls on ui and
 * orbitCamera, then check objects and engine statics. xUnit runs the tests of one class one after
 * another, so they never touch the shared statics at the same time. Statics such as Time.time,
 * Input.touches and SceneManager.loadedScene carry over from one test to the next, so each test
 * resets them or measures a difference.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, as the scripts share the engine's statics; each test gets a new Level.
public class Tests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so this runs Awake and Start again and resets
	/// Camera.main and GameManager.Instance.
	/// </summary>
	Level level = new Level();

	[Fact]
	public void SplashLoadsMainMenuAfterTwoSeconds()
	{
		SceneManager.loadedScene = null;
		// Time.time is never reset, so the test measures the time added by the splash.
		float start = Time.time;
		new GameObject().AddComponent<SplashImage>().gameObject.SendMessage("Start");
		Assert.Equal("MainMenu", SceneManager.loadedScene);
		Assert.Equal(2f, Time.time - start);
	}

	[Fact]
	public void FirstCameraCirclesUntilGoStartsTimer()
	{
		// At 10 degrees a second, one frame of 1 s moves the camera from (0, -10) in x and z to
		// about (-1.736, -9.848), still 10 from car1, checked to three decimal places.
		level.Frame(1f);
		Vector3 moved = level.cameraObject.transform.position;
		Assert.NotEqual(-10f, moved.z);
		Assert.Equal(10f, new Vector2 { x = moved.x, y = moved.z }.magnitude, 3);
		level.orbitCamera.Go();
		level.Frame(1f);
		// An unchanged position after Go means the circling stopped. A game.time of 1 means only
		// the frame after Go was counted.
		Assert.Equal(moved, level.cameraObject.transform.position);
		Assert.True(Camera.main.GetComponent<RCC_Camera>().enabled);
		Assert.Equal(1f, level.game.time);
	}

	[Fact]
	public void PinchZoomsWithinLimitsOnlyWithTwoTouches()
	{
		// The fingers close by 20: the view widens by 20 * 0.5 a frame.
		Touch closing = new Touch { deltaPosition = new Vector2 { x = 20f } };
		Input.touches = new[] { closing, new Touch() };
		// Four frames would take the field of view from 60 to 100, so the expected 90 shows an
		// upper limit. The single orthographic frame takes the size from 5 to 15.
		for (int i = 0; i < 4; i++) level.Frame(0f);
		Camera.main.orthographic = true;
		level.Frame(0f);
		// With three touches, the expected values show no change.
		Input.touches = new[] { closing, new Touch(), closing };
		level.Frame(0f);
		// Input.touches is static, so clearing it keeps later tests from seeing a pinch.
		Input.touches = new Touch[0];
		Assert.Equal(90f, Camera.main.fieldOfView);
		Assert.Equal(15f, Camera.main.orthographicSize);
	}

	[Fact]
	public void CameraSwitchIsIgnoredDuringPinch()
	{
		level.orbitCamera.CameraSwitch(true);
		Assert.False(Camera.main.GetComponent<RCC_Camera>().enabled);
		// Two default touches count as a pinch, so the switch back is expected to leave the orbit
		// camera on.
		Input.touches = new Touch[2];
		level.orbitCamera.CameraSwitch(false);
		Input.touches = new Touch[0];
		Assert.True(Camera.main.GetComponent<RCC_CameraOrbit>().enabled);
	}

	[Fact]
	public void TapHandsControlToTheOtherCar()
	{
		RCC_CarControllerV3 car2 = level.car2.GetComponent<RCC_CarControllerV3>();
		// RCC_CarControllerV3 defaults canControl to true, so this expects the swap button's Start
		// to take control from car2.
		Assert.False(car2.canControl);
		level.swapButton.SendMessage("OnMouseDown");
		Assert.True(car2.canControl);
		Assert.False(level.car1.GetComponent<RCC_CarControllerV3>().canControl);
		// 8 is car2's distance from Level.Car, passed to the camera found through Camera.main.
		Assert.Equal(8f, Camera.main.GetComponent<RCC_Camera>().distance);
	}

	[Fact]
	public void ParkButtonShowsWhileAPlayerIsInside()
	{
		Collider car = level.car1.GetComponent<Collider>();
		// A new GameObject has a null tag, so this collider is not a player.
		level.parkingPoint.SendMessage("OnTriggerEnter", new GameObject().AddComponent<Collider>());
		Assert.False(level.parkButton.activeSelf);
		level.parkingPoint.SendMessage("OnTriggerEnter", car);
		Assert.True(level.parkButton.activeSelf);
		level.parkingPoint.SendMessage("OnTriggerExit", car);
		Assert.False(level.parkButton.activeSelf);
	}

	[Fact]
	public void ParkAfterTheLastObjectiveCompletes()
	{
		level.ui.NextPanel();
		Assert.True(level.game.objectives[1].activeSelf);
		Assert.False(level.game.completePanel.activeSelf);
		level.ui.Park();
		Assert.True(level.game.completePanel.activeSelf);
	}

	[Fact]
	public void PauseSlowsTimeUntilResume()
	{
		level.ui.Pause();
		Assert.True(level.game.sounds[0].isPlaying);
		// Pause slows time to 0.001 rather than stopping it.
		Assert.Equal(0.001f, Time.timeScale);
		level.ui.Resume();
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PlayerOnTheGroundFails()
	{
		// Go starts the timer first, so the last assertion shows that Fail stops it.
		level.orbitCamera.Go();
		level.ground.SendMessage("OnTriggerEnter", new GameObject().AddComponent<Collider>());
		Assert.False(level.game.failPanel.activeSelf);
		level.ground.SendMessage("OnTriggerEnter", level.car2.GetComponent<Collider>());
		Assert.True(level.game.failPanel.activeSelf);
		Assert.False(level.game.timeReady);
	}

	[Fact]
	public void ReturnToMenuLoadsMainMenu()
	{
		SceneManager.loadedScene = null;
		level.ui.Pause();
		level.ui.ReturnToMenu();
		Assert.Equal("MainMenu", SceneManager.loadedScene);
		// Leaving for the menu after Pause must reset Time.timeScale to 1, or the slowed time
		// would carry into the next scene.
		Assert.Equal(1f, Time.timeScale);
	}
}
