// Engine stand-in, not Unity: the scene's objects, components and behaviours, and the frame loop
// (Engine) that does the host's part. Only the members that the game's scripts use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (Component component in Engine.components)
			{
				if (component is T)
					return (T)(object)component;
			}
			return null;
		}
	}

	public class GameObject : Object
	{
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
		}

		// As in Unity, the new component's Awake runs at once.
		public T AddComponent<T>() where T : Component
		{
			T component = Activator.CreateInstance<T>();
			component.gameObject = this;
			components.Add(component);
			Engine.components.Add(component);
			Engine.Call(component, "Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T)
					return (T)component;
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = Vector3.one;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Invocation { behaviour = this, method = methodName, left = time });
		}
	}

	/// <summary>
	/// The host's part: runs one frame of the scene, and empties it between runs.
	/// </summary>
	public static class Engine
	{
		internal class Invocation
		{
			public MonoBehaviour behaviour;
			public string method;
			public float left;
		}

		internal static List<Component> components = new List<Component>();
		internal static List<Invocation> invokes = new List<Invocation>();

		// Start once on each behaviour not yet started, then Update on each, then the Invoke calls
		// that have come due (those made in this frame wait at least until the next); what went
		// down in this frame's input ends with it.
		public static void RunFrame(float seconds)
		{
			Time.deltaTime = seconds;
			foreach (Invocation invocation in invokes)
				invocation.left -= seconds;
			List<MonoBehaviour> behaviours = components.OfType<MonoBehaviour>().ToList();

			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}

			foreach (MonoBehaviour behaviour in behaviours)
				Call(behaviour, "Update");

			foreach (Invocation invocation in invokes.ToArray())
			{
				if (invocation.left <= 0f)
				{
					invokes.Remove(invocation);
					Call(invocation.behaviour, invocation.method);
				}
			}

			Input.EndFrame();
		}

		public static void Clear()
		{
			components.Clear();
			invokes.Clear();
			Input.Clear();
			AudioSource.played.Clear();
			Application.loadedLevelName = null;
		}

		// Calls a method without parameters by name, private or not, declared on the type or a base.
		internal static void Call(object target, string methodName)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method != null)
				{
					method.Invoke(target, null);
					return;
				}
			}
		}
	}
}
