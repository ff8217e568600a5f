/*
 * Drives a timed explosive: three seconds after it starts, it spawns the explosion effect and
 * destroys itself, or sooner on contact with a car whose tag does not prefix its own. A billboard
 * plane one unit above it turns to face the player's car, found by the global tag. On contact it
 * takes 200 from that car's static blood. If the value falls below zero, the hit car is not the
 * player's, and this object's tag is the player's tag plus Boom, then the kill counter, score and
 * gold rise. That car's tag is then set to NULL so later hits skip it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class YouTong4 : MonoBehaviour {
	public Transform partical;
	public GameObject doublePlane;
	public Transform car;
	public Transform car0;
	public Transform car1;
	public Transform car2;
	public Transform car3;
	public Transform car4;
	public Transform car5;

	void Start () {
		StartCoroutine (youtong4boom());
		StartCoroutine(SetPlaneTrue());
		// If Global.TAG matches no case, car keeps its inspector value, which Update's LookAt
		// relies on.
		switch (Global.TAG){
		case "Car0":
			car = GameObject.Find("/AllCar/Car0").gameObject.transform;
			break;
		case "Car1":
			car = GameObject.Find("/AllCar/Car1").gameObject.transform;
			break;	
		case "Car2":
			car = GameObject.Find("/AllCar/Car2").gameObject.transform;
			break;	
		case "Car3":
			car = GameObject.Find("/AllCar/Car3").gameObject.transform;
			break;	
		case "Car4":
			car = GameObject.Find("/AllCar/Car4").gameObject.transform;
			break;	
		case "Car5":
			car = GameObject.Find("/AllCar/Car5").gameObject.transform;
			break;	
		}
	}
	
	void Update () {
		doublePlane.transform.position = new Vector3 (transform.position.x,transform.position.y+1.0f,transform.position.z);
		doublePlane.transform.LookAt (car.transform);
		// Zeroing the x rotation keeps the plane upright, turning it only around y toward the car.
		doublePlane.transform.eulerAngles = new Vector3 (0, doublePlane.transform.eulerAngles.y, doublePlane.transform.eulerAngles.z);
	}
	private void OnTriggerEnter(Collider collision)
	{
		// Example: an object tagged Car3Boom ignores Car3 but reacts to Car1.
		if(collision.gameObject.tag == "Car1" && collision.gameObject.tag + "Boom" != tag){
			Instantiate(partical, transform.position, transform.rotation);
			// Destroy takes effect at the end of the frame, so the damage and reward lines below
			// still run.
			Destroy(gameObject);
			Car1.blood -= 200;
			// Uses less than zero, so a car left at exactly 0, e.g. 200 minus 200, gives no reward
			// yet.
			if(Car1.blood < 0 && Global.TAG != "Car1" && gameObject.tag == Global.TAG + "Boom"){
				EndLine.enemyKilledNum ++;
				// With the tag set to NULL, no branch here matches that car again, so it is
				// neither damaged nor counted twice.
				collision.gameObject.tag = "NULL";
				Global.MARK += 20;
				// Score and gold rise by the same 20 for each counted kill.
				AndroidPlayer.goldGet += 20;
			}
		}			
		else if(collision.gameObject.tag == "Car2" && collision.gameObject.tag + "Boom" != tag){
			Instantiate(partical, transform.position, transform.rotation);
			Destroy(gameObject);
			Car2.blood -= 200;
			if(Car2.blood < 0 && Global.TAG != "Car2" && gameObject.tag == Global.TAG + "Boom"){
				EndLine.enemyKilledNum ++;
				collision.gameObject.tag = "NULL";
				Global.MARK += 20;
				AndroidPlayer.goldGet += 20;
			}
		}			
		else if(collision.gameObject.tag == "Car3" && collision.gameObject.tag + "Boom" != tag){
			Instantiate(partical, transform.position, transform.rotation);
			Destroy(gameObject);
			Car3.blood -= 200;
			if(Car3.blood < 0 && Global.TAG != "Car3" && gameObject.tag == Global.TAG + "Boom"){
				EndLine.enemyKilledNum ++;
				collision.gameObject.tag = "NULL";
				Global.MARK += 20;
				AndroidPlayer.goldGet += 20;
			}
		}			
		else if(collision.gameObject.tag == "Car4" && collision.gameObject.tag + "Boom" != tag){
			Instantiate(partical, transform.position, transform.rotation);
			Destroy(gameObject);
			Car4.blood -= 200;
			if(Car4.blood < 0 && Global.TAG != "Car4" && gameObject.tag == Global.TAG + "Boom"){
				EndLine.enemyKilledNum ++;
				collision.gameObject.tag = "NULL";
				Global.MARK += 20;
				AndroidPlayer.goldGet += 20;
			}
		}			
		else if(collision.gameObject.tag == "Car5" && collision.gameObject.tag + "Boom" != tag){
			Instantiate(partical, transform.position, transform.rotation);
			Destroy(gameObject);
			Car5.blood -= 200;
			if(Car5.blood < 0 && Global.TAG != "Car5" && gameObject.tag == Global.TAG + "Boom"){
				EndLine.enemyKilledNum ++;
				collision.gameObject.tag = "NULL";
				Global.MARK += 20;
				AndroidPlayer.goldGet += 20;
			}
		}			
		else if(collision.gameObject.tag == "Car0" && collision.gameObject.tag + "Boom" != tag){
			Instantiate(partical, transform.position, transform.rotation);
			Destroy(gameObject);
			Car0.blood -= 200;
			if(Car0.blood < 0 && Global.TAG != "Car0" && gameObject.tag == Global.TAG + "Boom"){
				EndLine.enemyKilledNum ++;
				collision.gameObject.tag = "NULL";
				Global.MARK += 20;
				AndroidPlayer.goldGet += 20;
			}
		}		
	}
	IEnumerator youtong4boom()
	{
		// Fixed three-second fuse counted from Start, whether or not anything was hit.
		yield return new WaitForSeconds(3);
		// Unity's bool conversion is false for a destroyed object, so this is skipped for a
		// destroyed object.
		if(gameObject){
			Instantiate(partical, transform.position, transform.rotation);
			Destroy(gameObject);
		}
	}
	IEnumerator SetPlaneTrue(){
		// Keeps the plane hidden for its first 0.2 seconds.
		yield return new WaitForSeconds(0.2f);
		doublePlane.SetActive (true);
	}
}
