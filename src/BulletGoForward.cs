/*
 * Moves a bullet forward each frame at a speed chosen by its tag and deactivates it two seconds
 * after Start. On trigger contact it lowers shared static health counters on cars and walls. A hit
 * on a car the bullet does not belong to can award score and gold, retags a dead car "NULL", plays
 * a random impact sound and stops the bullet. Some tags let the bullet pass through; any unlisted
 * tag stops it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BulletGoForward : MonoBehaviour {
	private int indexAudio;
	public GameObject par_sand;
	public AudioSource[] audioSource=new AudioSource[6];
	public UILabel isFinished;
	// Use this for initialization
	void Start () {
		// Limits the bullet's lifetime, so a bullet that hits nothing still disappears after two
		// seconds.
		StartCoroutine (SetActiveFalse());
		// The collider is added at runtime and made a trigger, so hits arrive through
		// OnTriggerEnter and do not push objects physically.
		gameObject.AddComponent<BoxCollider> ();
		gameObject.GetComponent<BoxCollider> ().isTrigger = true;
	
	}
	// Update is called once per frame
	void Update () {
		// The speeds are units per second: 800 for UH34Bullet, 500 for BulletJuJi and 200
		// otherwise. Translate works in local space, so the bullet travels along its own facing.
		if (gameObject.tag == "UH34Bullet") {
			transform.Translate (Vector3.forward * Time.deltaTime*800);
		} else if (gameObject.tag == "BulletJuJi") {
			transform.Translate (Vector3.forward * Time.deltaTime*500);      
		} else {
			transform.Translate (Vector3.forward * Time.deltaTime*200);
		}
	
	}
	void OnTriggerEnter(Collider collider){
		// A collider with the same tag as the bullet is ignored.
		if (collider.tag != gameObject.tag) {
			switch (collider.tag) {
			case "Car0": 
			{
				// A bullet tagged Car0Bullet passes through Car0 without doing damage.
				if (gameObject.tag != "Car0Bullet") {
						Car0.blood -= 2;
					// The reward runs only once health is below zero and the bullet's tag is
					// Global.TAG plus "Bullet". For example, health 1 becomes -1 and the reward is
					// paid. Retagging the car "NULL" means later hits fall to the default case, so
					// the reward is not paid twice.
					if (Car0.blood < 0 & collider.tag != Global.TAG & gameObject.tag == Global.TAG + "Bullet") {
						EndLine.enemyKilledNum++;
						collider.tag = "NULL";
						Global.MARK += 20;
						AndroidPlayer.goldGet += 20;
					}
					if(gameObject.tag=="BulletJuJi"){
						// Together with the 2 subtracted above, a BulletJuJi hit removes 300
						// health.
						Car0.blood -= 298;
					}
					parAndAudio();
					gameObject.SetActive (false);
				}
			}
				break;
			case "Car1": 
			{	
					if (gameObject.tag != "Car1Bullet") {
					Car1.blood -= 2;
					if (Car1.blood < 0 & collider.tag != Global.TAG & gameObject.tag == Global.TAG + "Bullet") {
						EndLine.enemyKilledNum++;
						collider.tag = "NULL";
						Global.MARK += 20;
						AndroidPlayer.goldGet += 20;
					}
					if (gameObject.tag == "BulletJuJi") {
							Car1.blood -= 298;
						}
						parAndAudio();
					gameObject.SetActive (false);
				}
			}
				break;
			case "Car2": 
			{
					if (gameObject.tag != "Car2Bullet") {
					Car2.blood -= 2;
					if (Car2.blood < 0 & collider.tag != Global.TAG & gameObject.tag == Global.TAG + "Bullet") {
						EndLine.enemyKilledNum++;
						collider.tag = "NULL";
						Global.MARK += 20;
						AndroidPlayer.goldGet += 20;
					}
						if(gameObject.tag=="BulletJuJi"){
							Car2.blood -= 298;
						}
						parAndAudio();
						gameObject.SetActive (false);
					
				}
			}
				break;
			case "Car3": 
			{
					if (gameObject.tag != "Car3Bullet") {
					Car3.blood -= 2;
					if (Car3.blood < 0 & collider.tag != Global.TAG & gameObject.tag == Global.TAG + "Bullet") {
							EndLine.enemyKilledNum++;
						collider.tag = "NULL";
						Global.MARK += 20;
						AndroidPlayer.goldGet += 20;
					}
						if(gameObject.tag=="BulletJuJi"){
							Car3.blood -= 298;
						}
						parAndAudio();
					gameObject.SetActive (false);		
				}
			}
				break;
			case "Car4": 
			{
					if (gameObject.tag != "Car4Bullet") {
					Car4.blood -= 2;
					if (Car4.blood < 0 & collider.tag != Global.TAG & gameObject.tag == Global.TAG + "Bullet") {
						EndLine.enemyKilledNum++;
						collider.tag = "NULL";
						Global.MARK += 20;
						AndroidPlayer.goldGet += 20;
					}
						if(gameObject.tag=="BulletJuJi"){
							Car4.blood -= 298;
						}
						parAndAudio();
					gameObject.SetActive (false);
					
				}
			}
				break;
			case "Car5": 
			{
					if (gameObject.tag != "Car5Bullet") {
					Car5.blood -= 2;
					if (Car5.blood < 0 & collider.tag != Global.TAG & gameObject.tag == Global.TAG + "Bullet") {
						EndLine.enemyKilledNum++;
						collider.tag = "NULL";
						Global.MARK += 20;
						AndroidPlayer.goldGet += 20;
					}
						if(gameObject.tag=="BulletJuJi"){
							Car5.blood -= 298;
						}
						parAndAudio();
					gameObject.SetActive (false);
					
				}
			}
				break;

			case "Wall0": 
			{ 
					// Walls lose 2 health per hit, play no sound and give no reward.
					BreakWall.blood0 -= 2;
				gameObject.SetActive (false);
			}
				break;
			case "Wall1": 
			{ 
					BreakWall.blood1 -= 2;
				gameObject.SetActive (false);
			}
				break;
			case "Wall2": 
			{ 
					BreakWall.blood2 -= 2;
				gameObject.SetActive (false);
			}
				break;
			case "Wall3": 
			{ 
					BreakWall.blood3 -= 2;
				gameObject.SetActive (false);
			}
				break;

			// For these tags the bullet stays active and keeps flying through.
			case "ToBreakWall":
				
				break;
			case "SOSO":
				
				break;
			case "Floor":
				
				break;
			case "ENDLINE": 
			{
				
			}
				break;
			case "FINISHLINE": 
			{
				
			}
				break;
			case "Gas":
				break;
			case "Repair1":
				break;
			case "Repair2":
				break;
			// Any tag not listed above, including "NULL", stops the bullet with no damage.
			default:
				gameObject.SetActive(false);
				break;
			}
		}
	}
	IEnumerator SetActiveFalse(){
		yield return new WaitForSeconds (2);
		gameObject.SetActive (false);

	}
	/// <summary>
	/// Random.Range with int bounds excludes the upper bound, so the index is 0 to 5. All six array
	/// slots must therefore be filled. Turning the object off and then on re-enables it at the hit
	/// position, and Play is skipped if that source is already playing.
	/// </summary>
	void parAndAudio(){
		indexAudio = Random.Range (0, 6);
		audioSource [indexAudio].transform.position = gameObject.transform.position;
		audioSource [indexAudio].gameObject.SetActive (false);
		audioSource [indexAudio].gameObject.SetActive (true);
		if (!audioSource [indexAudio].isPlaying) {
			audioSource [indexAudio].Play ();
		}

	}
}
