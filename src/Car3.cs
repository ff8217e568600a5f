/*
 * Drives one race car, either the local player's car (its tag equals Global.TAG) or an AI opponent
 * steered by a NavMeshAgent along the road waypoints. Start picks the chased car from
 * Global.CARNUMBER and starts repeating invokes every 0.5 s: one per level advances the waypoint
 * index, and two others refresh the distance and direction to that car. Update uses those cached
 * values each frame to aim the two turrets, fire, drop bombs or nails, run the thunder attack and
 * cut speed when health is below zero. Health, the shot target, the thunder link and the
 * speed-down timer are static, so they are shared with other scripts and instances.
 */
using UnityEngine;
using System.Collections;

public class Car3 : MonoBehaviour {
		public GameObject car0;
		public GameObject car1;
		public GameObject car2;
		public GameObject car3;
		public GameObject car4;
		public GameObject car5;
		NavMeshAgent nma;
		public Transform[] road;
		int i;
		Vector3 curPosition;
		int index_srand;
		int index_match;
		public Transform particle_boom;
		public int index_boom;
		public Transform boomPoint;
		/// <summary>
		/// Static health read and changed by other cars' scripts; RoadBoom, ThunderAttack and
		/// Update all act on it.
		/// </summary>
		public static int blood = 1500;
		public static int Blood = 1500;
		/// <summary>
		/// Last health value seen by the player branch of Update; a drop below it starts the
		/// one-second hit flag in BeShot.
		/// </summary>
		int bloodBeShotted = 1500;
	float tim = 2f;
		public GameObject player;
		Vector3 vec;
		float ans_forward;
		float ans_right;
		bool ifMoveLeft;
		bool ifMoveRight;
		float distance;
		public GameObject underJQ;
		public GameObject underZL;
		public GameObject underR;
		public GameObject highModel;
		public GameObject lowModel;
		public Transform JQRotation;
		public Transform ZLRotation;
		public Transform _JQRotation;
		public Transform _ZLRotation;
		public float angle;
		public int bulletParticleIndex;
		/// <summary>
		/// Pool of five hit effects reused in turn by RayForParticle.
		/// </summary>
		public Transform[] particle_bullet = new Transform[5];
		public GameObject gunFireJQ;
		public GameObject gunFireZL;
		bool ifShot;
		public Transform[] rocket = new Transform[4];
		int indexRocket;
		public static bool ifConn;
		public GameObject myThunder;
		public Transform thunderForward;
		public Transform thunderBack;
		public Transform thunderBackPoint;
		public Transform targetThunderForwardPoint;
		public Transform[] thunderForwardPoint = new Transform[6];
		public GameObject[] thunder = new GameObject[6];
		public GameObject thunderWeapon;
		public Transform backDoor;
		bool ifBackOpen;
		public Transform backBoom;
		public Transform backNail;
		/// <summary>
		/// Pool of five bullet objects shared by JQShot and ZLShot, reused in a ring.
		/// </summary>
		public Transform[] bullet = new Transform[5];
		int indexBullet;
		int indexWeapon;
		public Transform shotPointJQ;
		public Transform shotPointZL;
		public Transform shotPointR;
		public Transform shotPointYT;
		public static GameObject ShotTarget;
		public int shotState;
		int throwBoomsState;
		int throwNailState;
		/// <summary>
		/// Seconds left before ShotState picks a new target; it restarts at 4 after each pick.
		/// </summary>
		float shotStateInterval = 4;
		float throwBoomsInterval = 4;
		float throwNailInterval = 4;
		public static float timSpeedDown;
		public static int curBallNum;
		public Animation cameraShake;
		public GameObject wheelBack;
		public GameObject wheelFrontRight;
		public GameObject wheelFrontLeft;
		public GameObject emptyFrontRight;
		public GameObject emptyFrontLeft;
		float angleForWheel;
		public static bool ifBehind;
		/// <summary>
		/// The test flag lowers starting health to 1000; otherwise it is 1500.
		/// </summary>
		void Start () {
				curBallNum = 0;
				if (Global.IFTEST) {
						blood = 1000;
						Blood = 1000;
						bloodBeShotted = 1000;
				} else {
						blood = 1500;
						Blood = 1500;
				}
				// Only AI cars set up navigation and the repeating invokes, so nma stays unset on
				// the player's car.
				if (tag != Global.TAG) {
						index_match = 0;
						nma = this.GetComponent<NavMeshAgent> ();
						// Acceleration starts low; new_code raises it toward 35 during the race.
						nma.acceleration = 5;
						// The chased car, its thunder effect and its thunder end point are all
						// chosen by the same index, so these arrays must line up with car0..car5.
						switch (Global.CARNUMBER) {
						case 0:
								player = car0;
								myThunder = thunder [0];
								targetThunderForwardPoint = thunderForwardPoint [0];
								break;
						case 1:
								player = car1;
								myThunder = thunder [1];
								targetThunderForwardPoint = thunderForwardPoint [1];
								break;
						case 2:
								player = car2;
								myThunder = thunder [2];
								targetThunderForwardPoint = thunderForwardPoint [2];
								break;
						case 3:
								player = car3;
								myThunder = thunder [3];
								targetThunderForwardPoint = thunderForwardPoint [3];
								break;
						case 4:
								player = car4;
								myThunder = thunder [4];
								targetThunderForwardPoint = thunderForwardPoint [4];
								break;
						case 5:
								player = car5;
								myThunder = thunder [5];
								targetThunderForwardPoint = thunderForwardPoint [5];
								break;
						}
						if (Application.loadedLevelName == "4_dead race scene") {
								InvokeRepeating ("Ichange", 1, 0.5f);
						} else if (Application.loadedLevelName == "5_SnowMountain") {
								// The snow route starts near the end of its loop, so the next
								// waypoint step wraps it to 0.
								i = 39;
								InvokeRepeating ("IchangeSnow", 1, 0.5f);
						} else if (Application.loadedLevelName == "6_City") {
								InvokeRepeating ("IchangeCity", 1, 0.5f);
						} else if (Application.loadedLevelName == "0_Teach") {
							i = 5;
							InvokeRepeating ("IchangeCity", 1, 0.5f);
						} 
						InvokeRepeating ("PlayerDistance", 1, 0.5f);
						InvokeRepeating ("PlayerPosition", 1, 0.5f);
				}
		}
	
		void Update () {
				
				// Player branch: road hazards come from AndroidPlayer flags, and a drop in health
				// raises the hit flag.
				if (tag == Global.TAG) {
						if (AndroidPlayer.ifDeathArea) {
								if (!IsInvoking ("RoadBoom")) {
										Invoke ("RoadBoom", 0.01f);
								}
						}
						if (bloodBeShotted > blood) {
								StartCoroutine (BeShot ());
								bloodBeShotted = blood;
						}



				} 
		
		
				// Once health is below zero, speed drops by one per frame until it reaches zero.
				if (blood < 0) {
						if (tag != null && tag == Global.TAG) {
								if (AndroidPlayer.carSpeed > 0) {
										AndroidPlayer.carSpeed--;
								}
						} else {
								if (nma.speed > 0)
										nma.speed--;
						}
				}



				// The player's missile target from AndroidPlayer overrides the static ShotTarget.
				if (Global.TAG == tag) {
						if (AndroidPlayer.daodanTarget) {
								ShotTarget = AndroidPlayer.daodanTarget;
						}
				}
		
				if (ShotTarget) {
						// The helper pivot _JQRotation points at the target, so this is how far
						// the target lies from the car's heading. At 45 degrees or more the target
						// is dropped and firing stops.
						angle = Quaternion.Angle (_JQRotation.transform.rotation, transform.rotation);
							if (angle < 45) {
							ifShot = true;
							_JQRotation.transform.LookAt (ShotTarget.transform);
							_ZLRotation.transform.LookAt (ShotTarget.transform);
							// Lerp with deltaTime*10 turns the visible turret part of the way
							// toward the helper each frame, which smooths the aim.
							JQRotation.rotation = Quaternion.Lerp (JQRotation.rotation, _JQRotation.rotation, Time.deltaTime * 10);
							ZLRotation.rotation = Quaternion.Lerp (ZLRotation.rotation, _ZLRotation.rotation, Time.deltaTime * 10);
						} else {
							ifShot = false;
							ShotTarget = null;
							if (tag == Global.TAG) {
									AndroidPlayer.daodanTarget = null;
							}
						}
				} else {
						ifShot = false;
						// With no target, the helpers are reset to the car's heading so the
						// turrets ease back to face forward.
						_JQRotation.transform.rotation = transform.rotation;
						_ZLRotation.transform.rotation = transform.rotation;
						JQRotation.rotation = Quaternion.Lerp (JQRotation.rotation, _JQRotation.rotation, Time.deltaTime * 10);
						ZLRotation.rotation = Quaternion.Lerp (ZLRotation.rotation, _ZLRotation.rotation, Time.deltaTime * 10);
				}

				// The road trap hurts this car only while its health is not negative; the
				// IsInvoking check stops a second pending RoadBoom from being queued.
				if (AndroidPlayer.roadTrigger) {
						if (AndroidPlayer.roadCar3) {
								if (blood >= 0) {
										if (!IsInvoking ("RoadBoom")) {
												Invoke ("RoadBoom", 2f);
										}
								}
					  }
		
				}
				if (Global.TAG != tag) {
					if(S4BG.ifRace){
			if (distance < 100) {
							// Targets are picked only while the chased car is within 100 units.
							ShotState ();
						if(ShotTarget!=null){
							// Random.Range with ints excludes the top value, so this gives -10..9:
							// 16 of 20 rolls pick the JQ gun, 3 pick the ZL gun (6..8), and 9
							// fires nothing.
							indexWeapon = Random.Range(-10,10);
							if(indexWeapon<6 && !IsInvoking("JQShot") && ifShot){
								Invoke("JQShot",0.2f);
							}else if(indexWeapon<9 && !IsInvoking("ZLShot") && ifShot){
								Invoke("ZLShot",0.1f);
							}
						}
				// Sidestep set by PlayerPosition when the chased car is within 5 units; it stops
				// once the gap is over 8.
				if (ifMoveLeft) {
					transform.Translate (Vector3.left * Time.deltaTime * 3);
					if (Vector3.Distance (player.transform.position, transform.position) > 8) {
						ifMoveLeft = false;
					}
				}
				
				if (ifMoveRight) {
					transform.Translate (Vector3.right * Time.deltaTime * 3);
					if (Vector3.Distance (player.transform.position, transform.position) > 8) {
						ifMoveRight = false;
					}
				}
				
				// The chased car is behind (negative forward dot) and close, so bombs or thunder
				// may be used. In every other case the static thunder link is cleared.
				if (ans_forward < 0 && distance < 30) {
					if (!IsInvoking ("ThrowBooms")) {				
						Invoke ("ThrowBooms", 0.0f);						
					} 
				} else {
					ifConn = false;
				}
				
				
				if (ans_forward < 0 && distance > 10 && distance < 100) {
					if (!IsInvoking ("ThrowNail")) {								
						Invoke ("ThrowNail", 0.0f);		
					}	
				}
				// While the shared timSpeedDown counter is positive, speed is zeroed; each
				// SpeedDownTim call lowers the counter by one after a second.
				if (timSpeedDown > 0 && nma.speed > 0) {
					if (!IsInvoking ("SpeedDownTim")) {
						Invoke ("SpeedDownTim", 0);				
					}
					nma.speed = 0;			
				}
				// While linked, the thunder ends are placed between this car's back point and the
				// chased car's forward point.
				if (ifConn) {
					SetFalseThunder ();
					thunderWeapon.SetActive (true);
					thunderForward.position = thunderBackPoint.position;
					// Lerp with t = 1 returns the target position exactly, so thunderBack snaps to
					// the end point.
					thunderBack.position = Vector3.Lerp (thunderBack.position, targetThunderForwardPoint.position, 1);
					
				} else {
					thunderWeapon.SetActive (false);
					thunderBack.position = thunderForward.position;
				}
			}
			}
			}
		
				
			new_code();
			
			
		}
		
	void new_code(){
		
		// Reads road[i] every frame, so i must stay inside the road array for each level's route.
		curPosition = road [i].position;			
				if (S4BG.ifRace) {
			if (Global.TAG != tag) {
				// Adds 10 per second starting from Start's 5, so the agent reaches 35 after about
				// three seconds.
				if (nma.acceleration < 35) {
					nma.acceleration += Time.deltaTime * 10;
				}
				nma.SetDestination (curPosition);					
				// The wheels spin in proportion to the agent's current speed.
				wheelBack.transform.Rotate (Vector3.up * nma.speed * 2);					
				wheelFrontLeft.transform.Rotate (Vector3.up * nma.speed * 2);				
				wheelFrontRight.transform.Rotate (Vector3.up * nma.speed * 2);
				// The dot product of the direction to the waypoint with the car's right axis lies
				// in -1..1. Times 35 it gives the front wheel steer angle, for example 35 degrees
				// when the waypoint is straight to the right.
				angleForWheel = Vector3.Dot ((curPosition - transform.position).normalized, transform.right);
				emptyFrontLeft.transform.localEulerAngles = new Vector3 (emptyFrontLeft.transform.localEulerAngles.x, Mathf.LerpAngle (emptyFrontLeft.transform.localEulerAngles.y, angleForWheel * 35, Time.deltaTime * 5), emptyFrontLeft.transform.localEulerAngles.z);
				emptyFrontRight.transform.localEulerAngles = new Vector3 (emptyFrontRight.transform.localEulerAngles.x, Mathf.LerpAngle (emptyFrontRight.transform.localEulerAngles.y, angleForWheel * 35, Time.deltaTime * 5), emptyFrontRight.transform.localEulerAngles.z);						
			}
			}
	}
		/// <summary>
		/// Advances the waypoint once the car is within 20 units. Indices 0..40 form the main loop;
		/// at 0, 8 and 11 a roll of Random.Range(-2,2) (values -2..1) that matches 0 (1 chance in
		/// 4) jumps to branches at 51, 61 or 71.
		/// </summary>
		void Ichange ()
		{
				if (Global.TAG != tag) {			
						
						if (Vector3.Distance (transform.position, road [i].position) < 20) {
								// i is 39 or less here; a branch jump sets 50, 60 or 70, and the
								// i++ below makes it 51, 61 or 71.
								if (i + 1 < 41) {
									
										curBallNum++;
										if (i == 0) {
												index_srand = Random.Range (-2, 2);
												if (index_srand == index_match) {
														i = 50;
												}										
										} else if (i == 8) {
												index_srand = Random.Range (-2, 2);
												if (index_srand == index_match) {
														i = 60;
												}
										} else if (i == 11) {
											
												index_srand = Random.Range (-2, 2);
												if (index_srand == index_match) {
														i = 70;
												}
										}
										i++;		
								} else if (i + 1 == 41) {
										curBallNum++;
										i = 0;
								} else {
										curBallNum++;
										i++;
								
										// Branch indices run until their end value and then rejoin
										// the main loop. For example, 61 counts up to 66, the next
										// step gives 67, and it becomes 27.
										if (i == 56) {
												i = 6;
										} else if (i == 67) {
												i = 27;
										} else if (i == 73) {
												i = 21;
										}
								}
						}
				}
		}
    void IchangeSnow() {
        if (Global.TAG != tag) {
            if (Vector3.Distance(transform.position, road[i].position) < 20) {
                // The snow route is a loop of indices 0..40 with a 20-unit reach radius.
                if (i < 40) {
                    i++;
                    curBallNum++;
                } else {
                    curBallNum++;
					i = 0;
				}
			}
		}
	}
	void IchangeCity(){
		if(Global.TAG != tag){
			// City and tutorial routes use indices 0..20 and a wider 30-unit radius.
			if(Vector3.Distance(transform.position,road[i].position)<30){
				if(i<20){
					i++;
					curBallNum++;
				} else {
					curBallNum++;
					i=0;
				}
			}
		}
	}
	
	void RoadBoom ()
		{
				// Random.Range(1,6) gives 1..5, so only one call in five explodes. When CARNUMBER
				// is 3, the blast is also skipped while AndroidPlayer.carSpeed is below 2.
				index_boom = Random.Range (1, 6);
				if (index_boom == 5) {
						if (Global.CARNUMBER == 3) {
								if (AndroidPlayer.carSpeed < 2) {
										return;
								}
						}
						cameraShake.CrossFade ("Shake1");
						blood -= 200;
						// The explosion is placed at random within 3 units of boomPoint on x and
						// z.
						Instantiate (particle_boom, new Vector3 (boomPoint.transform.position.x + Random.Range (-3f, 3f), 
	                             boomPoint.transform.position.y, 
	                             boomPoint.transform.position.z + Random.Range (-3f, 3f)), boomPoint.transform.rotation);
				}
		}
	
		void PlayerPosition ()
		{
				vec = (player.transform.position - transform.position).normalized; 
				// A positive forward dot means the chased car is ahead of this one; a positive
				// right dot means it is on the right, which starts a sidestep to the left.
				ans_forward = Vector3.Dot (vec, transform.forward);	
				ans_right = Vector3.Dot (vec, transform.right);
				if (ans_right > 0) {
						if (Vector3.Distance (player.transform.position, transform.position) < 5) {
								ifMoveLeft = true;
						}
				}
				if (ans_right < 0) {
						if (Vector3.Distance (player.transform.position, transform.position) < 5) {
								ifMoveRight = true;
						}
				}

				// Set only when the chased car is ahead and between 30 and 150 units away; the
				// distance used is the one last stored by PlayerDistance.
				if (ans_forward > 0 && distance > 30 && distance < 150) {
						ifBehind = true;
				} else {
					ifBehind = false;
				}
		}
	
		void PlayerDistance ()
		{
				distance = Vector3.Distance (player.transform.position, transform.position); 
				// In test mode the AI goes 2 faster than the player's speed. Otherwise it uses 37
				// when the chased car is ahead and 31 when it is behind; with negative health the
				// speed is left to Update's slowdown.
				if (Global.IFTEST && blood >= 0) {
						nma.speed = AndroidPlayer.carSpeed + 2;
				} else if (blood >= 0) {
						if (ans_forward > 0) {
								nma.speed = 37;
						} else {
								nma.speed = 31;
						}
				}
				
				// Detail levels by distance: both under-car guns are shown within 30 units, the
				// high model within 50, and underR within 70.
				if (distance > 30) {
						underJQ.SetActive (false);
						underZL.SetActive (false);
				} else {
						underJQ.SetActive (true);
						underZL.SetActive (true);
				}
				if (distance > 50) {
						lowModel.SetActive (true);
						highModel.SetActive (false);
				} else {
						highModel.SetActive (true);
						lowModel.SetActive (false);
				}
				if (distance > 70) {
						underR.SetActive (false);
				} else {
						underR.SetActive (true);
				}
		}
		

		void ShotState ()
		{
				shotStateInterval -= Time.deltaTime;
				if (shotStateInterval < 0) {				
						// The lower bound comes from Global.SHOTRANGEMIN and 30 is excluded. Below
						// 20 clears the target, 20..25 pick car0..car5, and 26..29 pick the chased
						// car.
						shotState = Random.Range (Global.SHOTRANGEMIN, 30);
						if (shotState < 20) {
								ShotTarget = null;

						} else if (shotState == 20) {
								ShotTarget = car0;
						} else if (shotState == 21) {
								ShotTarget = car1;
						} else if (shotState == 22) {
								ShotTarget = car2;
						} else if (shotState == 23) {
								ShotTarget = car3;
						} else if (shotState == 24) {
								ShotTarget = car4;
						} else if (shotState == 25) {
								ShotTarget = car5;
						} else if (shotState < 30) {
								ShotTarget = player;
						}
						shotStateInterval = 4;
				}
		}
		
		void JQShot ()
		{
				gunFireJQ.SetActive (true);
				bullet [indexBullet].position = shotPointJQ.position;
				bullet [indexBullet].rotation = shotPointJQ.rotation;
				bullet [indexBullet].gameObject.SetActive (true);
				// Moves the pool index through 0..4 and wraps it, so a sixth shot reuses the first
				// bullet.
				if (indexBullet < 4) {
						indexBullet++;
				}	else {
						indexBullet = 0;
				}
				RayForParticle (shotPointJQ);
		}

		void ZLShot ()
		{
				gunFireZL.SetActive (true);
				bullet [indexBullet].position = shotPointZL.position;
				bullet [indexBullet].rotation = shotPointZL.rotation;
				bullet [indexBullet].gameObject.SetActive (true);
				if (indexBullet < 4) {
						indexBullet++;
				} else {
						indexBullet = 0;
				}
				RayForParticle (shotPointZL);
		}
		
		void RShot ()
		{
				// The index is raised before use, so the first rocket fired is rocket[1]; indices
				// run 0..3.
				if (indexRocket < 3) {
						indexRocket++;
				} else {
						indexRocket = 0;
				}
				rocket [indexRocket].position = shotPointR.position;
				rocket [indexRocket].rotation = shotPointR.rotation;
				rocket [indexRocket].gameObject.SetActive (true);
		}
		
		void ThrowBooms ()
		{	
				// Counts down by the frame time on each call; Update calls this again through
				// Invoke as long as the conditions hold, so it rolls about every four seconds.
				throwBoomsInterval -= Time.deltaTime;
				if (throwBoomsInterval < 0) {
						// Rolls above 5 drop bombs and open the back door; rolls 1..5 with
						// positive health start the thunder attack; other rolls do nothing.
						throwBoomsState = Random.Range (Global.THROWRANGEMIN, 10);
						if (throwBoomsState > 5) {
								StartCoroutine (_ThrowBooms ());
								StartCoroutine (DoorThrowBooms ());	
						}	else if (throwBoomsState > 0 && blood > 0) {
								ifConn = true;
								myThunder.SetActive (true);						
								StartCoroutine (ThunderAttack ());
						}

						throwBoomsInterval = 4;
				} 

		}
		
		IEnumerator _ThrowBooms ()
		{
				// Six bombs, 0.3 s apart, from the rear launch point.
				int index = 0;
				while (index<6) {
						Instantiate (backBoom, shotPointYT.position, shotPointYT.rotation);
						yield return new WaitForSeconds (0.3f);
						index++;
				}	
		}
		
		IEnumerator ThunderAttack ()
		{
				// Global.THUNDERNUM counts running thunder attacks across cars, so SetFalseThunder
				// hides the effect only after the last one ends.
				Global.THUNDERNUM++;
				int index = 0;
				// Up to five hits of 80, which is 400 damage, each after 0.7 s. When the link is
				// already off, a pass neither waits nor hits.
				while (index<5) {
						if (ifConn) {
								yield return new WaitForSeconds(0.7f);
								if (player.tag == "Car0") {
										Car0.blood -= 80;
								} else if (player.tag == "Car1") {
										Car1.blood -= 80;
								} else if (player.tag == "Car2") {
										Car2.blood -= 80;
								} else if (player.tag == "Car3") {
										// A chased car tagged Car3 uses this class's own static
										// health.
										blood -= 80;
								} else if (player.tag == "Car4") {
										Car4.blood -= 80;
								} else if (player.tag == "Car5") {
										Car5.blood -= 80;
								}
						}
						index++;
				}
				Global.THUNDERNUM--;
				SetFalseThunder ();
		}
		
		void SetFalseThunder ()
		{
				if (Global.THUNDERNUM == 0) {
						myThunder.SetActive (false);
						ifConn  = false;
				}
		}

		
		void ThrowNail ()
		{
				throwNailInterval -= Time.deltaTime;
				if (throwNailInterval < 0) {
						throwNailState = Random.Range (Global.THROWRANGEMIN, 10);
						// Only rolls of 8 or 9 drop nails, which is ten nails 0.2 s apart.
						if (throwNailState > 7) {
								StartCoroutine (_ThrowNail ());
								StartCoroutine (DoorThrowNail ());	
						}
						throwNailInterval = 4;
				}
				
		}
		
		IEnumerator _ThrowNail ()
		{
				int index = 0;
				while (index<10) {
						Instantiate (backNail, shotPointYT.position, shotPointYT.rotation);
						yield return new WaitForSeconds (0.2f);
						index++;
				}	
		}
		
		public void InOrderToThrowNail ()
		{
				StartCoroutine (_ThrowNail ());
		}
		
		public void InOrderToThrowBoom ()
		{
				StartCoroutine (_ThrowBooms ()); 
		}
		
		IEnumerator DoorThrowBooms ()
		{
				// Opens the back door by 90 degrees and closes it one second later; bombs and
				// nails run this at the same time.
				backDoor.Rotate (Vector3.up * 90);
				yield return new WaitForSeconds (1);
				backDoor.Rotate (Vector3.down * 90);
		}
		
		IEnumerator DoorThrowNail ()
		{
				backDoor.Rotate (Vector3.up * 90);
				yield return new WaitForSeconds (1);
				backDoor.Rotate (Vector3.down * 90);
		}
		
		void SpeedDownTim ()
		{
				StartCoroutine (speedDownTim ());
		}	
		
		IEnumerator speedDownTim ()
		{
				yield return new WaitForSeconds (1);
				timSpeedDown--;
		}
		
		IEnumerator BeShot ()
		{
				AndroidPlayer.ifBeShotted = true;
				yield return new WaitForSeconds (1f);
				AndroidPlayer.ifBeShotted = false;
		}
		
		void RayForParticle (Transform t)
		{
				Ray ray = new Ray (t.position, t.forward);
				RaycastHit hit;
				Physics.Raycast (ray, out hit, 1000);
				if (hit.collider) {
						if (hit.collider.tag == "Car1" || hit.collider.tag == "Car2" || hit.collider.tag == "Car3" || hit.collider.tag == "Car4" || hit.collider.tag == "Car5" || hit.collider.tag == "Car0") {
								// The effect index is raised before use and wraps at 4. The effect
								// is turned off and then on again so it restarts at the new hit
								// point.
								if (bulletParticleIndex < 4) {
										bulletParticleIndex++;
								} else {
										bulletParticleIndex = 0;
								}
								particle_bullet [bulletParticleIndex].gameObject.SetActive (false);
								particle_bullet [bulletParticleIndex].position = hit.point;
								particle_bullet [bulletParticleIndex].gameObject.SetActive (true);
						}
				}
		}
}
