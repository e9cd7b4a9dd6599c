// Stand-in for the Unity player loop, which the host drives: the loaded scene's objects, the
// life-cycle calls, Invoke and coroutine timing, scene loads at the end of a frame, and a record
// of what the game asked of the engine and the services.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static List<string> records = new List<string>();
		/// <summary>
		/// The builder of each scene by name, and the build order (index to name), set by the host.
		/// </summary>
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string[] buildOrder = new string[0];

		internal static string sceneName = "";
		internal static string pendingScene;
		internal static bool building;
		internal static List<GameObject> doomed = new List<GameObject>();
		static int frameCount;
		static List<Call> calls = new List<Call>();
		static List<Routine> routines = new List<Routine>();
		static Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		class Call
		{
			public MonoBehaviour owner;
			public string method;
			public float due;
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float until;
			public bool realtime;
		}

		public static GameObject Prefab(string name)
		{
			return new GameObject(name, false);
		}

		public static void Record(string line)
		{
			records.Add(line);
		}

		/// <summary>
		/// Runs one frame of the given length: Start, Update, due Invokes and coroutines, then the
		/// destroys and the scene load asked for. Returns whether a scene was loaded.
		/// </summary>
		public static bool Frame(float seconds)
		{
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.unscaledTime += seconds;
			List<MonoBehaviour> live = objects.Where(g => g.active).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in live.Where(b => !b.started))
			{
				if (Live(b))
				{
					b.started = true;
					Send(b, "Start");
				}
			}
			foreach (MonoBehaviour b in live)
			{
				if (Live(b))
				{
					Send(b, "Update");
				}
			}
			foreach (Call c in calls.Where(c => c.due <= Time.time).ToList())
			{
				calls.Remove(c);
				if (c.owner)
				{
					Send(c.owner, c.method);
				}
			}
			foreach (Routine r in routines.Where(r => r.frame < frameCount && (r.realtime ? Time.unscaledTime : Time.time) >= r.until).ToList())
			{
				if (routines.Contains(r))
				{
					Step(r);
				}
			}
			doomed.ToList().ForEach(Kill);
			doomed.Clear();
			if (pendingScene == null)
			{
				return false;
			}
			string name = pendingScene;
			pendingScene = null;
			Load(name);
			return true;
		}

		/// <summary>
		/// Sends OnCollisionEnter to the scripts of one object, as the physics engine would.
		/// </summary>
		public static void Collide(GameObject hit, GameObject other)
		{
			foreach (MonoBehaviour b in hit.components.OfType<MonoBehaviour>().ToList())
			{
				Send(b, "OnCollisionEnter", new Collision { gameObject = other });
			}
		}

		/// <summary>
		/// Clears the scene, time and records, and forgets the loaded preferences: a new process.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject g in objects)
			{
				g.destroyed = true;
				g.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			records.Clear();
			calls.Clear();
			routines.Clear();
			doomed.Clear();
			pendingScene = null;
			sceneName = "";
			Time.timeScale = 1;
			Time.time = Time.unscaledTime = Time.deltaTime = 0;
			PlayerPrefs.values = null;
			PreviewLabs.PlayerPrefs.values = null;
		}

		static bool Live(MonoBehaviour b)
		{
			return b && b.gameObject.active;
		}

		static void Load(string name)
		{
			foreach (GameObject g in objects.Where(g => !g.kept).ToList())
			{
				Kill(g);
			}
			sceneName = name;
			Action build;
			if (!scenes.TryGetValue(name, out build))
			{
				return;
			}
			int first = objects.Count;
			building = true;
			build();
			building = false;
			foreach (GameObject g in objects.Skip(first).ToList())
			{
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
				{
					if (b && g.active)
					{
						Wake(b);
					}
				}
			}
		}

		static void Kill(GameObject g)
		{
			if (g.destroyed)
			{
				return;
			}
			if (g.active)
			{
				g.components.OfType<MonoBehaviour>().ToList().ForEach(Sleep);
			}
			g.destroyed = true;
			g.components.ForEach(c => c.destroyed = true);
			objects.Remove(g);
		}

		internal static void Add(GameObject g)
		{
			g.inScene = true;
			objects.Add(g);
			if (g.active && !building)
			{
				g.components.OfType<MonoBehaviour>().ToList().ForEach(Wake);
			}
		}

		internal static void Wake(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				Send(b, "Awake");
			}
			Send(b, "OnEnable");
		}

		internal static void Sleep(MonoBehaviour b)
		{
			Send(b, "OnDisable");
			routines.RemoveAll(r => r.owner == b);
		}

		internal static void Later(MonoBehaviour b, string method, float delay)
		{
			calls.Add(new Call { owner = b, method = method, due = Time.time + delay });
		}

		internal static void Run(MonoBehaviour b, IEnumerator body)
		{
			Routine r = new Routine { owner = b, body = body };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r)
		{
			bool more;
			try
			{
				more = r.body.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogError(e.GetType().Name + ": " + e.Message);
				more = false;
			}
			if (!more)
			{
				routines.Remove(r);
				return;
			}
			r.frame = frameCount;
			r.realtime = r.body.Current is WaitForSecondsRealtime;
			if (r.body.Current is WaitForSeconds wait)
			{
				r.until = Time.time + wait.seconds;
			}
			else if (r.body.Current is WaitForSecondsRealtime real)
			{
				r.until = Time.unscaledTime + real.seconds;
			}
			else
			{
				r.until = 0;
			}
		}

		/// <summary>
		/// Calls a life-cycle or invoked method by name, private or public, on the most derived
		/// class that declares it; an exception is logged, as Unity does, and the frame goes on.
		/// </summary>
		internal static void Send(MonoBehaviour b, string method, params object[] args)
		{
			MethodInfo m = Find(b.GetType(), method, args.Length);
			if (m == null)
			{
				return;
			}
			try
			{
				m.Invoke(b, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}

		internal static MethodInfo Find(Type type, string method, int count)
		{
			MethodInfo found;
			if (methods.TryGetValue((type, method, count), out found))
			{
				return found;
			}
			for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == method && m.GetParameters().Length == count);
			}
			return methods[(type, method, count)] = found;
		}
	}
}
