/*
 * Adds up play time in Global.PLAYTIME on every physics step and derives Global.PLAYERLEVEL from
 * it. DontDestroyOnLoad keeps the counter running across scene loads.
 */
using UnityEngine;

public class PlayTime : MonoBehaviour {
	int Count=3600;
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (gameObject);
	}
	
	void FixedUpdate () {
		Global.PLAYTIME += Time.fixedDeltaTime;
		SetLevel();
	}

	/// <summary>
	/// Count is one hour in seconds. Levels 0–9 take 2 hours each, 10–19 take 4 hours each and
	/// 20–29 take 8 hours each. After 140 hours the level stops changing. For example, 30 hours
	/// gives 10 + 36000/3600/4 = 12.5, which is truncated to 12.
	/// </summary>
	void SetLevel(){
		if (Global.PLAYTIME < 20 * Count) {
			Global.PLAYERLEVEL=(int)(Global.PLAYTIME/Count/2);
		} else if (Global.PLAYTIME < 20 * Count + 40 * Count) {
			Global.PLAYERLEVEL=(int)(10 + (Global.PLAYTIME-Count*20)/Count/4);
		} else if (Global.PLAYTIME < 20 * Count + 40 * Count + 80 * Count) {
			Global.PLAYERLEVEL=(int)(20 + (Global.PLAYTIME-Count*20-40*Count)/Count/8);
		}
	}
}
