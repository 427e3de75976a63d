/*
 * Singleton subclass that holds string keys and identifiers for saved values, leaderboards and
 * achievements. On Start it initialises sound and refills health, and it can size the orthographic
 * camera from the screen aspect.
 */
using UnityEngine;

public class GlobalGame : Singleton<GlobalGame> {
	/// <summary>
	/// These are public instance fields, so values saved in the Inspector replace these defaults.
	/// </summary>
	public string HIGHEST_ROUND_SCORE = "highest_round_score";
	public string ALLTIME_TOTAL_SCORE = "alltime_total_score";
	public string MADE_IT_RAIN_COUNT = "made_it_rain_count";
	public string CURRENT_LEVEL = "current_level";
	public string GAMES_TIL_NEXT_INTERSTITIAL = "interstitial_count";
	public string DELUXE_VERSION = "deluxe_version";

	public string LEADERS_SINGLE_ROUND = "YOUR_LEADERBOARD_ID_SINGLE_ROUND";
	public string LEADERS_CUMULATIVE = "YOUR_LEADERBOARD_ID_CUMULATIVE";
	public string ACHIEVEMENT_MAKE_IT_RAIN_3 = "YOUR_ACHIEVEMENT_ID_MAKE_IT_RAIN_3";
	public string ACHIVEMENT_COFFEE_25_TIMES = "YOUR_ACHIEVEMENT_ID_COFFEE_25_TIMES";
	public string ACHIVEMENT_TIE_25_TIMES = "YOUR_ACHIEVEMENT_ID_TIE_25_TIMES";
	public string ACHIVEMENT_QUOTES_25_TIMES = "YOUR_ACHIEVEMENT_ID_QUOTES_25_TIMES";
	public string ACHIVEMENT_SWEAT_25_TIMES = "YOUR_ACHIEVEMENT_ID_SWEAT_25_TIMES";
	public string ACHIVEMENT_SCORE_1ST = "YOUR_ACHIEVEMENT_ID_SCORE_1ST";
	public string ACHIVEMENT_SCORE_2ND = "YOUR_ACHIEVEMENT_ID_SCORE_2ND";
	public string ACHIVEMENT_SCORE_3RD = "YOUR_ACHIEVEMENT_ID_SCORE_3RD";

	public string ROOM_TO_LOAD = "Foyer";
	public string HEALTH = "Health";
	public string CHARACTER = "Character_Selected";

	// Use this for initialization
	void Start () 
	{
		// Start also refills health, while Init below only re-runs the sound setup.
		Sound.Instance.Init();
		HealthManager.Instance.ResetHealth();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	public void Init()
	{
		Sound.Instance.Init();
	}

	public void SetCameraSize()
	{
		// Narrower screens get a larger view: an aspect of 0.5625 gives 7.0, and an aspect of 0.75
		// gives 5.2.
		Camera.main.orthographicSize = -9.6f * Camera.main.aspect + 12.4f;
	}
}
