using UnityEngine;

public class Sound : Singleton<Sound>
{
	public static string DOOR_OPEN = "DoorOpen";
	public static string DOOR_CLOSE = "DoorClose";

	private AudioSource source;

	public void Init()
	{
		source = GetComponent<AudioSource>();

		if (source == null)
		{
			source = gameObject.AddComponent<AudioSource>();
		}
	}

	/// <summary>
	/// Plays the clip of that name once; a name with no clip plays nothing.
	/// </summary>
	public void PlaySFX(string name)
	{
		source.PlayOneShot(Resources.Load(name) as AudioClip);
	}
}
