// Stands in for the Unity engine: the frame loop, keys and clock, which the host drives.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { W, A, S, D, Space }

	public static class Time
	{
		public static float deltaTime, time;
	}

	public static class Input
	{
		internal static KeyCode[] held = new KeyCode[0], before = new KeyCode[0];

		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
	}

	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		static List<(IEnumerator routine, float wake)> waiting = new List<(IEnumerator, float)>();

		public static void Clear()
		{
			objects.Clear();
			waiting.Clear();
			Input.held = Input.before = new KeyCode[0];
			Time.time = 0;
		}

		// One frame with these keys held: FixedUpdate, the physics step, Update, then the coroutines that are due.
		public static void Frame(float deltaTime, params KeyCode[] keys)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Input.before = Input.held;
			Input.held = keys;
			Broadcast("FixedUpdate");
			foreach (Rigidbody body in Active<Rigidbody>())
			{
				body.transform.position += body.velocity * deltaTime;
			}
			// As in Unity, a trigger needs a Rigidbody on one side, on the object or above it.
			Collider[] colliders = Active<Collider>();
			for (int i = 0; i < colliders.Length; i++)
			{
				for (int j = i + 1; j < colliders.Length; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if ((Moved(a.transform) || Moved(b.transform)) && a.bounds.Intersects(b.bounds))
					{
						// Only OnTriggerStay is sent, every frame they overlap; Unity would also
						// send OnTriggerEnter and OnTriggerExit.
						Send(a.gameObject, "OnTriggerStay", b);
						Send(b.gameObject, "OnTriggerStay", a);
					}
				}
			}
			Broadcast("Update");
			foreach (var wait in waiting.ToArray())
			{
				if (Time.time >= wait.wake)
				{
					waiting.Remove(wait);
					Resume(wait.routine);
				}
			}
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				// Only WaitForSeconds may be yielded; yield return null throws here, where Unity
				// waits one frame.
				waiting.Add((routine, Time.time + ((WaitForSeconds)routine.Current).seconds));
			}
		}

		static T[] Active<T>() => objects.Where(g => g.activeSelf).Select(g => g.GetComponent<T>()).Where(c => c != null).ToArray();

		static bool Moved(Transform t) => t != null && (t.GetComponent<Rigidbody>() != null || Moved(t.parent));

		static void Broadcast(string message)
		{
			foreach (GameObject g in objects.ToArray())
			{
				Send(g, message);
			}
		}

		// Calls the message on each script of the object that is still in the scene, active and attached,
		// giving a script its Start first.
		internal static void Send(GameObject g, string message, params object[] args)
		{
			foreach (Component c in g.components.ToArray())
			{
				if (g.activeSelf && objects.Contains(g) && g.components.Contains(c))
				{
					if (c is MonoBehaviour script && !script.started)
					{
						script.started = true;
						Call(c, "Start");
					}
					Call(c, message, args);
				}
			}
		}

		static void Call(Component c, string message, params object[] args)
		{
			c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
		}
	}
}
