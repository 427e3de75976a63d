// The start: does Unity's part for the game's scripts. It makes the scene that they expect, runs
// frames through the engine stand-in's frame loop with a short played session of input, makes the
// calls that the game's other scripts make, and prints after each step what the scripts did.
using System;
using Holoville.HOTween;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Static so that Print and PrintInput can read the doors, the fader and the input manager
	/// after any step.
	/// </summary>
	static Camera camera;
	static DoorScript door;
	static FinalDoorScript finalDoor;
	static FaderScript fader;
	static InputManager input;

	public static void Main()
	{
		// The main camera: 480 x 640 pixels, 5 units from the centre to the top, so 64 pixels a unit.
		camera = new GameObject("Main Camera").AddComponent<Camera>();
		// Added before the doors and the fader, so its Start and Update run before theirs in each
		// frame.
		new GameObject("GlobalGame").AddComponent<GlobalGame>();
		input = new GameObject("InputManager").AddComponent<InputManager>();
		door = MakeDoor<DoorScript>("Door", -2f);
		finalDoor = MakeDoor<FinalDoorScript>("FinalDoor", 2f);
		fader = MakeFader();

		// The camera's zoom out of the house, played by the final door.
		Tweener zoom = HOTween.To(camera, 0.5f, "orthographicSize", 2f);
		zoom.id = "exithouse";
		zoom.Pause();

		Frame("start");
		// At 64 pixels a unit, (112, 320) is world (-2, 0), which is inside the door's 1 x 2 box.
		Input.Click(new Vector2(112f, 320f));
		Frame("click on the door");
		// This is world (0, 4.375), outside both door boxes.
		Input.Click(new Vector2(240f, 600f));
		Frame("click that misses");
		Input.Click(new Vector2(368f, 320f));
		Frame("click on the final door");
		Frame("zooming");
		Input.Click(new Vector2(368f, 320f));
		Frame("final door clicked again");

		// Axes stay set until they are zeroed below, but buttons last one frame, so Attack is fed
		// again before each frame.
		Input.SetAxis("Horizontal", -1f);
		Input.SetAxis("Vertical", 1f);
		Input.PressButton(InputManager.ATTACK);
		Frame("left and up held, Attack pressed");
		PrintInput();
		input.LockAllInput();
		Input.PressButton(InputManager.ATTACK);
		Frame("input locked, Attack pressed");
		PrintInput();
		input.UnlockAllInput();
		Input.PressButton(InputManager.ATTACK);
		Frame("input unlocked, Attack pressed");
		PrintInput();
		Input.SetAxis("Horizontal", 0f);
		Input.SetAxis("Vertical", 0f);

		// The first click opened this door. As the tests expect, the locked door then stays open
		// and plays no sound.
		door.CloseDoor();
		Print("CloseDoor");
		door.Lock = true;
		door.CloseDoor();
		Print("CloseDoor on the locked door");

		fader.FadeIn(1f, 0.5f);
		FadeFrames("FadeIn(1, 0.5)", 10);
		fader.FadeOut(0f);
		FadeFrames("FadeOut(0), cut short", 2);

		// LEFT is 6, and 6 + 4, 6 + 1 and 6 + 7, taken mod 8, give RIGHT, UPLEFT and DOWNLEFT.
		Console.WriteLine("Directions of LEFT: opposite {0}, right of it {1}, left of it {2}",
			Directions.Opposite(DIRECTION.LEFT), Directions.RightOf(DIRECTION.LEFT), Directions.LeftOf(DIRECTION.LEFT));

		// The aspect is 480 / 640 = 0.75, for which the tests expect a size of 5.2.
		GlobalGame.Instance.SetCameraSize();
		Console.WriteLine("SetCameraSize: aspect {0:F2}, camera size {1:F2}", camera.aspect, camera.orthographicSize);

		// From full health of 4, the tests expect the fifth decrement, going below zero, to load
		// GameOver and end the loop.
		while (Application.loadedLevelName == null)
		{
			HealthManager.Instance.DecrementHealth();
			Console.WriteLine("DecrementHealth: health {0}", HealthManager.Instance.Health);
		}

		finalDoor.ZoomInComplete();
		Console.WriteLine("ZoomInComplete: level {0}", Application.loadedLevelName);
	}

	static T MakeDoor<T>(string name, float x) where T : DoorScript
	{
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = new Vector3(x, 0f, 0f);
		gameObject.AddComponent<BoxCollider2D>().size = new Vector2(1f, 2f);
		gameObject.AddComponent<Animator>();
		T script = gameObject.AddComponent<T>();
		script.GlobalPress = true;
		return script;
	}

	/// <summary>
	/// OriginalFadeTime is set after Awake, which runs inside AddComponent, but before Start, which
	/// waits for the first frame.
	/// </summary>
	static FaderScript MakeFader()
	{
		GameObject gameObject = new GameObject("Fader");
		gameObject.AddComponent<Renderer>();
		FaderScript script = gameObject.AddComponent<FaderScript>();
		script.OriginalFadeTime = 0.4f;
		return script;
	}

	static void Frame(string step)
	{
		Engine.RunFrame(0.1f);
		Print(step);
	}

	static void FadeFrames(string step, int frames)
	{
		Console.Write("{0}: fader alpha each frame", step);
		for (int i = 0; i < frames; i++)
		{
			Engine.RunFrame(0.1f);
			Console.Write(" {0:F2}", fader.renderer.material.color.a);
		}
		Console.WriteLine();
	}

	/// <summary>
	/// AudioSource.played is never cleared here, so the list grows over the whole run. An Animator
	/// bool that was never set reads false.
	/// </summary>
	static void Print(string step)
	{
		Console.WriteLine("{0}: door open {1}, final door open {2}, sounds [{3}], fader alpha {4:F2}, health {5}, camera size {6:F2}",
			step, door.GetComponent<Animator>().GetBool("open"), finalDoor.GetComponent<Animator>().GetBool("open"),
			string.Join(", ", AudioSource.played), fader.renderer.material.color.a, HealthManager.Instance.Health, camera.orthographicSize);
	}

	static void PrintInput()
	{
		Vector2 final = input.GetInputDirectionVector();
		Vector2 full = input.GetInputDirectionVector(false);
		// GetInputDirection is read after the non-final call, which in the tests makes it UP with
		// left and up held, not LEFT.
		Console.WriteLine("  up {0}, down {1}, left {2}, right {3}, attack {4}, vector ({5}, {6}) or ({7}, {8}) not final, direction {9}, last direction {10}",
			input.IsPressingUp(), input.IsPressingDown(), input.IsPressingLeft(), input.IsPressingRight(), input.IsAttacking(),
			final.x, final.y, full.x, full.y, input.GetInputDirection(), input.GetLastDirection());
	}
}
