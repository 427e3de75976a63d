/*
 * Final door. The first press sets IsOpened, plays the HOTween tween with id "exithouse" and opens
 * the door, and later presses do nothing.
 */
using UnityEngine;
using Holoville.HOTween;

public class FinalDoorScript : DoorScript {
	public bool IsOpened = false;
	
	public override void OnPress ()
	{
		if (IsOpened)
			return;

		IsOpened = true;
		OpenFinalDoor();
	}
	
	public void OpenFinalDoor(bool playSound = true)
	{
		Debug.Log("playing exithouse");
		HOTween.Play("exithouse");

		anim.SetBool(Final + "open", true);
		
		if (playSound)
		{
			Sound.Instance.PlaySFX(Sound.DOOR_OPEN);
		}
	}

	public void ZoomInComplete()
	{
		Application.LoadLevel("Credits");
	}
}
