/*
 * Keeps health between full at 4 and the floor; only dropping below 0 loads GameOver, so zero
 * health still plays.
 */
using UnityEngine;

public class HealthManager : Singleton<HealthManager> {
	public int Health;
	private int HealthMax = 4;

	public void ResetHealth()
	{
		Health = HealthMax;
	}

	public void DecrementHealth()
	{
		Health--;

		if (Health < 0)
		{
			Application.LoadLevel("GameOver");
		}
	}
}
