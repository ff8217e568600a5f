/*
 * Drives a spike dropped on the road: it jitters its position, removes itself after ten seconds,
 * and keeps a billboard plane above it facing the player's car, found by the global tag. When a
 * car whose tag does not prefix the nail's own tag enters its trigger, it plays the hit sound
 * detached from the nail, adds slow-down time to that car and destroys itself. The player's car
 * also gets the ouch sound and a tapering slow-down amount; other cars get a flat five seconds on
 * their own static timer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Nail : MonoBehaviour {
	
	public GameObject doublePlane;
	public Transform car;
	public Transform car0;
	public Transform car1;
	public Transform car2;
	public Transform car3;
	public Transform car4;
	public Transform car5;
	public AudioSource nailAudio;
	public GameObject ouch;
	void Start () {
		StartCoroutine(SetPlaneTrue());
		Destroy (gameObject, 10);
		switch (Global.TAG){
		case "Car0":
			// If Global.TAG matches no case, car keeps its inspector value, which Update's LookAt
			// relies on.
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
		// Float Random.Range includes both ends, so x and z each shift by -2 to 2 units; y is
		// unchanged.
		transform.position = new Vector3 (transform.position.x + Random.Range(-2.0f,2.0f), transform.position.y, transform.position.z + Random.Range(-2.0f,2.0f));
	}

	void Update () {
		// Runs every frame, so the plane follows the nail one unit above it.
		doublePlane.transform.position = new Vector3 (transform.position.x,transform.position.y+1.0f,transform.position.z);
		doublePlane.transform.LookAt (car.transform);
		// Zeroing the x rotation keeps the plane upright, turning only around y toward the car.
		doublePlane.transform.eulerAngles = new Vector3 (0, doublePlane.transform.eulerAngles.y, doublePlane.transform.eulerAngles.z);
	}
	private void OnTriggerEnter(Collider collider)
	{
		// Checked first, so the player's car takes this branch even though its tag is also one of
		// Car0 to Car5. The tag test skips the car that owns the nail, e.g. a nail tagged Car2Nail
		// ignores Car2.
		if(collider.tag == Global.TAG && collider.tag + "Nail" != tag){
			if(!nailAudio.isPlaying)
			{
				nailAudio.Play();
				// Unparenting lets the sound keep playing after the nail is destroyed below; the
				// sound object itself is removed five seconds later.
				nailAudio.transform.parent = null;
				Destroy(nailAudio.gameObject,5.0f);
			}
			MyOuch();
			PlayerSpeedDownTimeAdd ();
			Destroy(gameObject);
		}
		else if(collider.tag == "Car1" && collider.tag + "Nail" != tag){
			if(!nailAudio.isPlaying)
			{
				nailAudio.Play();
				nailAudio.transform.parent = null;
				Destroy(nailAudio.gameObject,5.0f);
			}

			// A flat five seconds per hit, unlike the player's tapering amount.
			Car1.timSpeedDown += 5;
			Destroy(gameObject);
		}
		else if(collider.tag == "Car2" && collider.tag + "Nail" != tag){
			if(!nailAudio.isPlaying)
			{
				nailAudio.Play();
				nailAudio.transform.parent = null;
				Destroy(nailAudio.gameObject,5.0f);
			}
			Car2.timSpeedDown += 5;
			Destroy(gameObject);
		}
		else if(collider.tag == "Car3" && collider.tag + "Nail" != tag){
			if(!nailAudio.isPlaying)
			{
				nailAudio.Play();
				nailAudio.transform.parent = null;
				Destroy(nailAudio.gameObject,5.0f);
			}
			Car3.timSpeedDown += 5;
			Destroy(gameObject);
		}
		else if(collider.tag == "Car4" && collider.tag + "Nail" != tag){
			if(!nailAudio.isPlaying)
			{
				nailAudio.Play();
				nailAudio.transform.parent = null;
				Destroy(nailAudio.gameObject,5.0f);
			}
			Car4.timSpeedDown += 5;
			Destroy(gameObject);
		}
		else if(collider.tag == "Car5" && collider.tag + "Nail" != tag){
			if(!nailAudio.isPlaying)
			{
				nailAudio.Play();
				nailAudio.transform.parent = null;
				Destroy(nailAudio.gameObject,5.0f);
			}
			Car5.timSpeedDown += 5;
			Destroy(gameObject);
		}
		else if(collider.tag == "Car0" && collider.tag + "Nail" != tag){
			if(!nailAudio.isPlaying)
			{
				nailAudio.Play();
				nailAudio.transform.parent = null;
				Destroy(nailAudio.gameObject,5.0f);
			}
			Car0.timSpeedDown += 5;
			Destroy(gameObject);
		}
	}

	IEnumerator SetPlaneTrue(){
		// The plane stays hidden for the first 0.2 seconds.
		yield return new WaitForSeconds(0.2f);
		doublePlane.SetActive (true);
	}
	private void SetObstacle()
	{
		// Integer Random.Range excludes the maximum, so this picks 1 or 2 with even odds and
		// enables the nav obstacle half the time.
		if (Random.Range (1, 3) == 1) {
			GetComponent<NavMeshObstacle>().enabled = true;		
		}
		else{
			GetComponent<NavMeshObstacle>().enabled = false;		
		}
	}
	/// <summary>
	/// Adds less the more time is left: 0.5 becomes 5.5, 5.5 becomes 8.5, 8.5 becomes 9.5. At 11 or
	/// more nothing is added.
	/// </summary>
	private void PlayerSpeedDownTimeAdd()
	{
		if (AndroidPlayer.timNailSpeedDown < 1.0f) {
						AndroidPlayer.timNailSpeedDown += 5.0f;		
				}
		else if (AndroidPlayer.timNailSpeedDown < 6.0f) {
						AndroidPlayer.timNailSpeedDown += 3.0f;		
				} 
		else if(AndroidPlayer.timNailSpeedDown < 11.0f) {
						AndroidPlayer.timNailSpeedDown += 1.0f;		
				}
	}
	private void MyOuch(){
		// Looked up by path on each hit; the shared ouch object is moved here so the sound plays
		// at the nail.
		ouch = GameObject.Find ("SpecialAudio/Ouch");
		ouch.transform.position = transform.position;
		// An ouch that is already playing is not restarted.
		if (!ouch.audio.isPlaying) {
			ouch.audio.Play();		
		}


	}
}
