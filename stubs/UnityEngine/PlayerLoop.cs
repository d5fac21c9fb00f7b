// Plain stand-in for the Unity engine, not Unity's code: the player loop that Unity runs and the
// host drives. The host hands it a scene builder, the frame's input, and reads back what was
// drawn, heard, opened and whether the game quit.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		public const float step = 1f / 60;

		/// <summary>Builds scene index as Unity would load it from the scene's file.</summary>
		public static Action<int> sceneBuilder;
		public static int sceneCount;

		/// <summary>What OnGUI drew on the last frame.</summary>
		public static readonly List<string> drawn = new List<string>();
		/// <summary>Names of the clips played, until the host clears the list.</summary>
		public static readonly List<string> sounds = new List<string>();
		public static string openedURL;
		public static bool quit;

		internal static float clock;
		internal static (float x, float y)? tap;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static int? levelToLoad;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(Object target, float due)> destroys = new List<(Object, float)>();
		internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static List<MonoBehaviour> awaking;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>A touch at screen pixel x, y (from the top left) on the next frame.</summary>
		public static void Tap(float x, float y) => tap = (x, y);

		public static void PressKey(KeyCode key) => keys.Add(key);

		/// <summary>Destroys the scene and builds scene index; Awake goes to its scripts once all are built.</summary>
		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= sceneCount)
			{
				Console.Error.WriteLine($"Scene {index} is not in the build; nothing is loaded.");
				return;
			}
			foreach (GameObject o in objects.ToList()) Kill(o);
			invokes.Clear();
			destroys.Clear();
			touching.Clear();
			drawn.Clear();
			Application.loadedLevel = index;
			awaking = new List<MonoBehaviour>();
			sceneBuilder(index);
			List<MonoBehaviour> built = awaking;
			awaking = null;
			foreach (MonoBehaviour script in built) Send(script, "Awake");
		}

		internal static void Created(Component component)
		{
			if (component is not MonoBehaviour script) return;
			if (awaking != null) awaking.Add(script);
			else Send(script, "Awake");
		}

		/// <summary>One frame: Start, Update, LateUpdate, physics and triggers, OnGUI, due Invokes and destroys, then a requested scene.</summary>
		public static void RunFrame()
		{
			clock += Time.deltaTime;
			List<MonoBehaviour> scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour script in scripts.Where(s => !s.started && Runs(s)))
			{
				script.started = true;
				Send(script, "Start");
			}
			foreach (MonoBehaviour script in scripts.Where(s => s.started)) if (Runs(script)) Send(script, "Update");
			foreach (MonoBehaviour script in scripts.Where(s => s.started)) if (Runs(script)) Send(script, "LateUpdate");
			Physics();
			drawn.Clear();
			foreach (MonoBehaviour script in scripts.Where(s => s.started)) if (Runs(script)) Send(script, "OnGUI");
			foreach (var call in invokes.Where(i => i.due <= clock).ToList())
			{
				invokes.Remove(call);
				if (call.target) Send(call.target, call.method);
			}
			foreach (var entry in destroys.Where(d => d.due <= clock).ToList())
			{
				destroys.Remove(entry);
				Kill(entry.target);
			}
			tap = null;
			keys.Clear();
			if (levelToLoad is int level)
			{
				levelToLoad = null;
				LoadLevel(level);
			}
		}

		static bool Runs(MonoBehaviour script) => script && script.enabled && script.gameObject.activeInHierarchy;

		static void Physics()
		{
			foreach (Rigidbody body in objects.SelectMany(o => o.components).OfType<Rigidbody>().ToList()) body.Step();
			List<Collider> colliders = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<Collider>().ToList();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (Vector3.Distance(a.transform.position, b.transform.position) > a.radius + b.radius)
						touching.Remove((a, b));
					else if (touching.Add((a, b)))
					{
						SendAll(a.gameObject, "OnTriggerEnter", b);
						SendAll(b.gameObject, "OnTriggerEnter", a);
					}
				}
		}

		static void SendAll(GameObject target, string message, object argument)
		{
			foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList())
				if (Runs(script)) Send(script, message, argument);
		}

		/// <summary>Calls the script's method of that name, public or not; an exception in it goes on to the caller.</summary>
		static void Send(MonoBehaviour script, string name, params object[] arguments)
		{
			Type type = script.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo method))
				methods[(type, name)] = method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return;
			try
			{
				method.Invoke(script, arguments);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		/// <summary>A game object goes with its children and components.</summary>
		static void Kill(Object target)
		{
			if (!target) return;
			target.destroyed = true;
			if (target is GameObject o)
			{
				objects.Remove(o);
				foreach (Transform child in o.transform.children.ToList()) Kill(child.gameObject);
				foreach (Component component in o.components) component.destroyed = true;
				o.transform.parent?.children.Remove(o.transform);
			}
			else if (target is Component component)
				component.gameObject.components.Remove(component);
		}
	}
}
