/*
 * Drives one race car in two modes, chosen by comparing its tag with Global.TAG. Tagged as the
 * player, it only handles road hazards, hit feedback and turret aiming at AndroidPlayer's chosen
 * target. Otherwise it is an AI opponent: Start picks which car it chases from Global.CARNUMBER
 * and schedules repeating checks. Those checks advance a waypoint index, measure distance to the
 * chased car and work out where that car sits relative to this one. Update then steers a
 * NavMeshAgent toward the current waypoint and rolls random weapon attacks. Health is the static
 * blood field, which other cars' scripts and this one's thunder attack subtract from.
 */
using UnityEngine;
using System.Collections;

public class Car4 : MonoBehaviour
{

	public GameObject car0;
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	private NavMeshAgent nma;
	public Transform[] road;

	/// <summary>
	/// Index into road of the waypoint currently being driven to; the per-scene Ichange methods
	/// advance it.
	/// </summary>
	private int i;
	private Vector3 curPosition;
	private int index_srand;
	/// <summary>
	/// Fixed at 0 by Start; a branch roll in Ichange equal to it sends the car onto a side route.
	/// </summary>
	private int index_match;
	public Transform particle_boom;
	public int index_boom;
	public Transform boomPoint;
	public GameObject player;
	private Vector3 vec;
	private float ans_forward;
	private float ans_right;
	private bool ifMoveLeft;
	private bool ifMoveRight;
	private float distance;
	/// <summary>
	/// Last health value seen by the player-side check in Update, so each drop in blood raises the
	/// hit flag once.
	/// </summary>
	private int bloodBeShotted = 100 * 16;
	private float tim = 2f;

	/// <summary>
	/// Static health shared by every Car4 instance; below 0 the car starts decelerating in Update.
	/// </summary>
	public static int blood = 1600;
	public static int Blood = 1600;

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

	public Transform[] particle_bullet = new Transform[5];
	public int bulletParticleIndex;
	public Transform[] rocket = new Transform[4];
	public Transform[] bullet = new Transform[5];
	public GameObject gunFireJQ;
	public GameObject gunFireZL;
	private bool ifShot;
	private int indexRocket;
	/// <summary>
	/// Static flag meaning a thunder attack is connected; clearing it ends ThunderAttack's damage
	/// ticks early.
	/// </summary>
	public static bool ifConn;
	public GameObject myThunder;
	public Transform thunderForward;
	public Transform thunderBack;
	public Transform thunderBackPoint;
	public Transform targetThunderForwardPoint;
	public GameObject thunderWeapon;
	public Transform[] thunderForwardPoint = new Transform[6];
	public GameObject[] thunder = new GameObject[6];

	/// <summary>
	/// bakc door weapon
	/// </summary>
	public Transform backDoor;
	private bool ifBackOpen;
	public Transform backBoom;
	public Transform backNail;

	private int indexBullet;
	private int indexWeapon;
	public Transform shotPointJQ;
	public Transform shotPointZL;
	public Transform shotPointR;
	public Transform shotPointYT;

	/// <summary>
	/// Static aim target; written by ShotState for AI cars and copied from
	/// AndroidPlayer.daodanTarget for the player car.
	/// </summary>
	public static GameObject ShotTarget;

	public int shotState;
	private int throwBoomsState;
	private int throwNailState;

	private float shotStateInterval = 4f;
	private float throwBoomsInterval = 4f;
	private float throwNailInterval = 4f;

	/// <summary>
	/// Static count that stops AI cars while above zero; speedDownTim lowers it by one after each
	/// second.
	/// </summary>
	public static float timSpeedDown;

	/// <summary>
	/// Static count of waypoints reached, bumped on every advance in the three Ichange methods.
	/// </summary>
	public static int curBallNum;

	public Animation cameraShake;

	public GameObject wheelBack;
	public GameObject wheelFrontRight;
	public GameObject wheelFrontLeft;
	public GameObject emptyFrontRight;
	public GameObject emptyFrontLeft;
	private float angleForWheel;

	/// <summary>
	/// Static flag set by PlayerPosition when the chased car is ahead at 30 to 150 units.
	/// </summary>
	public static bool ifBehind;



	/// <summary>
	/// Health is reset on start for both modes; only non-player cars set up the agent, chased car
	/// and scene-specific waypoint route.
	/// </summary>
	void Start()
	{
		curBallNum = 0;

		blood = 100 * 16;
		Blood = 100 * 16;

		if (this.tag != Global.TAG)
		{

			index_match = 0;
			nma = GetComponent<NavMeshAgent>();
			// Starts low so the agent eases off the line; Update raises it toward 35 during the
			// race.
			nma.acceleration = 5;

			switch (Global.CARNUMBER)
			{

			case 0:
				player = car0;
				myThunder = thunder[0];
				targetThunderForwardPoint = thunderForwardPoint[0];
				break;
			case 1:
				player = car1;
				myThunder = thunder[1];
				targetThunderForwardPoint = thunderForwardPoint[1];
				break;
			case 2:
				player = car2;
				myThunder = thunder[2];
				targetThunderForwardPoint = thunderForwardPoint[2];
				break;
			case 3:
				player = car3;
				myThunder = thunder[3];
				targetThunderForwardPoint = thunderForwardPoint[3];
				break;
			case 4:
				player = car4;
				myThunder = thunder[4];
				targetThunderForwardPoint = thunderForwardPoint[4];
				break;
			case 5:
				player = car5;
				myThunder = thunder[5];
				targetThunderForwardPoint = thunderForwardPoint[5];
				break;
			}

			// Each scene has its own waypoint layout, so a different advance method is repeated
			// every 0.5 s after a 1 s delay.
			if(Application.loadedLevelName== "4_dead race scene")
			{
				InvokeRepeating("Ichange", 1f, 0.5f);
			}
			else if(Application.loadedLevelName== "5_SnowMountain")
			{
				// The snow route starts at waypoint 39, so the car first heads for 39, then 40,
				// then wraps to 0.
				i = 39;
				InvokeRepeating("IchangeSnow", 1f, 0.5f);
			}
			else if(Application.loadedLevelName== "6_City")
			{	
				InvokeRepeating("IchangeCity", 1f, 0.5f);
			}

			InvokeRepeating("PlayerDistance", 1f, 0.5f);
			InvokeRepeating("PlayerPosition", 1f, 0.5f);
		}
	}

	// Update is called once per frame
	void Update()
	{
		if (this.tag == Global.TAG)
		{
			if (AndroidPlayer.ifDeathArea && !IsInvoking("RoadBoom"))
			{

				Invoke("RoadBoom", 0.01f);
			}
			// Any drop in blood since the last frame flashes the hit flag for a second via BeShot.
			if (bloodBeShotted > blood)
			{
				StartCoroutine(BeShot());
				bloodBeShotted = blood;
			}
		}

		// A dead car loses one unit of speed per frame until it stops; the player car slows
		// through AndroidPlayer.carSpeed, an AI car through its agent.
		if (blood < 0)
		{
			if (this.tag != null && this.tag == Global.TAG)
			{
				if (AndroidPlayer.carSpeed > 0)
				{
					AndroidPlayer.carSpeed--;
				}
			}
			else if (nma.speed > 0)
			{
				nma.speed-=1;
			}
		}

		if (Global.TAG == this.tag && AndroidPlayer.daodanTarget)
		{
			ShotTarget = AndroidPlayer.daodanTarget;
		}
		if (ShotTarget)
		{
			// The angle is measured before LookAt, so it compares the previous frame's aim with
			// the car's facing; once aim passes 45 degrees the target is dropped and the turrets
			// swing back.
			angle = Quaternion.Angle(_JQRotation.transform.rotation, this.transform.rotation);
			if (angle < 45)
			{
				ifShot = true;
				_JQRotation.transform.LookAt(ShotTarget.transform);
				_ZLRotation.transform.LookAt(ShotTarget.transform);
				// A lerp factor of deltaTime times 10 moves the turret about one sixth of the
				// remaining angle per frame at 60 fps.
				JQRotation.rotation = Quaternion.Lerp(JQRotation.rotation, _JQRotation.rotation, Time.deltaTime * 10);
				ZLRotation.rotation = Quaternion.Lerp(ZLRotation.rotation, _ZLRotation.rotation, Time.deltaTime * 10);
			}
			else
			{
				ifShot = false;
				ShotTarget = null;
				if (this.tag == Global.TAG)
				{
					AndroidPlayer.daodanTarget = null;
				}
			}
		}
		else
		{
			ifShot = false;
			_JQRotation.transform.rotation = this.transform.rotation;
			_ZLRotation.transform.rotation = this.transform.rotation;
			JQRotation.rotation = Quaternion.Lerp(JQRotation.rotation, _JQRotation.rotation, Time.deltaTime * 10);
			ZLRotation.rotation = Quaternion.Lerp(ZLRotation.rotation, _ZLRotation.rotation, Time.deltaTime * 10);
		}

		if (AndroidPlayer.roadTrigger && AndroidPlayer.roadCar4 && blood >= 0 && !IsInvoking("RoadBoom"))
		{
			Invoke("RoadBoom", 2f);
		}

		if (Global.TAG != this.tag && S4BG.ifRace)
		{
			if (distance < 100)
			{

				#region 
				ShotState();
				if (ShotTarget != null)
				{
					// Integer range gives -10 to 9: values below 6 (16 of 20) try the JQ gun and 6
					// to 8 the ZL gun; if JQShot is already pending, a roll below 6 still falls
					// through to ZLShot.
					indexWeapon = Random.Range(-10, 10);
					if (indexWeapon < 6 && !IsInvoking("JQShot") && ifShot)
					{
						Invoke("JQShot", 0.2f);
					}
					else if (indexWeapon < 9 && !IsInvoking("ZLShot") && ifShot)
					{
						Invoke("ZLShot", 0.1f);
					}
					else if (!IsInvoking("RShot") && ShotTarget == player && distance < 80)
					{
					}

				}

				{
					// Set by PlayerPosition when the chased car is within 5 units; the car
					// sidesteps at 3 units per second until it is more than 8 away.
					if (ifMoveLeft)
					{
						this.transform.Translate(Vector3.left * Time.deltaTime * 3);
						if (Vector3.Distance(player.transform.position, this.transform.position) > 8)
						{
							ifMoveLeft = false;
						}
					}
					if (ifMoveRight)
					{
						this.transform.Translate(Vector3.right * Time.deltaTime * 3);
						if (Vector3.Distance(player.transform.position, this.transform.position) > 8)
						{
							ifMoveRight = false;
						}
					}

				}

				// A negative forward dot means the chased car is behind, so rear weapons are used;
				// leaving that range also disconnects any thunder attack.
				if (ans_forward < 0 && distance < 30)
				{
					if (!IsInvoking("ThrowBooms"))
					{
						Invoke("ThrowBooms", 0f);
					}
				}
				else
				{
					ifConn = false;
				}

				if (ans_forward < 0 && distance > 10 && distance < 100)
				{
					if (!IsInvoking("ThrowNail"))
					{
						Invoke("ThrowNail", 0f);
					}
				}

				// Zeroing speed here holds the car only until PlayerDistance sets speed again,
				// after which this check stops it once more while timSpeedDown stays positive.
				if (timSpeedDown > 0 && nma.speed > 0)
				{
					if (!IsInvoking("SpeedDownTim"))
					{
						Invoke("SpeedDownTim", 0f);
					}
					nma.speed = 0;
				}

				if (ifConn)
				{
					SetFalseThunder();
					thunderWeapon.SetActive(true);
					thunderForward.position = thunderBackPoint.position;
					// A lerp factor of 1 places thunderBack exactly on the target point,
					// stretching the beam from this car to the chased car.
					thunderBack.position = Vector3.Lerp(thunderBack.position, targetThunderForwardPoint.position, 1f);
				}
				else
				{
					thunderWeapon.SetActive(false);
					thunderBack.position = thunderForward.position;
				}
				#endregion

			}

		}
		curPosition = road[i].position;

		if (S4BG.ifRace && Global.TAG != this.tag)
		{
			if (nma.acceleration < 35)
			{
				// At 10 per second the acceleration climbs from 5 to 35 in about three seconds.
				nma.acceleration += Time.deltaTime * 10;
			}
			nma.SetDestination(curPosition);

			#region 
			wheelBack.transform.Rotate(Vector3.up * nma.speed * 2);
			wheelFrontLeft.transform.Rotate(Vector3.up * nma.speed * 2);
			wheelFrontRight.transform.Rotate(Vector3.up * nma.speed * 2);

			// Dot of the waypoint direction with the car's right axis lies between -1 and 1, so
			// times 35 the front wheels steer up to 35 degrees; a waypoint straight to the right
			// gives 35.
			angleForWheel = Vector3.Dot(((curPosition - this.transform.position).normalized), this.transform.right);


			emptyFrontLeft.transform.localEulerAngles = new Vector3(emptyFrontLeft.transform.localEulerAngles.x,
				Mathf.LerpAngle(emptyFrontLeft.transform.localEulerAngles.y, angleForWheel * 35, Time.deltaTime * 5),
				emptyFrontLeft.transform.localEulerAngles.z);

			emptyFrontRight.transform.localEulerAngles = new Vector3(emptyFrontRight.transform.localEulerAngles.x,
				Mathf.LerpAngle(emptyFrontRight.transform.localEulerAngles.y, angleForWheel * 35, Time.deltaTime * 5),
				emptyFrontRight.transform.localEulerAngles.z);

			#endregion

		}
	}

	/// <summary>
	/// Dead-race route: a main loop over waypoints 0 to 40 with three side routes, entered by a 1
	/// in 4 roll (Random.Range(-2, 2) gives -2 to 1) at waypoints 0, 8 and 11.
	/// </summary>
	void Ichange()
	{
		if (Global.TAG != this.tag && Vector3.Distance(this.transform.position, road[i].position) < 20)
		{
			if (i + 1 < 41)
			{
				curBallNum++;
				if (i == 0)
				{
					index_srand = Random.Range(-2, 2);
					if (index_srand == index_match)
					{
						// Jumping to 50 and then incrementing means the side route starts at 51;
						// road[50] itself is never targeted.
						i = 50;
					}
				}
				if (i == 8)
				{
					index_srand = Random.Range(-2, 2);
					if (index_srand == index_match)
					{
						i = 60;
					}
				}
				if (i == 11)
				{
					index_srand = Random.Range(-2, 2);
					if (index_srand == index_match)
					{
						i = 70;
					}
				}

				i++;
			}
			else if (i + 1 == 41)
			{
				curBallNum++;
				i = 0;
			}
			else
			{
				curBallNum++;
				i++;
				if (i == 56)
				{
					i = 6;
				}
				else if (i == 67)
				{
					i = 27;
				}
				else if (i == 73)
				{
					i = 21;
				}
			}
		}
	}

	/// <summary>
	/// Snow route is a plain loop over waypoints 0 to 40, advancing within 20 units.
	/// </summary>
	void IchangeSnow()
	{
		if (Global.TAG != this.tag && Vector3.Distance(this.transform.position, road[i].position) < 20)
		{
			if (i < 40)
			{
				curBallNum++;
				i++;
			}
			else
			{
				curBallNum++;
				i = 0;
			}
		}
	}

	/// <summary>
	/// City route loops over waypoints 0 to 20 and uses a wider 30-unit arrival radius.
	/// </summary>
	void IchangeCity()
	{
		if (Global.TAG != this.tag && Vector3.Distance(this.transform.position, road[i].position) < 30)
		{
			if (i < 20)
			{
				curBallNum++;
				i++;
			}
			else
			{
				curBallNum++;
				i = 0;
			}
		}
	}

	#region 

	void RoadBoom()
	{
		// Range 1 to 5, so only a 5 (one time in five) explodes; car number 4 below speed 2 is
		// spared.
		index_boom = Random.Range(1, 6);
		if (index_boom == 5)
		{
			if (!(Global.CARNUMBER == 4 && AndroidPlayer.carSpeed < 2))
			{
				cameraShake.CrossFade("Shake1");
				blood -= 200;
				Instantiate(particle_boom, new Vector3(boomPoint.transform.position.x + Random.Range(-3f, 3f),
					boomPoint.transform.position.y,
					boomPoint.transform.position.z + Random.Range(-3f, 3f)),
					boomPoint.transform.rotation);
			}
		}
	}


	/// <summary>
	/// Dot products with forward and right place the chased car: positive forward means ahead,
	/// positive right means on this car's right.
	/// </summary>
	void PlayerPosition()
	{

		// The vector is normalized so the dot products are cosines between -1 and 1, independent
		// of distance.
		vec = (player.transform.position - this.transform.position).normalized;
		ans_forward = Vector3.Dot(vec, this.transform.forward);
		ans_right = Vector3.Dot(vec, this.transform.right);

		if (ans_right > 0 && Vector3.Distance(player.transform.position, this.transform.position) < 5)
		{
			ifMoveLeft = true;
		}

		if (ans_right < 0 && Vector3.Distance(player.transform.position, this.transform.position) < 5)
		{
			ifMoveRight = true;
		}

		if (ans_forward > 0 && distance > 30 && distance < 150)
		{
			ifBehind = true;
		}
		else
		{
			ifBehind = false;
		}
	}

	/// <summary>
	/// Runs every 0.5 s: stores the distance other methods read, sets speed and swaps detail levels
	/// by range.
	/// </summary>
	void PlayerDistance()
	{
		distance = Vector3.Distance(player.transform.position, this.transform.position);


		// The car drives faster (40) when the chased car is ahead and 33 otherwise; a dead car
		// keeps its falling speed because neither branch runs.
		if (ans_forward > 0 && blood >= 0)
		{
			nma.speed = 40;
		}
		else if (blood >= 0)
		{
			nma.speed = 33;
		}


		// Level of detail by distance: lower weapons show within 30 units, the high model within
		// 50, the rocket mount within 70.
		if (distance > 30)
		{
			underJQ.SetActive(false);
			underZL.SetActive(false);
		}
		else
		{
			underJQ.SetActive(true);
			underZL.SetActive(true);
		}
		if (distance > 50)
		{
			lowModel.SetActive(true);
			highModel.SetActive(false);
		}
		else
		{
			highModel.SetActive(true);
			lowModel.SetActive(false);
		}

		if (distance > 70)
		{
			underR.SetActive(false);
		}
		else
		{
			underR.SetActive(true);
		}
	}


	#endregion


	/// <summary>
	/// Counts down by frame time and rerolls the target every 4 s; values below 20 clear the
	/// target, 20 to 25 pick a fixed car and 26 to 29 pick the chased car.
	/// </summary>
	void ShotState()
	{
		shotStateInterval -= Time.deltaTime;
		if (shotStateInterval < 0)
		{

			shotState = Random.Range(Global.SHOTRANGEMIN, 30);
			if (shotState < 20)
			{
				ShotTarget = null;
			}
			else if (shotState == 20)
			{
				ShotTarget = car0;
			}
			else if (shotState == 21)
			{
				ShotTarget = car1;
			}
			else if (shotState == 22)
			{
				ShotTarget = car2;
			}
			else if (shotState == 23)
			{
				ShotTarget = car3;
			}
			else if (shotState == 24)
			{
				ShotTarget = car4;
			}
			else if (shotState == 25)
			{
				ShotTarget = car5;
			}
			else if (shotState < 30)
			{
				ShotTarget = player;
			}

			shotStateInterval = 4f;
		}
	}

	void JQShot()
	{

		gunFireJQ.SetActive(true);
		// JQShot and ZLShot share the five-bullet pool, cycling indexBullet 0 to 4 and reusing the
		// oldest bullet.
		bullet[indexBullet].transform.position = shotPointJQ.position;
		bullet[indexBullet].rotation = shotPointJQ.rotation;
		bullet[indexBullet].gameObject.SetActive(true);
		if (indexBullet < 4)
		{
			indexBullet++;
		}
		else
		{

			indexBullet = 0;
		}
		RayForParticle(shotPointJQ);
	}
	void ZLShot()
	{
		gunFireZL.SetActive(true);
		bullet[indexBullet].transform.position = shotPointZL.position;
		bullet[indexBullet].rotation = shotPointZL.rotation;
		bullet[indexBullet].gameObject.SetActive(true);
		if (indexBullet < 4)
		{
			indexBullet++;
		}
		else
		{

			indexBullet = 0;
		}
		RayForParticle(shotPointZL);
	}
	void RShot()
	{
		// The index advances before use, so the first rocket fired is rocket[1] and the pool
		// cycles 1, 2, 3, 0.
		if (indexRocket < 3)
		{
			indexRocket++;
		}
		else
		{
			indexRocket = 0;
		}
		rocket[indexRocket].transform.position = shotPointR.transform.position;
		rocket[indexRocket].transform.rotation = shotPointR.transform.rotation;
		rocket[indexRocket].gameObject.SetActive(true);
	}

	#region    

	/// <summary>
	/// Counts down by frame time, so a roll happens about every 4 s the chased car stays behind
	/// within 30 units.
	/// </summary>
	void ThrowBooms()
	{
		throwBoomsInterval -= Time.deltaTime;
		if (throwBoomsInterval < 0)
		{
			// Rolls 6 to 9 drop six bombs 0.3 s apart and swing the rear door; 1 to 5 start a
			// thunder attack if still alive; 0 or below does nothing.
			throwBoomsState = Random.Range(Global.THROWRANGEMIN, 10);

			if (throwBoomsState > 5)
			{
				StartCoroutine(_ThrowBooms());
				StartCoroutine(DoorThrowBooms());
			}
			else
			{

				if (throwBoomsState > 0 && blood > 0)
				{
					ifConn = true;
					myThunder.SetActive(true);
					StartCoroutine(ThunderAttack());

				}
			}

			throwBoomsInterval = 4f;
		}
	}


	IEnumerator _ThrowBooms()
	{
		int index = 0;
		while (index < 6)
		{
			Instantiate(backBoom, shotPointYT.position, shotPointYT.rotation);
			yield return new WaitForSeconds(0.3f);
			index++;
		}
	}

	/// <summary>
	/// Global.THUNDERNUM counts running attacks so the beam stays visible until the last one ends.
	/// </summary>
	IEnumerator ThunderAttack()
	{
		Global.THUNDERNUM++;
		int index = 0;
		while (index < 5)
		{
			// Each of five ticks waits 0.7 s then deals 80, up to 400 in all; once ifConn is false
			// the remaining ticks pass without waiting or damage.
			if (ifConn)
			{
				yield return new WaitForSeconds(0.7f);
				switch (player.tag)
				{
				case "Car0":
					Car0.blood -= 80;
					break;
				case "Car1":
					Car1.blood -= 80;
					break;
				case "Car2":
					Car2.blood -= 80;
					break;
				case "Car3":
					Car3.blood -= 80;
					break;
				case "Car4":
					// For the car tagged Car4 the damage goes to this class's own static blood.
					blood -= 80;
					break;
				case "Car5":
					Car5.blood -= 80;
					break;
				}
			}
			index++;
		}
		Global.THUNDERNUM--;
		SetFalseThunder();

	}

	void SetFalseThunder()
	{
		if (Global.THUNDERNUM == 0)
		{
			myThunder.SetActive(false);
			ifConn = false;
		}
	}

	/// <summary>
	/// Same 4-second countdown as ThrowBooms; only rolls of 8 or 9 drop ten nails 0.2 s apart.
	/// </summary>
	void ThrowNail()
	{
		throwNailInterval -= Time.deltaTime;
		if (throwNailInterval < 0)
		{
			throwNailState = Random.Range(Global.THROWRANGEMIN, 10);


			if (throwNailState > 7)
			{
				StartCoroutine(_ThrowNail());
				StartCoroutine(DoorThrowNail());
			}

			throwNailInterval = 4f;
		}
	}


	IEnumerator _ThrowNail()
	{
		int index = 0;
		while (index < 10)
		{
			Instantiate(backNail, shotPointYT.position, shotPointYT.rotation);
			yield return new WaitForSeconds(0.2f);
			index++;
		}
	}

	IEnumerator DoorThrowBooms()
	{
		// The door turns 90 degrees open and back after one second.
		backDoor.Rotate(Vector3.up * 90);
		yield return new WaitForSeconds(1f);
		backDoor.Rotate(Vector3.down * 90);
	}

	IEnumerator DoorThrowNail()
	{
		backDoor.Rotate(Vector3.up * 90);
		yield return new WaitForSeconds(1f);
		backDoor.Rotate(Vector3.down * 90);
	}

	void SpeedDownTim()
	{
		StartCoroutine(speedDownTim());
	}
	IEnumerator speedDownTim()
	{
		yield return new WaitForSeconds(1);
		timSpeedDown--;
	}

	#endregion

	IEnumerator BeShot()
	{
		AndroidPlayer.ifBeShotted = true;
		yield return new WaitForSeconds(1f);
		AndroidPlayer.ifBeShotted = false;
	}

	void RayForParticle(Transform t)
	{
		Ray _ray = new Ray(t.position, t.forward);
		RaycastHit _raYcastHit = new RaycastHit();
		Physics.Raycast(_ray, out _raYcastHit, 1000);
		// A missed raycast leaves the collider null, so only hits on a car tag show an impact.
		if (_raYcastHit.collider)
		{
			if (_raYcastHit.collider.tag == "Car1"
			 || _raYcastHit.collider.tag == "Car2"
			 || _raYcastHit.collider.tag == "Car3"
			 || _raYcastHit.collider.tag == "Car4"
			 || _raYcastHit.collider.tag == "Car5"
			 || _raYcastHit.collider.tag == "Car0")
			{
				if (bulletParticleIndex < 4)
				{
					bulletParticleIndex++;
				}
				else
				{
					bulletParticleIndex = 0;
				}

				// Deactivating before moving and reactivating restarts the reused impact particle
				// at the new hit point; the index advances first, so the cycle starts at 1.
				particle_bullet[bulletParticleIndex].gameObject.SetActive(false);
				particle_bullet[bulletParticleIndex].transform.position = _raYcastHit.point;
				particle_bullet[bulletParticleIndex].gameObject.SetActive(true);
			}

		}
	}
}
