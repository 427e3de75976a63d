// Engine stand-in, not Unity: input read from what the host feeds in. Axes stay as they are set;
// keys, buttons, clicks and touches last the one frame they are fed for.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		private static Dictionary<string, float> axes = new Dictionary<string, float>();
		private static HashSet<string> buttons = new HashSet<string>();
		private static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		private static List<Touch> touches = new List<Touch>();
		private static bool clicked;

		public static Vector3 mousePosition { get; private set; }
		public static int touchCount { get { return touches.Count; } }
		public static bool anyKeyDown { get { return keys.Count > 0 || buttons.Count > 0 || clicked; } }

		public static float GetAxis(string axisName)
		{
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}

		public static bool GetButtonDown(string buttonName)
		{
			return buttons.Contains(buttonName);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keys.Contains(key);
		}

		// Only the left button (0) is fed.
		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && clicked;
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		// The host's feed.
		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}

		public static void PressButton(string buttonName)
		{
			buttons.Add(buttonName);
		}

		public static void PressKey(KeyCode key)
		{
			keys.Add(key);
		}

		public static void Click(Vector2 screenPoint)
		{
			clicked = true;
			mousePosition = screenPoint;
		}

		public static void SetTouches(params Vector2[] screenPoints)
		{
			foreach (Vector2 point in screenPoints)
				touches.Add(new Touch { position = point });
		}

		internal static void EndFrame()
		{
			buttons.Clear();
			keys.Clear();
			touches.Clear();
			clicked = false;
		}

		internal static void Clear()
		{
			EndFrame();
			axes.Clear();
		}
	}
}
