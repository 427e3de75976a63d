using UnityEngine;
using Xunit;

// The stand-in's state is static: the tests run one at a time, each on an emptied scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Makes the scene as the example does: a main camera of 480 x 640 pixels centred on the world's
/// origin (64 pixels a unit) and GlobalGame.
/// </summary>
public class Scene
{
	protected static readonly Vector2 Centre = new Vector2(240f, 320f);
	protected static readonly Vector2 Miss = new Vector2(240f, 600f);

	public Scene()
	{
		Engine.Clear();
		new GameObject("Main Camera").AddComponent<Camera>();
		new GameObject("GlobalGame").AddComponent<GlobalGame>();
	}

	protected static T Button<T>() where T : ButtonBase
	{
		GameObject gameObject = new GameObject(typeof(T).Name);
		gameObject.AddComponent<BoxCollider2D>();
		gameObject.AddComponent<Animator>();
		T button = gameObject.AddComponent<T>();
		button.GlobalPress = true;
		return button;
	}

	protected static void Frames(int count, float seconds = 0.1f)
	{
		for (int i = 0; i < count; i++)
			Engine.RunFrame(seconds);
	}

	protected static void Click(Vector2 screenPoint)
	{
		Input.Click(screenPoint);
		Engine.RunFrame(0.1f);
	}
}
