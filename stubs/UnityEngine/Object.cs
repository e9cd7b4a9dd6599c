// Stand-in for Unity's Object, GameObject, Component, Behaviour, MonoBehaviour and Transform:
// only the members the scripts call. The life-cycle calls themselves are made by Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object tests false, like null.
		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}

		/// <summary>
		/// Clones a prefab GameObject with copies of its components into the scene.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = (GameObject)(Object)original;
			GameObject copy = new GameObject(source.name + "(Clone)", false);
			copy.tag = source.tag;
			copy.active = source.active;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in source.components.Where(c => !(c is Transform)))
			{
				Component clone = c.Copy();
				if (clone is MonoBehaviour b)
				{
					b.awoken = false;
					b.started = false;
				}
				copy.Attach(clone);
			}
			Engine.Add(copy);
			return (T)(Object)copy;
		}

		/// <summary>
		/// Destroys a GameObject at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Engine.doomed.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return FindObjectsOfType<T>().FirstOrDefault();
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Engine.objects.Where(g => g.active).SelectMany(g => g.components).OfType<T>().ToArray();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal bool active = true;
		internal bool inScene;
		internal bool kept;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			if (inScene)
			{
				Engine.Add(this);
			}
		}

		public bool activeSelf
		{
			get { return active; }
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component
		{
			T c = (T)Activator.CreateInstance(typeof(T));
			Attach(c);
			if (c is MonoBehaviour b && inScene && active && !Engine.building)
			{
				Engine.Wake(b);
			}
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		/// <summary>
		/// Activation wakes each script (Awake the first time, then OnEnable); deactivation calls
		/// OnDisable and stops its coroutines.
		/// </summary>
		public void SetActive(bool value)
		{
			if (active == value)
			{
				return;
			}
			active = value;
			if (!inScene || destroyed || Engine.building)
			{
				return;
			}
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
			{
				if (value)
				{
					Engine.Wake(b);
				}
				else
				{
					Engine.Sleep(b);
				}
			}
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(g => g.active && g.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		/// <summary>
		/// Calls the named method after the delay in scaled time; an unknown name logs an error.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			if (Engine.Find(GetType(), methodName, 0) == null)
			{
				Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
				return;
			}
			Engine.Later(this, methodName, time);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Run(this, routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
		}

		public void Rotate(Vector3 eulers)
		{
			rotation = rotation * Quaternion.Euler(eulers);
		}

		/// <summary>
		/// Moves in local space.
		/// </summary>
		public void Translate(float x, float y, float z)
		{
			position = position + rotation * new Vector3(x, y, z);
		}
	}
}
