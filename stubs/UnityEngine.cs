// Plain stand-in for the Unity engine: only the members the scripts call, so that a host can lay
// out a scene and send it messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		/// <summary>
		/// In this stub this searches only the component's own object, unlike Unity, which also
		/// searches up through the parents.
		/// </summary>
		public T GetComponentInParent<T>() where T : Component => GetComponent<T>();
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour
	{
		// Runs the routine to its end at once; each WaitForSeconds adds its seconds to Time.time.
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext()) Time.time += (routine.Current as WaitForSeconds)?.seconds ?? 0f;
		}
	}

	public class GameObject
	{
		public string tag;
		public bool activeSelf = true;
		public readonly Transform transform;
		readonly List<Component> components = new List<Component>();

		public GameObject() { transform = AddComponent<Transform>(); }
		/// <summary>
		/// Only sets the flag here. Unity also sends OnEnable or OnDisable to the object's
		/// components.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;

		// Calls the method of that name on each enabled component that has one.
		public void SendMessage(string name, object arg = null)
		{
			foreach (Component c in components)
				if ((c as Behaviour)?.enabled != false)
					c.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
						?.Invoke(c, arg == null ? null : new[] { arg });
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		// Turns the position by angle degrees about the vertical line through point.
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			// The axis argument is ignored in this stub, unlike Unity, which turns about the given
			// axis.
			double a = angle * Math.PI / 180, x = position.x - point.x, z = position.z - point.z;
			position.x = point.x + (float)(x * Math.Cos(a) + z * Math.Sin(a));
			position.z = point.z + (float)(z * Math.Cos(a) - x * Math.Sin(a));
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// A settable field in this stub. In Unity it is a read-only property that finds the
		/// enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main;
		public bool orthographic;
		public float orthographicSize = 5f, fieldOfView = 60f;
	}

	public class Collider : Component { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public struct Vector2
	{
		public float x, y;
		public float magnitude => MathF.Sqrt(x * x + y * y);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2 { x = a.x - b.x, y = a.y - b.y };
	}

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 up = new Vector3 { y = 1f };
	}

	public struct Touch { public Vector2 position, deltaPosition; }

	public static class Input
	{
		public static Touch[] touches = { };
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
	}

	public static class Mathf
	{
		public static float Max(float a, float b) => Math.Max(a, b);
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
	}

	public static class Time { public static float time, deltaTime, timeScale = 1f; }

	public static class Screen
	{
		public static ScreenOrientation orientation;
		public static SleepTimeout sleepTimeout;
	}

	public enum ScreenOrientation { AutoRotation }
	public enum SleepTimeout { NeverSleep = -1 }
	public class WaitForSeconds(float seconds) { public float seconds = seconds; }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static string loadedScene;
		public static void LoadScene(string name) { loadedScene = name; }
	}
}
