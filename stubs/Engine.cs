// Stand-in for the Unity engine (4.x API): objects, scripts, frames, coroutines, messages and levels, with the host's part that the start and the tests drive.
// Left out: physics and ray casts (the host says what touched what and what the pointer is over), rendering, sound output, scene files (the host builds each level), parenting.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject from = Owner(original), copy = new GameObject(from.name + "(Clone)") { tag = from.tag };
			var map = new Dictionary<object, object> { [from] = copy, [from.transform] = copy.transform };
			foreach (Component c in from.components.Skip(1)) map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType()));
			foreach (Component c in from.components)
				for (Type t = c.GetType(); t != typeof(object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = f.GetValue(c);
						if (f.IsPublic || t.Assembly != typeof(Object).Assembly)	// the stand-in's own records start afresh in the copy
							f.SetValue(map[c], value != null && map.TryGetValue(value, out object part) ? part : value);
					}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return (Object)map[original];
		}

		public static void Destroy (Object obj, float t = 0) {
			// Only a GameObject can be destroyed here; Unity's Destroy also removes a component it
			// is given, but in this stub the cast throws.
			GameObject g = (GameObject)obj;
			Host.due[g] = Math.Min(Host.due.TryGetValue(g, out double at) ? at : double.MaxValue, Host.clock + t);
		}

		public static void DontDestroyOnLoad (Object target) {
			Owner(target).kept = true;
		}

		static GameObject Owner (Object o) => o as GameObject ?? ((Component)o).gameObject;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Host.scene.Add(this);
		}

		public T AddComponent<T> () where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent (Type type) {
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null) AddComponent(r.type);
			return Attach((Component)Activator.CreateInstance(type));
		}

		internal Component Attach (Component c) {
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Component GetComponent (Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public Component GetComponent (string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag (string tag) => Host.scene.FirstOrDefault(g => g.tag == tag);

		/// <summary>
		/// A message with no receiving method is dropped silently, while Unity's SendMessage logs
		/// an error by default.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) Host.Call(b, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Animation animation => (Animation)gameObject.GetComponent(typeof(Animation));
		public AudioSource audio => (AudioSource)gameObject.GetComponent(typeof(AudioSource));
		public Renderer renderer => (Renderer)gameObject.GetComponent(typeof(Renderer));
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			// A routine started in Update that yields null wakes again later in the same frame,
			// because its wake time is the current clock; Unity resumes it in the next frame.
			if (routine.MoveNext()) Host.routines.Add((this, routine, Host.clock + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}
	}

	public class RequireComponent : Attribute
	{
		internal Type type;

		public RequireComponent (Type type) {
			this.type = type;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Host
	{
		public static List<GameObject> scene = new List<GameObject>();
		public static HashSet<string> held = new HashSet<string>();	// keys held, by name
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();	// keys that go down in the next frame
		public static HashSet<int> buttons = new HashSet<int>();	// mouse buttons that go down in the next frame
		public static Vector3? click;	// a click in GUI coordinates, in the next frame
		public static List<string> texts = new List<string>();	// what GUI.Box and GUI.Label drew in the last frame
		public static List<string> page = new List<string>();	// the calls to the web page
		public static bool quit;
		internal static string pending;
		internal static double clock;
		internal static Dictionary<GameObject, double> due = new Dictionary<GameObject, double>();
		internal static List<(MonoBehaviour owner, IEnumerator routine, double wake)> routines = new List<(MonoBehaviour, IEnumerator, double)>();

		public static GameObject Prefab (string name) {
			GameObject g = new GameObject(name);
			scene.Remove(g);
			return g;
		}

		public static string Frame (float deltaTime) {	// one frame; gives the name of the level it loaded, if any
			Time.deltaTime = deltaTime;
			clock += deltaTime;
			List<MonoBehaviour> scripts = scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			List<MonoBehaviour> fresh = scripts.Where(s => !s.started).ToList();
			fresh.ForEach(s => { s.started = true; Call(s, "Awake"); });
			fresh.ForEach(s => Call(s, "Start"));
			scripts.ForEach(s => Call(s, "Update"));
			foreach (var r in routines.Where(r => r.wake <= clock).ToList()) {
				routines.Remove(r);
				if (scene.Contains(r.owner.gameObject)) r.owner.StartCoroutine(r.routine);
			}
			texts.Clear();
			scripts.ForEach(s => Call(s, "OnGUI"));
			foreach (GameObject g in due.Where(d => d.Value <= clock).Select(d => d.Key).ToList()) Remove(g);
			keys.Clear();
			buttons.Clear();
			click = null;
			if (pending == null) return null;
			scene.Where(g => !g.kept).ToList().ForEach(Remove);
			string level = pending;
			pending = null;
			return level;
		}

		public static void Reset () {
			scene.Clear(); held.Clear(); keys.Clear(); buttons.Clear(); texts.Clear(); page.Clear(); due.Clear(); routines.Clear(); PlayerPrefs.ints.Clear();
			click = null;
			quit = false;
			pending = null;
			clock = 0;
		}

		internal static void Call (MonoBehaviour b, string name, object value = null) {
			// Only public methods are found, while Unity also calls private message methods such
			// as a private Update.
			MethodInfo m = b.GetType().GetMethod(name);
			object result = m?.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value });
			if (result is IEnumerator routine) b.StartCoroutine(routine);
		}

		static void Remove (GameObject g) {
			scene.Remove(g);
			due.Remove(g);
			g.SendMessage("OnDestroy");
		}
	}
}
