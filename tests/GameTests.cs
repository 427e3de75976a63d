/*
 * Checks the direction circle, the start of a game, health running out and the fader's timing.
 * Each test runs on an emptied scene with a main camera and GlobalGame.
 */
using UnityEngine;
using Xunit;

public class GameTests : Scene
{
	[Fact]
	public void DirectionsGoRoundTheEightStepCircle()
	{
		DIRECTION[] clockwise = { DIRECTION.UP, DIRECTION.UPRIGHT, DIRECTION.RIGHT, DIRECTION.DOWNRIGHT,
			DIRECTION.DOWN, DIRECTION.DOWNLEFT, DIRECTION.LEFT, DIRECTION.UPLEFT };
		// RightOf steps one place clockwise, so UPLEFT wraps round to UP.
		for (int i = 0; i < 8; i++)
			Assert.Equal(clockwise[(i + 1) % 8], Directions.RightOf(clockwise[i]));
		Assert.Equal(DIRECTION.RIGHT, Directions.Opposite(DIRECTION.LEFT));
		Assert.Equal(DIRECTION.UPLEFT, Directions.LeftOf(DIRECTION.UP));
	}

	[Fact]
	public void GameStartSetsSoundUpAndFillsHealth_AndSizesTheCamera()
	{
		Frames(1);
		Assert.Equal(4, HealthManager.Instance.Health);
		Sound.Instance.PlaySFX(Sound.DOOR_OPEN);
		Assert.Equal(new[] { Sound.DOOR_OPEN }, AudioSource.played);

		GlobalGame.Instance.SetCameraSize();
		// The 480 x 640 camera has aspect 0.75, and 5.2 is checked to four places.
		Assert.Equal(5.2f, Camera.main.orthographicSize, 4);
	}

	[Fact]
	public void HealthBelowZeroLoadsGameOver()
	{
		HealthManager health = HealthManager.Instance;
		health.ResetHealth();
		for (int i = 0; i < 4; i++)
			health.DecrementHealth();
		Assert.Equal(0, health.Health);
		Assert.Null(Application.loadedLevelName);

		health.DecrementHealth();
		Assert.Equal("GameOver", Application.loadedLevelName);
	}

	static FaderScript Fader()
	{
		GameObject gameObject = new GameObject("Fader");
		gameObject.AddComponent<Renderer>();
		FaderScript fader = gameObject.AddComponent<FaderScript>();
		// Set after Awake has run but before Start, which waits for the first frame.
		fader.OriginalFadeTime = 1f;
		return fader;
	}

	[Fact]
	public void FaderStartsCoveredAndClearsOverOriginalFadeTime()
	{
		FaderScript fader = Fader();
		Frames(1, 0.25f);
		Assert.True(fader.renderer.enabled);
		Assert.Equal(1f, fader.renderer.material.color.a);

		Frames(3, 0.25f);
		Assert.False(fader.FadingOut);
		Assert.Equal(0.25f, fader.renderer.material.color.a, 4);
	}

	[Fact]
	public void FadeInWaitsForItsDelay_AndFadeOutOfZeroTakesOriginalFadeTime()
	{
		FaderScript fader = Fader();
		// Four 0.25 s frames, 1 s in all, end the first fade.
		Frames(4, 0.25f);

		fader.FadeIn(1f, 0.5f);
		// Two frames make 0.5 s, the delay, and leave alpha at 0.25.
		Frames(2, 0.25f);
		Assert.Equal(0.25f, fader.renderer.material.color.a, 4);
		Frames(2, 0.25f);
		Assert.Equal(0.25f, fader.renderer.material.color.a, 4);
		Frames(3, 0.25f);
		Assert.Equal(0.75f, fader.renderer.material.color.a, 4);
		Assert.False(fader.FadingIn);

		fader.FadeOut(0f);
		// A FadeOut of 0 takes OriginalFadeTime, 1 s here.
		Assert.Equal(1f, fader.CurrentFadeTimer);
		Assert.True(fader.FadingOut);
	}

	[Fact]
	public void FadeCutShortIsShortenedByAlphaAndTheOldTimerLeft()
	{
		FaderScript fader = Fader();
		Frames(2, 0.25f);

		// Alpha 0.75 with half of the old 1 s timer left.
		fader.FadeIn(2f);
		Assert.Equal(0.75f, fader.CurrentFadeTimer, 4);
		// The maximum is the new 2 s, while the timer itself is shortened.
		Assert.Equal(2f, fader.CurrentFadeTimerMax);
	}
}
