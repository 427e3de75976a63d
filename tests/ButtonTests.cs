using Holoville.HOTween;
using UnityEngine;
using Xunit;

public class ButtonTests : Scene
{
	[Fact]
	public void ClickOnAButtonPressesItAndPlaysItsSound()
	{
		ButtonBase button = Button<ButtonBase>();
		button.SoundEffect = "Click";
		// One frame runs first, so Start runs before any input arrives.
		Frames(1);

		Click(Centre);

		Assert.True(button.IsPressed);
		Assert.Equal(new[] { "Click" }, AudioSource.played);
		// The press tween is built paused on localScale, and kept after it completes.
		Assert.Equal(1f, button.transform.localScale.x);
		button.PressTween.Play();
		Frames(2);
		// By two 0.1 s frames the tween has reached 0.8, and the precision of 3 allows for
		// rounding in Lerp.
		Assert.Equal(0.8f, button.transform.localScale.x, 3);
		Assert.False(button.PressTween.autoKillOnComplete);
	}

	[Fact]
	public void MissedClickAndTwoTouchesPressNothing_OneTouchAndTheKeyDo()
	{
		ButtonBase button = Button<ButtonBase>();
		button.EquivalentKey = KeyCode.Space;
		Frames(1);

		Click(Miss);
		// Two touches press nothing, even with one of them on the button.
		Input.SetTouches(Centre, Miss);
		Frames(1);
		Assert.False(button.IsPressed);

		Input.SetTouches(Centre);
		Frames(1);
		Assert.True(button.IsPressed);

		Frames(1);
		Input.PressKey(KeyCode.Space);
		Frames(1);
		// An unset SoundEffect plays nothing.
		Assert.True(button.IsPressed);
		Assert.Empty(AudioSource.played);
	}

	[Fact]
	public void TimerButtonIsNotPressedAgainUntilItComesBackAfterResetTime()
	{
		ButtonBase button = Button<ButtonBase>();
		button.SoundEffect = "Click";
		button.ResetTime = 0.2f;
		Frames(1);

		Click(Centre);
		// The second click, in the next frame, neither presses again nor plays a second sound.
		Click(Centre);
		Assert.True(button.IsPressed);
		Assert.Single(AudioSource.played);

		// A third frame brings 0.2 s after the press frame, equal to ResetTime, and the button
		// comes back.
		Frames(1);
		Assert.False(button.IsPressed);
		Click(Centre);
		Assert.Equal(2, AudioSource.played.Count);
	}

	[Fact]
	public void NoTouchButtonComesBackOnAFrameWithNoTouchAndNoKeyDown()
	{
		ButtonBase button = Button<ButtonBase>();
		button.ResetType = ButtonBase.BUTTON_RESET_TYPE.NO_TOUCH;
		button.SoundEffect = "Click";
		Frames(1);

		Click(Centre);
		// A touch that misses still counts as a touch, so the button stays pressed.
		Input.SetTouches(Miss);
		Frames(1);
		Assert.True(button.IsPressed);
		Assert.Equal(new[] { "Click" }, AudioSource.played);

		Frames(1);
		Assert.False(button.IsPressed);
	}

	[Fact]
	public void DoorOpensOnAPressAndCloses()
	{
		DoorScript door = Button<DoorScript>();
		Animator animator = door.GetComponent<Animator>();
		Frames(1);

		Click(Centre);
		Assert.True(animator.GetBool("open"));

		door.CloseDoor();
		Assert.False(animator.GetBool("open"));
		Assert.Equal(new[] { Sound.DOOR_OPEN, Sound.DOOR_CLOSE }, AudioSource.played);
	}

	[Fact]
	public void LockedDoorStaysOpen_AndSilentCallsPlayNothing()
	{
		DoorScript door = Button<DoorScript>();
		Animator animator = door.GetComponent<Animator>();
		door.Final = "final";
		Frames(1);

		// With Final set, the door drives the bool "finalopen" rather than "open", and false keeps
		// it silent.
		door.OpenDoor(false);
		Assert.True(animator.GetBool("finalopen"));
		door.Lock = true;
		door.CloseDoor();
		Assert.True(animator.GetBool("finalopen"));
		door.Lock = false;
		door.CloseDoor(false);
		Assert.False(animator.GetBool("finalopen"));
		Assert.Empty(AudioSource.played);
	}

	[Fact]
	public void FinalDoorPlaysTheExitOnlyOnItsFirstPress_AndLoadsTheCredits()
	{
		FinalDoorScript door = Button<FinalDoorScript>();
		Tweener zoom = HOTween.To(Camera.main, 0.2f, "orthographicSize", 2f);
		zoom.id = "exithouse";
		// The tween is paused, so the size stays at 5 through the first frame.
		zoom.Pause();
		Frames(1);
		Assert.Equal(5f, Camera.main.orthographicSize);

		Click(Centre);
		Frames(2);
		// The second press plays no second door sound.
		Click(Centre);

		Assert.Equal(2f, Camera.main.orthographicSize, 3);
		Assert.True(door.GetComponent<Animator>().GetBool("open"));
		Assert.Equal(new[] { Sound.DOOR_OPEN }, AudioSource.played);
		door.ZoomInComplete();
		Assert.Equal("Credits", Application.loadedLevelName);
	}
}
