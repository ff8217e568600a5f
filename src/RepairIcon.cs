/*
 * Keeps an animated icon hovering 15 units above repairHouse and turned to face the player's car.
 * Start finds the car under the root AllCar object by Global.TAG. If no tag matches, car keeps its
 * Inspector value.
 */
using UnityEngine;

public class RepairIcon : MonoBehaviour {
	public Transform car;
	public Transform car0;
	public Transform car1;
	public Transform car2;
	public Transform car3;
	public Transform car4;
	public Transform car5;
	public Transform repairHouse;
	public Animation ani;
	public GameObject icon;
	// Use this for initialization
	void Start () {
		switch (Global.TAG) {
		case "Car0":	car = GameObject.Find("/AllCar/Car0").gameObject.transform;	break;
		case "Car1":	car = GameObject.Find("/AllCar/Car1").gameObject.transform;	break;
		case "Car2":	car = GameObject.Find("/AllCar/Car2").gameObject.transform;	break;
		case "Car3":	car = GameObject.Find("/AllCar/Car3").gameObject.transform;	break;
		case "Car4":	car = GameObject.Find("/AllCar/Car4").gameObject.transform;	break;
		case "Car5":	car = GameObject.Find("/AllCar/Car5").gameObject.transform;	break;
		default:	break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = new Vector3 (repairHouse.transform.position.x, repairHouse.transform.position.y + 15, repairHouse.transform.position.z);
		transform.eulerAngles = new Vector3 (0, repairHouse.transform.eulerAngles.y, repairHouse.transform.eulerAngles.z);
		// LookAt sets the final rotation, so the icon always points at the car.
		transform.LookAt (car);
		// CrossFade restarts "Loop2" whenever it stops, so the clip repeats even if it is not set
		// to loop.
		if (!ani.isPlaying) {
			ani.CrossFade("Loop2");
		}
	}
}
