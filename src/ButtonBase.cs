using UnityEngine;
using Holoville.HOTween;

public class ButtonBase : MonoBehaviour {
	public enum BUTTON_RESET_TYPE
	{
		TIMER,
		NO_TOUCH
	};

	public BUTTON_RESET_TYPE ResetType = BUTTON_RESET_TYPE.TIMER;
	public string SoundEffect;
	public bool IsPressed = false;
	public KeyCode EquivalentKey;
	public PRESS_TYPE ButtonType;
	public bool GlobalPress = false;
	public Tweener PressTween;

	public bool Vibrates = true;
	public int VibrationTime = 100;
	public float ResetTime = 0.1f;

	public bool CanPress = true;
	public bool PlaySound = true;

	// Use this for initialization
	virtual public void Start () {
		// With the overwrite manager on, a new tween on the same property replaces a running one.
		HOTween.EnableOverwriteManager(true);

		// The press tween is built paused and kept alive after completion, so it can be replayed
		// on each press.
		PressTween = HOTween.To(transform, ResetTime, "localScale", Vector3.one * 0.8f);
		PressTween.Pause();
		PressTween.autoKillOnComplete = false;
	}

	virtual public void Update ()
	{
		// Determines the BUTTON_RESET_TYPE NO_TOUCH
		if (ResetType == BUTTON_RESET_TYPE.NO_TOUCH && CustomTouch.CheckNoTouches())
		{
			ResetButton();
			return;
		}
		
		/* the GlobalPress member controls whether this button
		 * checks for presses in its own Update() calls.
		 */
		if (GlobalPress == false)
			return;
		
		/* Only if the object isn't pressed should it be pressed,
		 * to disable regular collider and mouse taps when it
		 * hasn't unpressed yet
		 */
		if (!IsPressed)
		{
			CheckForPress();	
		}
	}

	/* Called from Update() when GlobalPress is set, or from outside.
	 *
	 * Here,IsPressed makes it so that if the object is single-tap button,
	 * and its already in the pressed mode, it will not be able to be retapped.
	 */

	public bool CheckForPress()
	{
		// Determines the BUTTON_RESET_TYPE NO_TOUCH
		if (IsPressed && ResetType == BUTTON_RESET_TYPE.NO_TOUCH && CustomTouch.CheckNoTouches())
		{
			ResetButton();
			return false;
		}

		if (CustomTouch.CheckColliderTouch(collider2D, ButtonType) || Input.GetKeyDown(EquivalentKey))
		{
			// IsPressed is set after OnPress runs, so the base OnPress still plays the sound of a
			// NO_TOUCH button on a fresh press.
			OnPress();

			IsPressed = true;

			if (ResetType == BUTTON_RESET_TYPE.TIMER)
			{
				// TIMER buttons come back after ResetTime seconds, the same time the press tween
				// takes.
				Invoke("ResetButton", ResetTime);
			}

			return true;
		}

		return false;
	}
	
	virtual public void ResetButton()
	{
		IsPressed = false;
	}
	
	virtual public void OnPress()
	{
		// Determines the BUTTON_RESET_TYPE NO_TOUCH
		if (ResetType == BUTTON_RESET_TYPE.NO_TOUCH && IsPressed)
		{
			return;
		}

		IsPressed = true;
		
		// If sound included, play the sound
		if (SoundEffect != string.Empty && PlaySound == true)
		{
			Sound.Instance.PlaySFX(SoundEffect);
		}
	}
}
