using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	/// <summary>
	/// The live T: the one already in the scene, else one made on a new GameObject.
	/// </summary>
	public static T Instance
	{
		get
		{
			T instance = FindObjectOfType<T>();

			if (instance == null)
			{
				instance = new GameObject(typeof(T).Name).AddComponent<T>();
			}

			return instance;
		}
	}
}
