// Stand-in for the Unity engine's player loop (stand-in only, not a Unity API): keeps the live objects, sends
// the script messages by reflection (Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnDisable,
// OnDestroy, OnGUI, OnApplicationQuit...), runs Invoke and coroutines, destroys at the end of the frame and loads the
// scenes that a host registers. Engine.Step(dt) advances one frame; Engine.Quit() quits as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> Objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<string, MethodInfo[]> methodCache = new Dictionary<string, MethodInfo[]>();
		static List<GameObject> deferred;
		static string pendingScene;
		static bool inFrame;

		/// <summary>Errors and exceptions logged while scripts ran (Debug.LogError, LogException, exceptions in messages).</summary>
		public static readonly List<string> Errors = new List<string>();
		public static bool QuitRequested { get; internal set; }
		public static string ActiveScene { get; private set; } = "";
		public static IEnumerable<string> SceneNames { get { return scenes.Keys; } }

		public static void RegisterScene(string name, Action builder) { scenes[name] = builder; }

		internal static bool Deferring { get { return deferred != null; } }

		internal static bool BeginDefer()
		{
			if (deferred != null) return true;
			deferred = new List<GameObject>();
			return false;
		}

		internal static void EndDefer()
		{
			List<GameObject> list = deferred;
			deferred = null;
			foreach (GameObject go in list) Sync(go);
		}

		internal static void Register(GameObject go)
		{
			Objects.Add(go);
			deferred?.Add(go);
		}

		internal static void Added(Component c)
		{
			if (c is MonoBehaviour mb)
			{
				behaviours.Add(mb);
				if (!Deferring) Sync(mb);
			}
		}

		internal static void Activated(GameObject go) { foreach (GameObject g in go.Hierarchy().ToList()) Sync(g); }

		internal static void Deactivated(List<GameObject> wereActive)
		{
			foreach (GameObject g in wereActive)
			{
				Sync(g);
				foreach (MonoBehaviour mb in g.GetComponents<MonoBehaviour>()) StopCoroutines(mb, c => true);
			}
		}

		internal static void ParentChanged(GameObject go, bool wasActive)
		{
			if (Deferring || wasActive == go.activeInHierarchy) return;
			if (wasActive) Deactivated(go.Hierarchy().Where(g => !g.activeInHierarchy).ToList());
			else Activated(go);
		}

		internal static void EnabledChanged(Behaviour b, bool value) { if (b is MonoBehaviour mb) Sync(mb); }

		static void Sync(GameObject go) { foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList()) Sync(mb); }

		static void Sync(MonoBehaviour mb)
		{
			if (mb.destroyed) return;
			if (!mb.awoken && mb.gameObject.activeInHierarchy)
			{
				mb.awoken = true;
				Call(mb, "Awake", null);
			}
			if (mb.destroyed) return;
			bool on = mb.isActiveAndEnabled;
			if (on && !mb.onEnableCalled) { mb.onEnableCalled = true; Call(mb, "OnEnable", null); }
			else if (!on && mb.onEnableCalled) { mb.onEnableCalled = false; Call(mb, "OnDisable", null); }
		}

		static MethodInfo[] Methods(Type type, string name)
		{
			string key = type.FullName + "." + name;
			if (!methodCache.TryGetValue(key, out MethodInfo[] found))
			{
				var list = new List<MethodInfo>();
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == name && !m.IsGenericMethodDefinition && list.All(x => x.GetBaseDefinition() != m.GetBaseDefinition())));
				methodCache[key] = found = list.ToArray();
			}
			return found;
		}

		/// <summary>Calls the named method on a script as the engine sends a message; returns what it returned.</summary>
		public static object Call(MonoBehaviour mb, string name, object[] args)
		{
			int count = args == null ? 0 : args.Length;
			MethodInfo[] methods = Methods(mb.GetType(), name);
			MethodInfo m = methods.FirstOrDefault(x => x.GetParameters().Length == count)
				?? (count == 0 ? methods.FirstOrDefault(x => x.GetParameters().Length == 1) : null);
			if (m == null) return null;
			if (m.GetParameters().Length != count) args = new object[] { null };
			try
			{
				return m.Invoke(mb, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
				return null;
			}
		}

		/// <summary>Sends a message to every script on an active object (OnApplicationPause, OnApplicationFocus...).</summary>
		public static void SendToAll(string name, params object[] args)
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (!mb.destroyed && mb.gameObject.activeInHierarchy) Call(mb, name, args.Length == 0 ? null : args);
		}

		internal static void SetSerializedDefaults(Component c)
		{
			if (!(c is Transform)) SetDefaults(c, c.GetType(), 0);
		}

		static void SetDefaults(object target, Type type, int depth)
		{
			IEnumerable<FieldInfo> fields = target is Component ? Object.InstanceFields(type)
				: type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			foreach (FieldInfo f in fields)
			{
				if (f.IsInitOnly || f.IsNotSerialized || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true))) continue;
				if (f.GetValue(target) != null) continue;
				Type t = f.FieldType;
				object value = null;
				if (t == typeof(string)) value = "";
				else if (t.IsArray && t.GetArrayRank() == 1) value = Array.CreateInstance(t.GetElementType(), 0);
				else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) value = Activator.CreateInstance(t);
				else if (t.IsClass && !typeof(Object).IsAssignableFrom(t) && !typeof(Delegate).IsAssignableFrom(t) && depth < 3
					&& (t.IsSerializable || typeof(Events.UnityEventBase).IsAssignableFrom(t)) && t.GetConstructor(Type.EmptyTypes) != null)
				{
					// Nested serializable classes are filled only three levels deep in this stub;
					// Unity's serializer fills them deeper.
					value = Activator.CreateInstance(t);
					SetDefaults(value, t, depth + 1);
				}
				if (value != null) f.SetValue(target, value);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			if (!mb.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { Owner = mb, Routine = routine, MethodName = methodName };
			c.Stack.Push(routine);
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour mb, Func<Coroutine, bool> which)
		{
			foreach (Coroutine c in coroutines.Where(c => c.Owner == mb && which(c)).ToList()) Finish(c);
		}

		static void Finish(Coroutine c)
		{
			c.Done = true;
			coroutines.Remove(c);
		}

		static void Advance(Coroutine c)
		{
			c.Wait = null;
			while (c.Stack.Count > 0)
			{
				IEnumerator top = c.Stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); Finish(c); return; }
				if (c.Done) return;
				if (!more) { c.Stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator nested) { c.Stack.Push(nested); continue; }
				c.Wait = y;
				c.Frame = Time.frameCount;
				if (y is WaitForSeconds w) c.ResumeAt = Time.time + w.seconds;
				return;
			}
			Finish(c);
		}

		static bool Ready(Coroutine c, bool endOfFrame)
		{
			object w = c.Wait;
			if (w is WaitForEndOfFrame) return endOfFrame;
			if (endOfFrame) return false;
			if (w is WaitForSeconds) return Time.time >= c.ResumeAt;
			if (w is Coroutine other) return other.Done;
			return Time.frameCount > c.Frame;
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.Done) continue;
				if (c.Owner.destroyed) { Finish(c); continue; }
				if (Ready(c, endOfFrame)) Advance(c);
			}
		}

		class InvokeEntry
		{
			public MonoBehaviour Owner;
			public string Method;
			public float Due, Repeat;
		}

		internal static void AddInvoke(MonoBehaviour mb, string method, float time, float repeat)
		{
			invokes.Add(new InvokeEntry { Owner = mb, Method = method, Due = Time.time + time, Repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour mb, string method)
		{
			invokes.RemoveAll(i => i.Owner == mb && (method == null || i.Method == method));
		}

		internal static bool IsInvoking(MonoBehaviour mb, string method)
		{
			return invokes.Any(i => i.Owner == mb && (method == null || i.Method == method));
		}

		static void RunInvokes()
		{
			foreach (InvokeEntry i in invokes.ToArray())
			{
				while (invokes.Contains(i) && Time.time >= i.Due)
				{
					if (i.Owner.destroyed) { invokes.Remove(i); break; }
					if (i.Repeat > 0f) i.Due += i.Repeat;
					else invokes.Remove(i);
					Call(i.Owner, i.Method, null);
				}
			}
		}

		internal static void ScheduleDestroy(Object obj, float time) { destroyQueue.Add(new KeyValuePair<Object, float>(obj, time)); }

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				List<GameObject> all = go.Hierarchy().ToList();
				foreach (GameObject g in all)
					foreach (Component c in g.components.ToArray()) DestroyComponent(c);
				foreach (GameObject g in all) { g.destroyed = true; Objects.Remove(g); }
				go.transform.parent?.children.Remove(go.transform);
			}
			else if (obj is Component c)
			{
				// Destroying a Transform here destroys its whole object, unlike Unity, which
				// refuses and logs an error.
				if (c is Transform) { DestroyNow(c.gameObject); return; }
				DestroyComponent(c);
				c.gameObject.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		static void DestroyComponent(Component c)
		{
			if (c is MonoBehaviour mb)
			{
				if (mb.onEnableCalled) { mb.onEnableCalled = false; Call(mb, "OnDisable", null); }
				if (mb.awoken) Call(mb, "OnDestroy", null);
				StopCoroutines(mb, x => true);
				CancelInvoke(mb, null);
				behaviours.Remove(mb);
			}
			c.destroyed = true;
		}

		static void RunDestroys()
		{
			foreach (var pair in destroyQueue.ToArray())
				if (Time.time >= pair.Value)
				{
					destroyQueue.Remove(pair);
					DestroyNow(pair.Key);
				}
		}

		internal static void LoadScene(string name)
		{
			if (!scenes.ContainsKey(name)) throw new ArgumentException("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			// Inside Step the load waits until the frame ends, but outside a frame it happens at
			// once, unlike Unity, where LoadScene completes on the next frame.
			if (inFrame) { pendingScene = name; return; }
			foreach (GameObject root in Objects.Where(g => g.transform.parent == null && !g.dontDestroyOnLoad).ToList()) DestroyNow(root);
			ActiveScene = name;
			Time.timeSinceLevelLoad = 0f;
			bool nested = BeginDefer();
			scenes[name]();
			if (!nested) EndDefer();
		}

		/// <summary>Advances one frame of dt seconds: Start, FixedUpdate, Update, Invoke, coroutines, LateUpdate, OnGUI, end of frame, destroys.</summary>
		public static void Step(float dt)
		{
			inFrame = true;
			Time.Advance(dt);
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (!mb.started && mb.isActiveAndEnabled)
				{
					mb.started = true;
					if (Call(mb, "Start", null) is IEnumerator routine) StartCoroutine(mb, routine, "Start");
				}
			// FixedUpdate runs exactly once per Step whatever dt is, unlike Unity, which runs it
			// zero or more times a frame on its fixed timestep.
			RunMessage("FixedUpdate");
			RunMessage("Update");
			RunInvokes();
			RunCoroutines(false);
			RunMessage("LateUpdate");
			GUI.BeginPass();
			// OnGUI is sent once per frame here; Unity sends it at least twice a frame, for the
			// layout and repaint events, and again for input events.
			RunMessage("OnGUI");
			RunCoroutines(true);
			RunDestroys();
			inFrame = false;
			if (pendingScene != null)
			{
				string name = pendingScene;
				pendingScene = null;
				LoadScene(name);
			}
		}

		static void RunMessage(string name)
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.started && mb.isActiveAndEnabled) Call(mb, name, null);
		}

		/// <summary>Quits as the engine does: OnApplicationQuit on every script, PlayerPrefs saved, the objects destroyed.</summary>
		public static void Quit()
		{
			SendToAll("OnApplicationQuit");
			PlayerPrefs.Save();
			foreach (GameObject root in Objects.Where(g => g.transform.parent == null).ToList()) DestroyNow(root);
		}

		/// <summary>Forgets every object, timer and error and rereads PlayerPrefs from disk: a fresh start.</summary>
		public static void Reset()
		{
			foreach (GameObject go in Objects.ToList()) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
			Objects.Clear(); behaviours.Clear(); coroutines.Clear(); invokes.Clear(); destroyQueue.Clear(); Errors.Clear();
			deferred = null; pendingScene = null; inFrame = false; QuitRequested = false; ActiveScene = "";
			Time.Reset();
			GUI.Reset();
			PlayerPrefs.Reload();
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour Owner;
		internal IEnumerator Routine;
		internal string MethodName;
		internal readonly Stack<IEnumerator> Stack = new Stack<IEnumerator>();
		internal object Wait;
		internal int Frame;
		internal float ResumeAt;
		internal bool Done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public void Reset() { }
	}

	public class WaitForSecondsRealtime : CustomYieldInstruction
	{
		public float waitTime;
		readonly float until;
		/// <summary>
		/// The end time is fixed here when the object is made, so changing waitTime later has no
		/// effect, unlike Unity, which takes waitTime when the wait starts.
		/// </summary>
		public WaitForSecondsRealtime(float time) { waitTime = time; until = Time.realtimeSinceStartup + time; }
		public override bool keepWaiting { get { return Time.realtimeSinceStartup < until; } }
	}

	public sealed class WaitUntil : CustomYieldInstruction
	{
		readonly Func<bool> predicate;
		public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
		public override bool keepWaiting { get { return !predicate(); } }
	}

	public sealed class WaitWhile : CustomYieldInstruction
	{
		readonly Func<bool> predicate;
		public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
		public override bool keepWaiting { get { return predicate(); } }
	}
}
