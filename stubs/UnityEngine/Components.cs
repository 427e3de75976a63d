// Engine stand-in, not Unity: the components, physics, camera, sound and levels that the game's
// scripts use. Nothing is drawn or heard; sounds and levels are recorded and printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class Renderer : Component
	{
		public bool enabled;
		public Material material = new Material();
	}

	public class Animator : Component
	{
		private Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			bool value;
			bools.TryGetValue(name, out value);
			return value;
		}
	}

	public class Collider2D : Component
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);
	}

	public static class Physics2D
	{
		// The box collider, centred on its transform, that holds the world point; else null.
		public static Collider2D OverlapPoint(Vector2 point)
		{
			foreach (Component component in Engine.components)
			{
				BoxCollider2D box = component as BoxCollider2D;
				if (box != null
					&& Math.Abs(point.x - box.transform.position.x) <= box.size.x / 2f
					&& Math.Abs(point.y - box.transform.position.y) <= box.size.y / 2f)
				{
					return box;
				}
			}
			return null;
		}
	}

	public class Camera : Component
	{
		public float orthographicSize = 5f;
		public int pixelWidth = 480;
		public int pixelHeight = 640;

		// The first camera made.
		public static Camera main { get { return FindObjectOfType<Camera>(); } }

		public float aspect { get { return (float)pixelWidth / pixelHeight; } }

		// As an orthographic camera: the screen's centre is the camera's position and its height
		// spans twice orthographicSize.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float unitsPerPixel = 2f * orthographicSize / pixelHeight;
			return new Vector3(transform.position.x + (position.x - pixelWidth / 2f) * unitsPerPixel,
				transform.position.y + (position.y - pixelHeight / 2f) * unitsPerPixel, position.z);
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		// The names of the clips played, in order.
		public static List<string> played = new List<string>();

		public void PlayOneShot(AudioClip clip)
		{
			if (clip == null)
				return;
			played.Add(clip.name);
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public static class Resources
	{
		// A blank placeholder clip named for the path; null for an empty name.
		public static Object Load(string path)
		{
			return string.IsNullOrEmpty(path) ? null : new AudioClip { name = path };
		}
	}

	public static class Application
	{
		// There is no scene to load: the level asked for is recorded and printed.
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Console.WriteLine("level loaded: " + name);
		}
	}
}
