// Stands in for the Unity engine: the scene's objects and the components that the scripts use.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		// A destroyed object leaves the scene after its scripts' OnDestroy; a destroyed component leaves its object.
		public static void Destroy(Object obj)
		{
			// Unity defers destruction until after the current update loop and destroys a
			// destroyed object's children with it. Here the object or component leaves at once,
			// and its children stay in the scene.
			GameObject g = obj as GameObject;
			if (g == null)
			{
				Component c = (Component)obj;
				c.gameObject.components.Remove(c);
			}
			else if (Engine.objects.Contains(g))
			{
				Engine.Send(g, "OnDestroy");
				Engine.objects.Remove(g);
			}
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name) => Engine.objects.Find(g => g.activeSelf && g.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		/// <summary>
		/// Any string is accepted as a tag here, whereas Unity throws for a tag that is not defined
		/// in the project.
		/// </summary>
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	// Position is kept relative to the parent, so children move with it; neither rotation nor scale passes down.
	public class Transform : Component, IEnumerable
	{
		Vector3 localPosition;
		Transform parentTransform;
		List<Transform> children = new List<Transform>();
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public IEnumerator GetEnumerator() => children.GetEnumerator();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message)
		{
			System.Console.WriteLine(message);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(routine);
			return new Coroutine();
		}
	}

	public class Coroutine
	{
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Light : Component
	{
		public Color color = new Color(1, 1, 1);
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1);
	}

	public class Renderer : Component
	{
		public Material material = new Material();
		public Bounds bounds => new Bounds(transform.position, transform.localScale);
	}

	public class Collider : Component
	{
		public Bounds bounds => new Bounds(transform.position, transform.localScale);
	}

	public class Collision
	{
	}

	public enum ForceMode { Force, Impulse }

	// Mass 1: a force changes the velocity over the frame's time, an impulse at once.
	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			velocity += mode == ForceMode.Impulse ? force : force * Time.deltaTime;
		}
	}
}
