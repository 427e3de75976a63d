// Tween replacement, not HOTween itself: a small working one written from the game's calls. A
// tween moves a field or property (float or Vector3) of its target over its duration, stepped
// each frame by a behaviour of HOTween's own on a game object of its own.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween
{
	public class Tweener
	{
		public string id;
		public bool autoKillOnComplete = true;
		internal object target;
		internal string property;
		internal float duration;
		internal object startValue;
		internal object endValue;
		internal float elapsed;
		internal bool paused;

		public void Pause()
		{
			paused = true;
		}

		public void Play()
		{
			paused = false;
		}

		// Moves the value on by one frame; true once complete.
		internal bool Step(float seconds)
		{
			if (startValue == null)
				startValue = Value;
			elapsed += seconds;
			float t = duration > 0f ? elapsed / duration : 1f;
			if (startValue is float)
			{
				Value = Mathf.Lerp((float)startValue, (float)endValue, t);
			}
			else
			{
				Vector3 from = (Vector3)startValue, to = (Vector3)endValue;
				Value = new Vector3(Mathf.Lerp(from.x, to.x, t), Mathf.Lerp(from.y, to.y, t), Mathf.Lerp(from.z, to.z, t));
			}
			return t >= 1f;
		}

		private object Value
		{
			get
			{
				PropertyInfo info = target.GetType().GetProperty(property);
				return info != null ? info.GetValue(target) : target.GetType().GetField(property).GetValue(target);
			}
			set
			{
				PropertyInfo info = target.GetType().GetProperty(property);
				if (info != null)
					info.SetValue(target, value);
				else
					target.GetType().GetField(property).SetValue(target, value);
			}
		}
	}

	public class HOTween : MonoBehaviour
	{
		private static bool overwriteManager;
		private List<Tweener> tweens = new List<Tweener>();

		public static void EnableOverwriteManager(bool enable)
		{
			overwriteManager = enable;
		}

		// The tween starts playing at once.
		public static Tweener To(object target, float duration, string property, object endValue)
		{
			HOTween runner = FindObjectOfType<HOTween>();
			if (runner == null)
				runner = new GameObject("HOTween").AddComponent<HOTween>();
			if (overwriteManager)
				runner.tweens.RemoveAll(running => running.target == target && running.property == property && !running.paused);
			Tweener tweener = new Tweener { target = target, duration = duration, property = property, endValue = endValue };
			runner.tweens.Add(tweener);
			return tweener;
		}

		// Plays every tween with that id; gives how many.
		public static int Play(string id)
		{
			HOTween runner = FindObjectOfType<HOTween>();
			if (runner == null)
				return 0;
			List<Tweener> found = runner.tweens.FindAll(tweener => tweener.id == id);
			found.ForEach(tweener => tweener.Play());
			return found.Count;
		}

		void Update()
		{
			foreach (Tweener tweener in tweens.ToArray())
			{
				if (tweener.paused || !tweener.Step(Time.deltaTime))
					continue;
				// A completed tween is killed, or kept paused at its end.
				if (tweener.autoKillOnComplete)
					tweens.Remove(tweener);
				else
					tweener.Pause();
			}
		}
	}
}
