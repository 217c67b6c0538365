// Stand-in for Unity's UnityEngine (no engine runs here): objects, components and the live scene.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Component c = original as Component;
			GameObject go = new GameObject((c == null ? original.name : c.gameObject.name) + " (Clone)");
			go.transform.position = position;
			go.transform.rotation = rotation;
			return c == null ? go : go.AddComponent(c.GetType());
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; }

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		internal bool live { get { return activeSelf && !destroyed; } }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			return components.Find(c => c is T) as T;
		}

		public static GameObject Find(string name)
		{
			return all.Find(go => go.live && go.name == name);
		}

		// The components of type T on live objects, in the order the objects were made.
		internal static List<T> Live<T>() where T : Component
		{
			List<T> list = new List<T>();
			foreach (GameObject go in all.ToArray())
				if (go.live)
					foreach (Component c in go.components.ToArray())
						if (c is T)
							list.Add((T)c);
			return list;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName, object value = null)
		{
			Engine.Send(gameObject, methodName, value);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public sealed class Coroutine
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		// As in Unity, the routine runs at once up to its first yield, then one step each frame.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				Engine.routines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(this, routine));
			return new Coroutine();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		float angle;

		// 2D only: the angle about z, in degrees, kept in [0, 360).
		public Vector3 eulerAngles
		{
			get { return new Vector3(0, 0, angle); }
			set { angle = (value.z % 360 + 360) % 360; }
		}

		public Quaternion rotation
		{
			get { double r = angle * Math.PI / 360; return new Quaternion(0, 0, (float)Math.Sin(r), (float)Math.Cos(r)); }
			set { eulerAngles = new Vector3(0, 0, (float)(Math.Atan2(value.z, value.w) * 360 / Math.PI)); }
		}

		public Vector3 right
		{
			get { double r = angle * Math.PI / 180; return new Vector3((float)Math.Cos(r), (float)Math.Sin(r), 0); }
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			eulerAngles = new Vector3(0, 0, angle + zAngle);
		}
	}
}
