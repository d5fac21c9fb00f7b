// Plain stand-in for the Unity engine, not Unity's code: objects, game objects and components,
// written from what the game's scripts, the example host and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		// A destroyed object compares equal to null and is false in a condition, as in Unity.
		static bool IsNull(Object o) => o is null || o.destroyed;
		public static implicit operator bool(Object o) => !IsNull(o);
		public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => other is Object o ? this == o : other is null && IsNull(this);
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>Takes effect at the end of the frame, or once t seconds of game time have passed.</summary>
		public static void Destroy(Object obj) => Destroy(obj, 0);
		public static void Destroy(Object obj, float t)
		{
			if (!IsNull(obj)) PlayerLoop.destroys.Add((obj, PlayerLoop.clock + t));
		}

		/// <summary>Every live component of the type, as an array of that element type.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			Component[] found = PlayerLoop.objects.SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();
			Array array = Array.CreateInstance(type, found.Length);
			Array.Copy(found, array, found.Length);
			return (Object[])array;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			PlayerLoop.objects.Add(this);
		}

		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) => activeSelf = value;

		public T GetComponent<T>() where T : Component => (T)components.FirstOrDefault(c => c is T);

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			PlayerLoop.Created(component);
			return component;
		}

		public static GameObject Find(string name) => PlayerLoop.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);

		public static GameObject FindWithTag(string tag) => PlayerLoop.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Calls the method by name after that much scaled game time, unless this is destroyed.</summary>
		public void Invoke(string methodName, float time) => PlayerLoop.invokes.Add((this, methodName, PlayerLoop.clock + time));

		/// <summary>Unity's log; here the standard error stream.</summary>
		public static void print(object message) => Console.Error.WriteLine(message);
	}
}
