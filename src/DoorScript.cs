/*
 * Door button whose press only opens it. It sets the Animator bool named Final plus "open" and
 * skips the base pressed flag and sound. CloseDoor leaves a door open while Lock is set.
 */
using UnityEngine;

public class DoorScript : ButtonBase {
	protected Animator anim;
	public int Position;
	public bool Lock = false;
	public string Final = string.Empty;

	void Awake()
	{
		anim = gameObject.GetComponent<Animator>();
		Debug.Log(anim);
	}
		
	public override void OnPress ()
	{
		OpenDoor();
	}

	public void OpenDoor(bool playSound = true)
	{
		anim.SetBool(Final + "open", true);

		if (playSound)
		{
			Sound.Instance.PlaySFX(Sound.DOOR_OPEN);
		}
	}

	public void CloseDoor(bool playSound = true)
	{
		// A locked door is set open again and plays no close sound.
		if (Lock)
		{
			anim.SetBool(Final + "open", true);
		}
		else
		{
			anim.SetBool(Final + "open", false);	

			if (playSound)
			{
				Sound.Instance.PlaySFX(Sound.DOOR_CLOSE);
			}
		}
	}
}
