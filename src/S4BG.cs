/*
 * Runs the start-of-race sequence as one coroutine: fade in a sprite, count down 3, 2, 1, GO on a
 * label, then set the static ifRace flag and enable NavMeshAgent on each car found. Timed in
 * scaled seconds, "3" appears at 3, car sounds start at 4, "2" at 4, "1" at 5, "GO" at 6, and the
 * race opens at 7.
 */
using UnityEngine;
using System.Collections;

public class S4BG : MonoBehaviour {
	public UISprite sprite;
	public UILabel beginTime;
	public UILabel _beginTime;
	/// <summary>
	/// Static, so other scripts can read it without a reference; Start clears it each scene load,
	/// and it stays false until the countdown ends.
	/// </summary>
	public static bool ifRace = false;

	void Start() {
		ifRace = false;
		StartCoroutine(Wait());
	}

	IEnumerator Wait() {
		// Enabling the TweenAlpha component starts its tween on the sprite.
		sprite.GetComponent<TweenAlpha>().enabled = true;
		yield return new WaitForSeconds(3);
		beginTime.gameObject.SetActive(true);
		beginTime.text = "3";
		yield return new WaitForSeconds(1);
		// The leading slash makes Find match AllCar only as a root object; each check skips a car
		// absent from the scene, so any subset of Car0 to Car5 works.
		if (GameObject.Find("/AllCar/Car0")) {                                //开启所有车音效
			GameObject.Find("/AllCar/Car0").GetComponent<AudioSource>().enabled = true;
		}
		if (GameObject.Find("/AllCar/Car1")) {
			GameObject.Find("/AllCar/Car1").GetComponent<AudioSource>().enabled = true;
		}
		if (GameObject.Find("/AllCar/Car2")) {
			GameObject.Find("/AllCar/Car2").GetComponent<AudioSource>().enabled = true;
		}
		if (GameObject.Find("/AllCar/Car3")) {
			GameObject.Find("/AllCar/Car3").GetComponent<AudioSource>().enabled = true;
		}
		if (GameObject.Find("/AllCar/Car4")) {
			GameObject.Find("/AllCar/Car4").GetComponent<AudioSource>().enabled = true;
		}
		if (GameObject.Find("/AllCar/Car5")) {
			GameObject.Find("/AllCar/Car5").GetComponent<AudioSource>().enabled = true;
		}
		beginTime.text = "2";
		yield return new WaitForSeconds(1);
		beginTime.text = "1";
		yield return new WaitForSeconds(1);
		beginTime.text = "GO";
		yield return new WaitForSeconds(1);
		// Both countdown labels are destroyed, so beginTime cannot be reused after this point.
		Destroy(beginTime.gameObject);
		Destroy(_beginTime.gameObject);
		Time.timeScale = 1.0f;
		ifRace = true;
		// Cars have no agent movement until here; enabling their NavMeshAgents after ifRace is set
		// is what releases them.
		if (GameObject.Find("/AllCar/Car0")) {                                            //恢复所有车的速度
			GameObject.Find("/AllCar/Car0").GetComponent<NavMeshAgent>().enabled = true;
		}
		if (GameObject.Find("/AllCar/Car1")) {
			GameObject.Find("/AllCar/Car1").GetComponent<NavMeshAgent>().enabled = true;
		}
		if (GameObject.Find("/AllCar/Car2")) {
			GameObject.Find("/AllCar/Car2").GetComponent<NavMeshAgent>().enabled = true;
		}
		if (GameObject.Find("/AllCar/Car3")) {
			GameObject.Find("/AllCar/Car3").GetComponent<NavMeshAgent>().enabled = true;
		}
		if (GameObject.Find("/AllCar/Car4")) {
			GameObject.Find("/AllCar/Car4").GetComponent<NavMeshAgent>().enabled = true;
		}
		if (GameObject.Find("/AllCar/Car5")) {
			GameObject.Find("/AllCar/Car5").GetComponent<NavMeshAgent>().enabled = true;
		}
	}
}
