// Stand-in for the Unity engine (UnityEngine): the frame driver that Unity's player loop stands for.
// Not Unity API: a host calls Engine.Frame(dt) to run one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> Objects = new List<GameObject> ();
		static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static readonly List<Invocation> invokes = new List<Invocation> ();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		static float fixedAccumulator;
		/// <summary>Exceptions that scripts threw; Unity logs them and goes on with the frame.</summary>
		public static readonly List<Exception> Errors = new List<Exception> ();
		public static int FrameCount { get; private set; }
		internal static bool InFixedStep;
		/// <summary>Bumped whenever objects, components, activation or parents change, so cached lists are rebuilt.</summary>
		internal static int Version;
		/// <summary>The components of a type on active objects, cached until the scene changes.</summary>
		internal static List<T> Active<T> () where T : Component
		{
			Cache<T> c = Cache<T>.Instance;
			if (c.version != Version) {
				c.version = Version;
				c.items = Objects.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<T> ()).ToList ();
			}
			return c.items;
		}
		class Cache<T> { internal static readonly Cache<T> Instance = new Cache<T> (); internal int version = -1; internal List<T> items; }

		class Invocation { public MonoBehaviour owner; public string method; public float at, repeat; }

		/// <summary>Runs one frame of dt seconds of real time.</summary>
		public static void Frame (float dt)
		{
			FrameCount++;
			Time.BeginFrame (dt);
			RunStarts ();
			fixedAccumulator += dt * Time.timeScale;
			// Steps are not capped: with a fixedDeltaTime of 0.02 and a timeScale of 1, Frame(1)
			// runs some 50 FixedUpdate steps, where Unity limits a frame's steps through
			// Time.maximumDeltaTime.
			while (Time.timeScale > 0 && fixedAccumulator >= Time.fixedDeltaTime) {
				fixedAccumulator -= Time.fixedDeltaTime;
				InFixedStep = true;
				Broadcast ("FixedUpdate");
				Physics.Step (Time.fixedDeltaTime);
				InFixedStep = false;
				Resume (c => c.waitFixed);
			}
			RunStarts ();
			NavMeshAgent.MoveAll (Time.deltaTime);
			Broadcast ("Update");
			RunInvokes ();
			Resume (c => !c.waitFixed && !c.waitEndOfFrame);
			Broadcast ("LateUpdate");
			GUI.BeginFrame ();
			// OnGUI runs once a frame here, while Unity calls it once for each GUI event, at least
			// once for layout and once for repaint.
			Broadcast ("OnGUI");
			Resume (c => c.waitEndOfFrame);
			Application.ProcessLoads ();
			RunDestroys ();
			Input.EndFrame ();
		}
		/// <summary>Runs frames of dt seconds for the given time.</summary>
		public static void Run (float seconds, float dt = 0.02f)
		{
			for (float t = 0; t < seconds - 1e-6f; t += dt) Frame (dt);
		}
		/// <summary>
		/// Turns a scene object into an asset, as a prefab is: it and its children no longer run and are not found,
		/// and Instantiate makes live, active copies of it.
		/// </summary>
		public static GameObject Asset (GameObject go)
		{
			foreach (Transform t in go.transform.SelfAndDescendants ()) Objects.Remove (t.gameObject);
			go.activeFlag = true;
			Version++;
			return go;
		}
		/// <summary>Destroys every object and forgets all state: a fresh player.</summary>
		public static void Reset ()
		{
			foreach (GameObject g in Objects.ToList ()) g.destroyed = true;
			Objects.Clear ();
			Version++;
			coroutines.Clear ();
			invokes.Clear ();
			doomed.Clear ();
			Errors.Clear ();
			Debug.Messages.Clear ();
			fixedAccumulator = 0;
			Time.Reset ();
			Input.Reset ();
			Physics.Reset ();
			Application.Reset ();
			GUI.Reset ();
		}

		static IEnumerable<MonoBehaviour> Live ()
		{
			return Active<MonoBehaviour> ().ToArray ();
		}
		static void RunStarts ()
		{
			foreach (MonoBehaviour b in Live ()) {
				if (b.started || !b.enabled || !b.awoken || b.destroyed || !b.gameObject.activeInHierarchy) continue;
				b.started = true;
				Call (b, "Start");
			}
		}
		static void Broadcast (string message)
		{
			foreach (MonoBehaviour b in Live ())
				if (b.enabled && b.started && !b.destroyed && b.gameObject.activeInHierarchy) Call (b, message);
		}

		internal static MethodInfo FindMethod (Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo m;
			if (methods.TryGetValue (key, out m)) return m;
			for (Type t = type; m == null && t != null && t != typeof (MonoBehaviour); t = t.BaseType)
				m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where (x => x.Name == name && x.GetParameters ().Length <= 1).OrderBy (x => x.GetParameters ().Length).FirstOrDefault ();
			methods [key] = m;
			return m;
		}
		/// <summary>Calls a message on a behaviour if it has it; true when it did.</summary>
		internal static bool Call (MonoBehaviour b, string name, object arg = null, bool hasArg = false)
		{
			MethodInfo m = FindMethod (b.GetType (), name);
			if (m == null) return false;
			ParameterInfo[] ps = m.GetParameters ();
			object[] args = ps.Length == 0 ? null : new[] { hasArg || arg != null ? arg : Default (ps [0].ParameterType) };
			try {
				object result = m.Invoke (b, args);
				if (result is IEnumerator) StartCoroutine (b, (IEnumerator)result, name);
			}
			catch (TargetInvocationException e) { Report (e.InnerException); }
			catch (ArgumentException e) { Report (e); }
			return true;
		}
		static object Default (Type t) { return t.IsValueType ? Activator.CreateInstance (t) : null; }
		static void Report (Exception e)
		{
			Errors.Add (e);
			Console.Error.WriteLine (e.GetType ().Name + ": " + e.Message + "\n" + e.StackTrace);
		}
		internal static void Send (GameObject go, string name, object arg, bool hasArg, SendMessageOptions options)
		{
			if (!go.activeInHierarchy) return;
			bool any = false;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour> ().ToList ())
				if (!b.destroyed) any |= Call (b, name, arg, hasArg);
			if (!any && options == SendMessageOptions.RequireReceiver)
				Debug.LogError ("SendMessage " + name + " has no receiver!");
		}
		/// <summary>Sends a message to a game object's behaviours, whether they are enabled or not.</summary>
		public static void SendTo (GameObject go, string name, object arg = null)
		{
			Send (go, name, arg, arg != null, SendMessageOptions.DontRequireReceiver);
		}

		internal static void Wake (Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null || b.awoken) return;
			b.awoken = true;
			Call (b, "Awake");
			if (b.enabled && !b.destroyed) Call (b, "OnEnable");
		}
		internal static void ActivationChanged (GameObject go, bool nowActive)
		{
			foreach (Transform t in go.transform.SelfAndDescendants ().ToList ()) {
				if (t != go.transform && !t.gameObject.activeSelf) continue;
				foreach (Component c in t.gameObject.components.ToList ()) {
					MonoBehaviour b = c as MonoBehaviour;
					if (b == null || b.destroyed) continue;
					if (nowActive) {
						if (!b.awoken) Wake (b);
						else if (b.enabled) Call (b, "OnEnable");
					}
					else {
						coroutines.RemoveAll (co => co.owner == b);
						if (b.enabled && b.awoken) Call (b, "OnDisable");
					}
				}
			}
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine, string name)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine, name = name };
			if (routine == null) { co.done = true; return co; }
			coroutines.Add (co);
			Step (co);
			return co;
		}
		internal static void StopCoroutines (MonoBehaviour owner, string name)
		{
			foreach (Coroutine co in coroutines.Where (c => c.owner == owner && (name == null || c.name == name)).ToList ()) {
				co.done = true;
				coroutines.Remove (co);
			}
		}
		static void Step (Coroutine co)
		{
			bool more;
			try { more = co.routine.MoveNext (); }
			catch (Exception e) { Report (e); more = false; }
			if (!more) { co.done = true; coroutines.Remove (co); return; }
			object y = co.routine.Current;
			co.frame = FrameCount;
			co.until = y is WaitForSeconds ? Time.time + ((WaitForSeconds)y).seconds : 0;
			co.waitFor = y;
		}
		static void Resume (Func<Coroutine, bool> phase)
		{
			foreach (Coroutine co in coroutines.ToList ()) {
				if (co.done || !coroutines.Contains (co) || !phase (co)) continue;
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { coroutines.Remove (co); continue; }
				if (Ready (co)) Step (co);
			}
		}
		static bool Ready (Coroutine co)
		{
			object y = co.waitFor;
			if (y is WaitForSeconds) return Time.time >= co.until;
			if (y is WaitForEndOfFrame || y is WaitForFixedUpdate) return true;
			if (y is Coroutine) return ((Coroutine)y).done;
			if (y is AsyncOperation) return ((AsyncOperation)y).isDone;
			if (y is WWW) return ((WWW)y).isDone;
			return FrameCount > co.frame;
		}

		internal static void AddInvoke (MonoBehaviour owner, string method, float time, float repeat)
		{
			invokes.Add (new Invocation { owner = owner, method = method, at = Time.time + time, repeat = repeat });
		}
		internal static void CancelInvoke (MonoBehaviour owner, string method)
		{
			invokes.RemoveAll (i => i.owner == owner && (method == null || i.method == method));
		}
		internal static bool IsInvoking (MonoBehaviour owner, string method)
		{
			return invokes.Any (i => i.owner == owner && (method == null || i.method == method));
		}
		static void RunInvokes ()
		{
			foreach (Invocation i in invokes.OrderBy (x => x.at).ToList ()) {
				if (!invokes.Contains (i) || Time.time < i.at) continue;
				if (i.owner.destroyed) { invokes.Remove (i); continue; }
				if (i.repeat > 0) i.at += i.repeat;
				else invokes.Remove (i);
				Call (i.owner, i.method);
			}
		}

		internal static void ScheduleDestroy (Object obj, float t)
		{
			doomed.Add (new KeyValuePair<Object, float> (obj, Time.time + t));
		}
		static void RunDestroys ()
		{
			foreach (var d in doomed.ToList ()) {
				if (Time.time + 1e-6f < d.Value) continue;
				doomed.Remove (d);
				DestroyNow (d.Key);
			}
		}
		internal static void DestroyNow (Object obj)
		{
			if (obj.destroyed) return;
			Version++;
			GameObject go = obj as GameObject;
			if (go == null) {
				Component c = obj as Component;
				if (c == null) { obj.destroyed = true; return; }
				if (c is MonoBehaviour) Forget ((MonoBehaviour)c);
				c.destroyed = true;
				c.gameObject.components.Remove (c);
				return;
			}
			foreach (Transform t in go.transform.SelfAndDescendants ().Reverse ().ToList ()) {
				foreach (Component c in t.gameObject.components.ToList ()) {
					if (c is MonoBehaviour) Forget ((MonoBehaviour)c);
					c.destroyed = true;
				}
				t.gameObject.destroyed = true;
				Objects.Remove (t.gameObject);
			}
			go.transform.SetParentRaw (null);
		}
		static void Forget (MonoBehaviour b)
		{
			if (b.awoken && b.enabled && b.gameObject.activeInHierarchy) Call (b, "OnDisable");
			if (b.awoken) Call (b, "OnDestroy");
			coroutines.RemoveAll (c => c.owner == b);
			invokes.RemoveAll (i => i.owner == b);
		}
		internal static void UnloadScene ()
		{
			foreach (GameObject g in Objects.Where (o => o.transform.parent == null && !o.keepOnLoad).ToList ()) DestroyNow (g);
		}

		internal static GameObject Find (string path)
		{
			bool rooted = path.StartsWith ("/");
			string[] parts = path.TrimStart ('/').Split ('/');
			foreach (GameObject g in Objects) {
				if (!g.activeInHierarchy || g.name != parts [parts.Length - 1]) continue;
				Transform t = g.transform;
				bool ok = true;
				for (int i = parts.Length - 2; ok && i >= 0; i--) {
					t = t.parent;
					ok = t != null && t.name == parts [i];
				}
				if (ok && (!rooted || t.parent == null)) return g;
			}
			return null;
		}

		internal static GameObject CloneTree (GameObject src, Action<Transform> place)
		{
			var map = new Dictionary<Object, Object> ();
			GameObject copy = CopyObject (src, map, null);
			copy.name = src.name + "(Clone)";
			// References are remapped only in direct fields and arrays, so a List of objects keeps
			// pointing at the originals, where Unity's Instantiate remaps serialized lists as
			// well.
			foreach (Component c in map.Values.OfType<Component> ())
				for (Type t = c.GetType (); t != typeof (Component) && t != null; t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object v = f.GetValue (c);
						Object mapped;
						if (v is Object && map.TryGetValue ((Object)v, out mapped)) f.SetValue (c, mapped);
						Array items = v as Array;
						if (items == null || !typeof (Object).IsAssignableFrom (items.GetType ().GetElementType ())) continue;
						items = (Array)items.Clone ();
						for (int i = 0; i < items.Length; i++)
							if (items.GetValue (i) is Object && map.TryGetValue ((Object)items.GetValue (i), out mapped)) items.SetValue (mapped, i);
						f.SetValue (c, items);
					}
			Version++;
			if (place != null) place (copy.transform);
			copy.activeFlag = src.activeSelf;
			if (copy.activeInHierarchy) ActivationChanged (copy, true);
			return copy;
		}
		static GameObject CopyObject (GameObject src, Dictionary<Object, Object> map, Transform parent)
		{
			GameObject go = new GameObject (src.name, parent != null && src.activeSelf) { tag = src.tag, layer = src.layer };
			map [src] = go;
			map [src.transform] = go.transform;
			go.transform.SetParentRaw (parent);
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components.Skip (1)) {
				Component k = (Component)c.CloneRaw ();
				k.gameObject = go;
				Behaviour b = k as Behaviour;
				if (b != null) { b.awoken = false; b.started = false; }
				go.components.Add (k);
				map [c] = k;
			}
			foreach (Transform child in src.transform.children.ToList ()) CopyObject (child.gameObject, map, go.transform);
			return go;
		}
	}

	public class YieldInstruction { }
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string name;
		internal object waitFor;
		internal bool done;
		internal bool waitFixed { get { return waitFor is WaitForFixedUpdate; } }
		internal bool waitEndOfFrame { get { return waitFor is WaitForEndOfFrame; } }
		internal int frame;
		internal float until;
	}
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForFixedUpdate : YieldInstruction { }
}
