/*
 * Picks the player's car by the global tag, then toggles three scene objects so each is active
 * only while that car is within its own distance of it. The checks start after three seconds and
 * repeat every two, each one measuring at end of frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BeSeenOrNot : MonoBehaviour {
	public Transform car0;
	public Transform car1;
	public Transform car2;
	public Transform car3;
	public Transform car4;
	public Transform car5;
	public Transform targetCar;

	public GameObject emptyForPoor;
	public GameObject corner1;
	public GameObject emptyLeft;
	void Start () {
		switch (Global.TAG){
		case "Car0":
			targetCar = car0;
			break;
		case "Car1":
			targetCar = car1;
			break;	
		case "Car2":
			targetCar = car2;
			break;	
		case "Car3":
			targetCar = car3;
			break;
		case "Car4":
			targetCar = car4;
			break;	
		case "Car5":
			targetCar = car5;
			break;	
		}
		// GetDistance is invoked by name, so renaming it silently stops the checks.
		InvokeRepeating ("GetDistance", 3, 2);
	}
	
	void Update () {
	}
	private void GetDistance(){
		StartCoroutine(getDistance(emptyForPoor,600));
		StartCoroutine(getDistance(corner1,400));
		StartCoroutine(getDistance(emptyLeft,500));
	}
	IEnumerator getDistance(GameObject g,float dis){
		yield return new WaitForEndOfFrame();
		// Example: a car 450 units away hides corner1 (limit 400) but would keep emptyLeft shown
		// (limit 500).
		if (Vector3.Distance (targetCar.position, g.transform.position) < dis) {
			g.SetActive(true);
		} else {
			g.SetActive(false);
		}
	}
}
