/*
 * Drives the player's car each frame from tilt, keys and NGUI buttons, and runs its four weapon
 * slots, the rocket-behind dodge, damage scoring and the end-of-race results. Start resets the
 * static race state, restores each slot's saved level by replaying its icon-swap handler, and
 * wires every button through GetButton. Update then reads the flags those handlers set (ifup,
 * ifdown, ifstop, ifJiqiang, ifZhuanlun, ifJump) to move the car, schedule shots and count down
 * timers. A slot's level lives in Global (JQSTATE, ZLSTATE, RSTATE, YTSTATE) and is read back from
 * the icon on the slot's first button, while its ammo is a pair of Global counters that every shot
 * spends before firing. An empty slot opens the shop and a locked level opens the unlock dialog,
 * both by setting Time.timeScale to 0; when EnemyMes.GAMEOVER turns true, GameOver times the race
 * and showResult rolls up coins and experience, saves and freezes time.
 */
using UnityEngine;
using System.Collections;


public class AndroidPlayer : MonoBehaviour
{
	/// <summary>
	/// Countdown in seconds until SpeedUp may step carSpeed again; each step resets it to 0.2.
	/// </summary>
	public float timSpeedInterval;
	/// <summary>
	/// Countdown until the next unit of Global.GAS is spent while boosting. Start sets it to 0, so
	/// the first boosted frame spends a unit at once; after that it refills to 1 second.
	/// </summary>
	public float timGasInterval;
	/// <summary>
	/// Decides when OnCollisionEnter draws a new impact sound index. Each impact subtracts
	/// Time.deltaTime; once the value is below -1, a new index is drawn and the timer restarts at
	/// 0.
	/// </summary>
	public float timPeopleVoiceInterval;
	int indexPeopleVoiceInterval;
	/// <summary>
	/// Current forward speed in units per second. It is static, so it outlives scene loads, which
	/// is why Start sets it back to 0.
	/// </summary>
	public static int carSpeed;
	/// <summary>
	/// Speed that SpeedUp steers toward: 35 normally, 48 while boosting with gas, and 0 while
	/// stopped or nailed. Static like carSpeed.
	/// </summary>
	public static int carSpeedMax;
	/// <summary>
	/// Braking keeps taking 4 off the speed while it is above this value, so with Start's -10 a
	/// held brake goes into reverse and stops at the first value not above -10.
	/// </summary>
	public int carSpeedMin;
	public int rotateSpeed;
	public int bulletShotNum;
	public int daodanShotNum;
	private bool ifPush;
	/// <summary>
	/// Boost request, set by the up button or W and cleared on release or whenever Global.GAS is 0
	/// or less.
	/// </summary>
	private bool ifup;
	/// <summary>
	/// Brake request from the down button's press state or the S key.
	/// </summary>
	private bool ifdown;
	/// <summary>
	/// Held state of the ZL fire button; while true during a race, Update keeps scheduling shots.
	/// </summary>
	private bool ifZhuanlun;
	/// <summary>
	/// Held state of the JQ fire button, used the same way as ifZhuanlun.
	/// </summary>
	private bool ifJiqiang;
	/// <summary>
	/// Full stop: while true, Update holds carSpeedMax at 0. Set by a double tap on the brake, by
	/// tipping over, by the nail lock and at game over. Cleared by a single brake tap, a brake
	/// press or release, or tilting forward.
	/// </summary>
	private bool ifstop;
	public bool ifFollow;
	public UISprite Option;
	public GameObject PauseButton;
	public GameObject ShareButton;
	public GameObject RestartButton;
	public GameObject TitleScreenButton;
	public GameObject ContinueButton;
	public GameObject QuitButton;
	public GameObject upButton;
	public GameObject downButton;
	public GameObject gameOverOption;
	public UISprite about;

	public GameObject shotScreenAndShare;
	//炮塔按钮
	public GameObject zhuanlunButton1;
	public GameObject zhuanlunOut;
	public GameObject zhuanlunButton2;
	public GameObject zhuanlunButton3;
	public GameObject zhuanlunButton4;
	public GameObject zhuanlunButton5;

	//机枪按钮
	public GameObject jiqiangButton1;
	public GameObject jiqiangOut;
	public GameObject jiqiangButton2;
	public GameObject jiqiangButton3;
	public GameObject jiqiangButton4;
	public GameObject jiqiangButton5;

	//导弹按钮
	public GameObject rocketButton1;
	public GameObject rocketOut;
	public GameObject rocketButton2;
	public GameObject rocketButton3;
	public GameObject rocketButton4;
	public GameObject rocketButton5;
	//幽灵按钮
	public GameObject youtongButton1;
	public GameObject youtongOut;
	public GameObject youtongButton2;
	public GameObject youtongButton3;
	public GameObject youtongButton4;
	public GameObject youtongButton5;
	//point
	public Transform jiqiangPoint;
	public Transform zhuanlunPoint;
	public Transform rayPoint;
	public Transform daodanPoint;
	public Transform exp_vfx;
	public Transform youtongPoint;
	/// <summary>
	/// Bullet pool shared by the JQ and ZL slots. Shot reuses its entries in turn through
	/// bulletShotNum rather than creating new objects.
	/// </summary>
	public Transform[] bullets;
	/// <summary>
	/// Rocket pool. DaodanShot cycles its indices 0 to 3, so the pool needs at least four entries.
	/// </summary>
	public Transform[] daodans;
	public Transform[] daodanBoom;
	public GameObject Car0Centre;
	public GameObject Car1Centre;
	public GameObject Car2Centre;
	public GameObject Car3Centre;
	public GameObject Car4Centre;
	public GameObject Car5Centre;
	
	public UICamera uiCamera;
	public Camera mainCamera;
	public Transform cameraBack;
	public int cameraState;
	private string _name=string.Empty;

	public float rayDis;
	/// <summary>
	/// Current lock target, shared by every weapon. A tap on a car, any gun hit on a car and
	/// ThunderTarget set it; ClearTarget drops it beyond 50 units. Being static, Start leaves it as
	/// it was.
	/// </summary>
	public static GameObject daodanTarget;
	
	public Transform gunFireJQ;
	public Transform gunFireZL;

	private GameObject _fireCarBack;
	/// <summary>
	/// Per-car effects indexed by the digit in the player's tag, Car0 to Car5. Start copies the
	/// matching entry into _fireCarBack; backBoom, backNail and the thunder arrays are picked the
	/// same way.
	/// </summary>
	public GameObject[] fireCarBack=new GameObject[6];

	/// <summary>
	/// Looping fire sounds for each gun slot, indexed by weapon level minus one.
	/// </summary>
	public AudioSource[] audioS_ZL=new AudioSource[5];
	public AudioSource[] audioS_JQ=new AudioSource[5];
	public AudioSource[] audioS_Impact=new AudioSource[5];
	public AudioSource[] audioS_Start=new AudioSource[6];
	public AudioSource[] audioS_=new AudioSource[6];

	public GameObject[] backBoom=new GameObject[6];
	public GameObject[] backNail=new GameObject[6];

	/// <summary>
	/// Five weapon models per car and slot, indexed by level minus one. The ChangeWeapon methods
	/// show exactly one model from the set that belongs to Global.TAG.
	/// </summary>
	public GameObject[] car0Jq=new GameObject[5];
	public GameObject[] car0ZL=new GameObject[5];
	public GameObject[] car0R=new GameObject[5];
	public GameObject[] car1Jq=new GameObject[5];
	public GameObject[] car1ZL=new GameObject[5];
	public GameObject[] car1R=new GameObject[5];
	public GameObject[] car2Jq=new GameObject[5];
	public GameObject[] car2ZL=new GameObject[5];
	public GameObject[] car2R=new GameObject[5];
	public GameObject[] car3Jq=new GameObject[5];
	public GameObject[] car3ZL=new GameObject[5];
	public GameObject[] car3R=new GameObject[5];
	public GameObject[] car4Jq=new GameObject[5];
	public GameObject[] car4ZL=new GameObject[5];
	public GameObject[] car4R=new GameObject[5];
	public GameObject[] car5Jq=new GameObject[5];
	public GameObject[] car5ZL=new GameObject[5];
	public GameObject[] car5R=new GameObject[5];

	/// <summary>
	/// Hit animation per car, indexed like fireCarBack. OnCollisionEnter cross-fades "Shake2" on
	/// the player's own entry.
	/// </summary>
	public Animation[] shake=new Animation[6];
	
	/// <summary>
	/// Toggles for the four slot opener buttons (1 JQ, 2 ZL, 3 R, 4 YT). Opening one clears the
	/// others, and picking a level clears its own flag.
	/// </summary>
	public bool ifdrag1;
	public int dragState1;
	public bool ifdrag2;
	public int dragState2;
	public bool ifdrag3;
	public int dragState3;
	public bool ifdrag4;
	public int dragState4;
	private int _dxnum;
	private int _num;

	public UISprite gameOverUp;
	public UISprite anchorLeftTop;
	public UISprite anchorRightBottom;
	public GameObject gameOverAllLabel;
	private int circleCar0;
	private int circleCar1;
	private int circleCar2;
	private int circleCar3;
	private int circleCar4;
	private int circleCar5;
	private bool car0OK;
	private bool car1OK;
	private bool car2OK;
	private bool car3OK;
	private bool car4OK;
	private bool car5OK;
	/// <summary>
	/// Whole seconds of Time.realtimeSinceStartup taken in Start. GameOver subtracts it from the
	/// value at game over, so time spent paused is counted in the race time.
	/// </summary>
	private int timeBegin;
	private int timeEnd;
	private int timeThis;
	private int hour;
	private int minite;
	private int second;
	public UILabel bestTime;
	public UILabel curTime;
	/// <summary>
	/// Makes GameOver run once, because EnemyMes.GAMEOVER stays true on every later frame.
	/// </summary>
	private bool ifOver;

	public UILabel firstName;
	public UILabel secondName;
	public UILabel thirdName;
	
	public string[] rankShow=new string[3];

	/// <summary>
	/// Gold counted per kill, 20 each. It is static and Start does not reset it.
	/// </summary>
	public static int goldGet;
	public Rigidbody youtong1;
	public Transform backPoint0;
	/// <summary>
	/// Set by SecondToYT. YouTongShot fires the YT slot only while it is true and clears it after
	/// firing.
	/// </summary>
	private bool ifyoutong;

	public GameObject thunder0;
	public GameObject thunder1;
	public GameObject thunder2;
	public GameObject thunder3;
	public GameObject thunder4;
	public GameObject thunder5;
	
	public Transform[] thunderForward=new Transform[6];
	public Transform[] thunderBack=new Transform[6];
	public Transform[] thunderForwardPoint=new Transform[6];
	public Transform[] thunderBackPoint=new Transform[6];
	/// <summary>
	/// True while the level-5 YT beam is linked to a target. Update stretches the beam every frame
	/// while it holds, and SetThunderFalse clears it when the damage ends.
	/// </summary>
	private bool ifConn;
	public GameObject thunderWeapon;
	private Transform myThunderForward;
	private Transform myThunderBack;
	private Transform myThunderBackPoint;
	private Transform targetThunderForward;
	/// <summary>
	/// Result of the last ammo check for each slot; true means a round was spent. The firing sound
	/// loops in Update play only while the matching flag is true.
	/// </summary>
	private bool ifJQ=true;
	private bool ifZL=true;
	private bool ifR=true;
	private bool ifYT=true;

	/// <summary>
	/// Track position flags written by the trigger callbacks. They are static, so Start clears them
	/// for each race.
	/// </summary>
	public static bool roadTrigger;
	public static bool areaTrigger;
	public static bool roadCar0;
	public static bool roadCar1;
	public static bool roadCar2;
	public static bool roadCar3;
	public static bool roadCar4;
	public static bool roadCar5;
	/// <summary>
	/// NavMeshAgent on this object, fetched in Start and exposed as a static field.
	/// </summary>
	public static NavMeshAgent nma;

	public GameObject gasPoint;
	public GameObject gasPointOut;
	public GameObject repairPoint;
	public GameObject repairPointOut;
	public bool gasOK;
	public bool gasOut;
	public bool repairOK;
	public bool repairOut;

	/// <summary>
	/// Time.timeScale saved by Pause, so that Continue can restore it outside a race.
	/// </summary>
	private float _timeScale;

	public AudioSource audio_20a;
	public AudioSource audio_13a;
	public AudioSource audio_16a;
	public AudioSource audio_17a;
	public AudioSource audio_19a;

	public AudioSource audio_6;
	public AudioSource audio_7a;
	public AudioSource audio_8a;
	public AudioSource audio_12a;
	public AudioSource audio_18a;
	public AudioSource audio_9a;
	public AudioSource audio_11a;
	public AudioSource audio_14a;
	
	public AudioSource audio_20a_C;
	public AudioSource audio_13a_C;
	public AudioSource audio_16a_C;
	public AudioSource audio_17a_C;
	public AudioSource audio_19a_C;
	
	public AudioSource audio_6_C;
	public AudioSource audio_7a_C;
	public AudioSource audio_8a_C;
	public AudioSource audio_12a_C;
	public AudioSource audio_18a_C;
	public AudioSource audio_9a_C;
	public AudioSource audio_11a_C;
	public AudioSource audio_14a_C;

	public AudioSource AudiospeedDown;
	public AudioSource audioOuch;

	public UILabel labelFromServer;

	public Transform leftWheel;
	public Transform rightWheel;
	public Transform leftWheel_E;
	public Transform rightWheel_E;
	public Transform leftWheel_NoMove;
	public Transform rightWheel_NoMove;

	/// <summary>
	/// Turn index into particle_bullet; it cycles 0 to 4, so five hit effects are reused.
	/// </summary>
	int bulletParticleIndex;
	public Transform[] particle_bullet=new Transform[5];
	public GameObject particle_bullet_sand;
	int bulletParticleIndexSand;

	public Transform RocketOnCarPoint;
	
	public UILabel slowBuff;

	public GameObject myBackBoom;
	public GameObject myBackNail;
	public GameObject jujiBullet;

	private bool ifFly;
	/// <summary>
	/// Number of consecutive once-a-second CheckIfFly calls that found the car tipped past 45
	/// degrees. Above 5, Update stands the car upright.
	/// </summary>
	private int flyCount;
	public Transform ifFlyPoint;

	/// <summary>
	/// Static flag raised for one second while a YT shot is being launched.
	/// </summary>
	public static bool ifCamera;
	/// <summary>
	/// Seconds left on the nail lock. Any value at or above 0 locks the car, TimSlow lowers it by
	/// one each second, and -1 means free. Example: a value of 2 becomes 1, 0 and then -1, so
	/// driving resumes after about three seconds.
	/// </summary>
	public static float timNailSpeedDown=-1f;
	
	Texture2D ScreenShotTexture;
	bool saved;
	bool saved2;
	public static string myPath;

	/// <summary>
	/// Steering state held by the on-screen turn buttons. TurnLeftOrRight applies it every frame
	/// until the button is released.
	/// </summary>
	enum TurnState
	{
		center,
		left,
		right
	};
	
	public Transform gas;
	public Transform repair1;
	public Transform repair2;
	public Transform gasIcon;
	public Transform repair1Icon;
	public Transform repair2Icon;
	private float orgGasScale;
	private float orgRepair1Scale;
	private float orgRepair2Scale;
	private float curGasScale;
	private float curRepair1Scale;
	private float curRepair2Scale;

	public static bool ifDeathArea;
	
	/// <summary>
	/// Counts how many times the player's own car has left a FINISHLINE trigger this race.
	/// </summary>
	public static int finishPoint;
	/// <summary>
	/// True while a gun button is held; Update uses it to schedule firing voice lines.
	/// </summary>
	public bool ifShotting;
	public static bool ifBeShotted;
	public GameObject peopleVoice;
	public UISprite sprite;
	public UILabel labelGameOption;
	public UILabel labelRestart;
	public UILabel labelTrainning;
	public UILabel labelLanguage;
	public UILabel labelContinue;
	public UILabel labelQuit;
	public UILabel labelOverOption;
	
	public UILabel resultNum;
	public UILabel resultGold;
	public UILabel resultState;
	public UILabel resultRank;
	public UILabel resultKill;
	public UILabel resultTime;
	public UILabel resultVIP;
	public UILabel resultEXP;

	public UILabel rankNum;
	public UILabel rankGold;
	public UILabel rankState;
	
	public UILabel killNum;
	public UILabel killGold;
	public UILabel killState;
	
	public UILabel timeNum;
	public UILabel timeGold;
	public UILabel timeState;
	
	public UILabel describeForMark;
	
	public UILabel vipTotalNum;
	public UILabel vipNum;
	public UILabel vipLevel;
	
	public UILabel expTotalNum;
	public UILabel expNum;
	public UILabel expLevel;

	public GameObject helpRank;
	public GameObject helpKill;
	public GameObject helpTime;
	public GameObject helpVIP;
	public GameObject helpEXP;

	public GameObject helpSprite;
	public UILabel helpLabel;

	/// <summary>
	/// Scores from 0 to 3 for rank, kills and time. showResult sums them to choose the summary line
	/// and the 999-point bonus.
	/// </summary>
	public int ifRankBest;
	public int ifKillBest;
	public int ifTimeBest;
	public int perfectGold;

	public GameObject buttonTurnLeft;
	public GameObject buttonTurnRight;
	public GameObject buttonJump;
	public GameObject rocketBehind;
	/// <summary>
	/// One-shot request from the jump button. Update rolls the dodge chance once and then clears
	/// it.
	/// </summary>
	public static bool ifJump;
	/// <summary>
	/// Rocket warning countdown. If no jump comes within 2.5 seconds after a warning starts, a
	/// rocket is launched from behind.
	/// </summary>
	private float rocketBehindTime=2.5f;

	public GameObject weaponBox;

	private bool ifShiftLeft;
	private bool ifShiftRight;

	/// <summary>
	/// Outcome of the dodge roll: true when the jump succeeded, false when the warning ran out or a
	/// new warning starts.
	/// </summary>
	public static bool ifMissRocket;
	
	TurnState turnState;

	public GameObject Locked;
	public AudioSource dogea;

	/// <summary>
	/// Grace period of 0.3 seconds that the brake must be held before the brake sound plays and
	/// braking starts.
	/// </summary>
	private float delaySpeedDownTime=0.3f;

	public UISprite lockR3;
	public UISprite lockR4;
	public UISprite lockR5;
	public UISprite lockYT1;
	public UISprite lockYT2;
	public UISprite lockYT3;
	public UISprite lockYT4;
	public UISprite lockYT5;
	/// <summary>
	/// True while the rocket warning counts down; it also keeps the Locked marker visible.
	/// </summary>
	bool ifRocketBehindTimeDown;

	/// <summary>
	/// Whether the rocket launched from behind is meant to hit: true when the countdown ran out,
	/// false when the player jumped.
	/// </summary>
	public static bool beRocketBehindShot=true;
	/// <summary>
	/// Sets the lock icons for R levels 3 to 5 and YT levels 1 to 5 before Start runs. Each icon
	/// shows its unlocked or locked sprite from the Global unlock flags; with Global.IFTEST every
	/// icon shows as unlocked.
	/// </summary>
	void Awake()
	{
		if(!Global.IFTEST)
		{	ToShowLock(Global.IFR3,lockR3,"R_3","R_3_Lock");
			ToShowLock(Global.IFR4,lockR4,"R_4","R_4_Lock");
			ToShowLock(Global.IFR5,lockR5,"R_5","R_5_Lock");
			ToShowLock(Global.IFYT1,lockYT1,"YT_1","YT_1_Lock");
			ToShowLock(Global.IFYT2,lockYT2,"YT_2","YT_2_Lock");
			ToShowLock(Global.IFYT3,lockYT3,"YT_3","YT_3_Lock");
			ToShowLock(Global.IFYT4,lockYT4,"YT_4","YT_4_Lock");
			ToShowLock(Global.IFYT5,lockYT5,"YT_5","YT_5_Lock");
		}else
		{
			lockR3.spriteName="R_3";
			lockR4.spriteName="R_4";
			lockR5.spriteName="R_5";
			lockYT1.spriteName="YT_1";
			lockYT2.spriteName="YT_2";
			lockYT3.spriteName="YT_3";
			lockYT4.spriteName="YT_4";
			lockYT5.spriteName="YT_5";
		}
	}
	/// <summary>
	/// Resets the per-race state for a new scene. Many of these fields are static and keep their
	/// values across scene loads, so a field left out here would carry over from the previous race.
	/// </summary>
	private void Start ()
	{
		ifRocketSixOver=true;
		audio_SetUpRocket=GameObject.Find("SetUpRocket");
		ifCar0Alive=true;
		ifCar1Alive=true;
		ifCar2Alive=true;
		ifCar3Alive=true;
		ifCar4Alive=true;
		ifCar5Alive=true;

		ifRankBest=0;
		ifKillBest=0;
		ifTimeBest=0;
		perfectGold=0;
		
		//加载武器offset
		switch(Global.JQSTATE)
		{
		// Restores each slot's saved level by calling the handler that a tap on that level's
		// button runs, so the slot icon, the Global state and the visible model agree. Level 1 and
		// any other value leave the icons as they are.
		case 2:
			JiqiangButton2(jiqiangButton2);
			break;
		case 3:
			JiqiangButton3(jiqiangButton3);
			break;
		case 4:
			JiqiangButton4(jiqiangButton4);
			break;
		case 5:
			JiqiangButton5(jiqiangButton5);
			break;
		default:
			break;
		}
		switch(Global.ZLSTATE)
		{
		case 2:
			ZhuanlunButton2(zhuanlunButton2);
			break;
		case 3:
			ZhuanlunButton3(zhuanlunButton3);
			break;
		case 4:
			ZhuanlunButton4(zhuanlunButton4);
			break;
		case 5:
			ZhuanlunButton5(zhuanlunButton5);
			break;
		default:
			break;
		}
		switch(Global.RSTATE)
		{
		case 2:
			RocketButton2(rocketButton2);
			break;
		case 3:
			RocketButton3(rocketButton3);
			break;
		case 4:
			RocketButton4(rocketButton4);
			break;
		case 5:
			RocketButton5(rocketButton5);
			break;
		default:
		break;
		}
		switch(Global.YTSTATE)
		{
		case 2:
			YoutongButton2(youtongButton2);
			break;
		case 3:
			YoutongButton3(youtongButton3);
			break;
		case 4:
			YoutongButton4(youtongButton4);
			break;
		case 5:
			YoutongButton5(youtongButton5);
			break;
		default:
			break;
		}
		ifDeathArea=false;
		finishPoint=0;
		car0OK=false;
		car1OK=false;
		car2OK=false;
		car3OK=false;
		car4OK=false;
		car5OK=false;
		circleCar0=0;
		circleCar1=0;
		circleCar2=0;
		circleCar3=0;
		circleCar4=0;
		circleCar5=0;
		// Shared through the static nma field.
		nma=this.gameObject.GetComponent<NavMeshAgent>();

		// ScreenshotManager reports finished saves through these events; the handlers only set
		// flags.
		ScreenshotManager.ScreenshotFinishedSaving+=ScreenshotSaved;
		ScreenshotManager.ImageFinishedSaving+=ImageSaved;
		// Height and distance used by the camera follow during the race.
		SmoothFollow.height=1.5f;
		SmoothFollow.distance=5;

		roadTrigger=false;
		areaTrigger=false;
		roadCar0=false;
		roadCar1=false;
		roadCar2=false;
		roadCar3=false;
		roadCar4=false;
		roadCar5=false;
		Option.gameObject.SetActive(false);
		gameOverUp.gameObject.SetActive(false);
		gameOverAllLabel.SetActive(false);
		EnglishOrChinese();
		// Start of the race clock that GameOver reads.
		timeBegin=(int)Time.realtimeSinceStartup;

		ifdrag1=false;
		ifdrag2=false;
		ifdrag3=false;
		ifdrag4=false;
		// Wires every NGUI handler. The coroutine does all its work before its first yield, so the
		// handlers are live when Start returns.
		StartCoroutine(GetButton());

		// Driving tuning. Speeds are in units per second; rotateSpeed is in degrees per second for
		// button and key turning.
		timSpeedInterval=0.2f;
		timGasInterval=0f;
		carSpeed=0;
		carSpeedMax=35;
		carSpeedMin=-10;
		rotateSpeed=45;
		bulletShotNum=0;
		cameraState=0;
		rayDis=0f;
		daodanShotNum=0;
		ifup=false;
		ifdown=false;
		ifFollow=false;
		ifstop=false;
		ifJQ=true;
		ifZL=true;
		ifR=true;
		ifYT=true;

		// Hide every pooled bullet until Shot places one.
		for(int i=0;i<bullets.Length;i++)
		{
			bullets[i].gameObject.SetActive(false);
		}

		// Periodic jobs, given as first delay and repeat in seconds: save every 5, rocket warning
		// roll every 5 from 10, target drop every 2 from 10, tip check every 1, pickup culling
		// every 2 from 5.
		InvokeRepeating("WriteDate",0,5);
		InvokeRepeating("IfCanBeRocketShot",10,5);
		InvokeRepeating("ClearTarget",10f,2f);
		InvokeRepeating("CheckIfFly",0f,1f);
		InvokeRepeating("DisGasAndRepair",5f,2f);

		// Pick this car's exhaust effect, thrown objects and beam ends by the digit in Global.TAG.
		// Any other tag only logs a message and leaves these fields unassigned.
		switch(Global.TAG)
		{
			case "Car0":
				
				_fireCarBack=fireCarBack[0];
				myBackBoom=backBoom[0];
				myBackNail=backNail[0];

				myThunderForward=thunderForward[0];
				myThunderBack=thunderBack[0];
				myThunderBackPoint=thunderBackPoint[0];
				break;
			case "Car1":
				
				_fireCarBack=fireCarBack[1];
				myBackBoom=backBoom[1];
				myBackNail=backNail[1];

				myThunderForward=thunderForward[1];
				myThunderBack=thunderBack[1];
				myThunderBackPoint=thunderBackPoint[1];
				break;
			case "Car2":
				
				_fireCarBack=fireCarBack[2];
				myBackBoom=backBoom[2];
				myBackNail=backNail[2];

				myThunderForward=thunderForward[2];
				myThunderBack=thunderBack[2];
				myThunderBackPoint=thunderBackPoint[2];
				break;
			case "Car3":
				
				_fireCarBack=fireCarBack[3];
				myBackBoom=backBoom[3];
				myBackNail=backNail[3];
				
				myThunderForward=thunderForward[3];
				myThunderBack=thunderBack[3];
				myThunderBackPoint=thunderBackPoint[3];
				break;
			case "Car4":
				
				_fireCarBack=fireCarBack[4];
				myBackBoom=backBoom[4];
				myBackNail=backNail[4];
				
				myThunderForward=thunderForward[4];
				myThunderBack=thunderBack[4];
				myThunderBackPoint=thunderBackPoint[4];
				break;
			case "Car5":
				
				_fireCarBack=fireCarBack[5];
				myBackBoom=backBoom[5];
				myBackNail=backNail[5];
				
				myThunderForward=thunderForward[5];
				myThunderBack=thunderBack[5];
				myThunderBackPoint=thunderBackPoint[5];
				break;
			default:
				Debug.Log("Global.tag error");
				break;
		}
	}
	
	
	/// <summary>
	/// Runs each frame in this order: keyboard shortcuts, dodge movement, rocket warning and jump
	/// roll, voices, tip recovery, beam, nail lock, game-over check, driving, weapon firing, bullet
	/// range culling. The order matters where a flag is written and read in the same frame. For
	/// example, SpeedUp runs before the ifstop and boost blocks, so it steers toward the
	/// carSpeedMax left by the tilt check or by the previous frame.
	/// </summary>
	void Update()
	{
		// Keyboard shortcuts: holding 5 sets Car5.blood to -1, and holding 0 does the same to the
		// player's own car.
		if(Input.GetKey(KeyCode.Alpha5))
		{
			Car5.blood=-1;
		}
		if(Input.GetKey(KeyCode.Alpha0))
		{
			switch(Global.TAG)
			{
			case "Car0":
				Car0.blood=-1;
				break;
			case "Car1":
				Car1.blood=-1;
				break;
			case "Car2":
				Car2.blood=-1;
				break;
			case "Car3":
				Car3.blood=-1;
				break;
			case "Car4":
				Car4.blood=-1;
				break;
			case "Car5":
				Car5.blood=-1;
				break;
			default:
				break;
			}
		}
		// Releasing 9 sets Car1 to Car5 to -1 blood and adds five kills, whatever the player's
		// tag.
		if(Input.GetKeyUp(KeyCode.Alpha9))
	    {
			Car1.blood=-1;
			Car2.blood=-1;
			Car3.blood=-1;
			Car4.blood=-1;
			Car5.blood=-1;
			EndLine.enemyKilledNum+=5;
		}
		// Keyboard driving: A and D turn at rotateSpeed, and W and S hold ifup and ifdown until
		// they are released.
		if(Input.GetKey(KeyCode.A))
		{
			TurnLeft();
		}
		if(Input.GetKey(KeyCode.D))
		{
			TurnRight();
		}
		if(Input.GetKey(KeyCode.W))
		{
			ifup=true;
		}
		if(Input.GetKeyUp(KeyCode.W))
		{
			ifup=false;
		}
		if(Input.GetKey(KeyCode.S))
		{
			ifdown=true;
		}
		if(Input.GetKeyUp(KeyCode.S))
		{
			ifdown=false;
		}

		//jump
		if(ifShiftLeft)
		{
			// During the 0.3 seconds of ShiftLeft the car moves forward and sideways at 10 units
			// per second, about 3 units each way in total, while yawing 15 degrees per second
			// toward the tilt side. With no tilt it goes right.
			transform.Translate(Vector3.forward*Time.deltaTime*10);
			if(Input.acceleration.x<0)
			{
				transform.Translate(Vector3.left*Time.deltaTime*10);
				transform.Rotate(Vector3.down*Time.deltaTime*15);
			}else if(Input.acceleration.x>0)
			{
				transform.Translate(Vector3.right*Time.deltaTime*10);
				transform.Rotate(Vector3.up*Time.deltaTime*15);
			}else
			{
				transform.Translate(Vector3.right*Time.deltaTime*10);
				transform.Rotate(Vector3.up*Time.deltaTime*15);
			}
			// The dodge sound object stays active during the shift and is switched off only after
			// it finishes playing.
			dogea.gameObject.SetActive(true);
		}else if(!dogea.isPlaying)
		{
			dogea.gameObject.SetActive(false);
		}
		if(ifShiftRight)
		{
		}
		// At test step 11 the warning restarts every frame, so the lock marker stays up and the
		// countdown keeps running.
		if(Global.TESTSTATE==11)
		{
			ifMissRocket=false;
			if(timNailSpeedDown<0)
			{
				buttonJump.SetActive(true);
			}
			Locked.SetActive(true);
			ifRocketBehindTimeDown=true;
		}
		// The warning countdown runs only while a warning is active.
		if(ifRocketBehindTimeDown)
		{
			rocketBehindTime-=Time.deltaTime;
		}
		// The warning expired without a jump: launch the rocket as a hit and rearm the countdown
		// at 2.5 seconds for the next warning.
		if(rocketBehindTime<0)
		{
			ifMissRocket=false;
			beRocketBehindShot=true;
			RocketBehind();
			ifJump=false;
			ifRocketBehindTimeDown=false;
			rocketBehindTime=2.5f;
		}
		// Jump pressed: roll 1 to 99 and dodge when the roll is below 40 plus the player level.
		// Example: at level 10, rolls 1 to 49 dodge, 49 chances in 99; from level 60 every roll
		// dodges. The rocket is launched either way, flagged as not meant to hit.
		if(ifJump)
		{
			int a=UnityEngine.Random.Range(1,100);
			if(a<40+Global.PLAYERLEVEL)
			{
				ifMissRocket=true;
			}
			beRocketBehindShot=false;
			RocketBehind();
			ifJump=false;
			ifRocketBehindTimeDown=false;
			rocketBehindTime=2.5f;
		}

		// While a warning runs, the Locked marker stays up; with no warning, both the marker and
		// the jump button are hidden.
		if(ifRocketBehindTimeDown)
		{
			Locked.SetActive(true);
			if(timNailSpeedDown>=0)
			{
				buttonJump.SetActive(true);
			}
		}else
		{
			Locked.SetActive(false);
			buttonJump.SetActive(false);
		}
		// Apply any held turn button.
		TurnLeftOrRight();
		// Voice lines: at most one pending call of each, so a line is considered 3 seconds after
		// firing starts and 1 second after a hit.
		if(ifShotting)
		{
			if(!IsInvoking("AudioPlayerFire"))
			{
				Invoke("AudioPlayerFire",3);
			}
			 
		}
		if(ifBeShotted)
		{
			if(!IsInvoking("AudioBeShot"))
			{
				Invoke("AudioBeShot",1);
			}
		}
		// Silence the crew voice object once the player's own car drops below 0 blood.
		switch(Global.TAG)
		{
		case "Car0":
			if(Car0.blood<0)
			{
				peopleVoice.SetActive(false);
			}
			break;
		case "Car1":
			if(Car1.blood<0)
			{
				peopleVoice.SetActive(false);
			}
			break;
		case "Car2":
			if(Car2.blood<0)
			{
				peopleVoice.SetActive(false);
			}
			break;
		case "Car3":
			if(Car3.blood<0)
			{
				peopleVoice.SetActive(false);
			}
			break;
		case "Car4":
			if(Car4.blood<0)
			{
				peopleVoice.SetActive(false);
			}
			break;
		case "Car5":
			if(Car5.blood<0)
			{
				peopleVoice.SetActive(false);
			}
			break;
		default:
			break;
		}
		// After more than five tipped checks in a row (at least six seconds), clear pitch and roll
		// so the car stands upright again and keeps its heading.
		if(flyCount>5)
		{
			transform.eulerAngles=new Vector3(0,transform.eulerAngles.y,0);
		}

		// Beam drawing: the near end is pinned to this car's back point, and the far end jumps to
		// the target's point every frame, because a Lerp with t of 1 returns the target position.
		// Without a link, the far end collapses onto the near end.
		if(ifConn)
		{
			thunderWeapon.SetActive(true);
			myThunderForward.position=myThunderBackPoint.position;
			myThunderBack.position=Vector3.Lerp(myThunderBack.position,targetThunderForward.position,1);
		}else
		{
			thunderWeapon.SetActive(false);
			myThunderBack.position=myThunderForward.position;
		}

		// Nail lock: TimSlow lowers the timer once a second, and NailMakeCarDown forces the stop
		// on the next frame. The label shows the remaining seconds and is cleared when the lock
		// ends.
		if(timNailSpeedDown>=0)
		{
			if(!IsInvoking("TimSlow"))
			{
				Invoke("TimSlow",1);
			}
			Invoke("NailMakeCarDown",Time.deltaTime);
			slowBuff.text="You Are Locked For "+timNailSpeedDown+" S";
		}else
		{
			slowBuff.text=string.Empty;
		}
		// Escape clears every PlayerPrefs key.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			PlayerPrefs.DeleteAll();
			Debug.Log("数据清空了");
		}
		
		// First frame of game over: run GameOver once.
		if(EnemyMes.GAMEOVER&&!ifOver)
		{
			ifOver=true;
			GameOver();
		}
		// Tilting the device forward past 0.3 while not nailed releases a full stop and resets the
		// top speed: 48 when boosting with gas, 35 otherwise.
		if(Input.acceleration.y>0.3f&&timNailSpeedDown<0)
		{
			ifstop=false;
			if(ifup&&Global.GAS>0&&timNailSpeedDown<0)
			{
				carSpeedMax=48;
			}else
			{
				carSpeedMax=35;
			}
		}
		
		
		// The rolling wheels spin 400 degrees per second for each unit of speed, so they turn
		// backwards in reverse.
		leftWheel.Rotate(Vector3.up*Time.deltaTime*400*carSpeed);
		rightWheel.Rotate(Vector3.up*Time.deltaTime*400*carSpeed);
		// Tilt steering and forward motion run only while S4BG.ifRace is true. A tilt of 0.5 turns
		// the car 55 degrees per second.
		if(S4BG.ifRace)
		{
			transform.Rotate(Vector3.up*Time.deltaTime*Input.acceleration.x*110);
			// The steering wheels ease toward 25 degrees right, 25 degrees left or straight,
			// depending on tilt beyond 0.1 or the arrow keys. Each frame LerpAngle moves them a
			// share of 2 times Time.deltaTime of the remaining angle.
			if(Input.acceleration.x>0.1f||Input.GetKey(KeyCode.RightArrow))
			{
				leftWheel_NoMove.localEulerAngles=new Vector3(leftWheel_NoMove.localEulerAngles.x,Mathf.LerpAngle(leftWheel_NoMove.localEulerAngles.y,25,Time.deltaTime*2),leftWheel_NoMove.localEulerAngles.z);
				rightWheel_NoMove.localEulerAngles=new Vector3(rightWheel_NoMove.localEulerAngles.x,Mathf.LerpAngle(rightWheel_NoMove.localEulerAngles.y,25,Time.deltaTime*2),rightWheel_NoMove.localEulerAngles.z);
			}
			else if(Input.acceleration.x<-0.1f||Input.GetKey(KeyCode.LeftArrow))
			{
				leftWheel_NoMove.localEulerAngles=new Vector3(leftWheel_NoMove.localEulerAngles.x,Mathf.LerpAngle(leftWheel_NoMove.localEulerAngles.y,-25,Time.deltaTime*2),leftWheel_NoMove.localEulerAngles.z);
				rightWheel_NoMove.localEulerAngles=new Vector3(rightWheel_NoMove.localEulerAngles.x,Mathf.LerpAngle(rightWheel_NoMove.localEulerAngles.y,-25,Time.deltaTime*2),rightWheel_NoMove.localEulerAngles.z);
			}else
			{
				leftWheel_NoMove.localEulerAngles=new Vector3(leftWheel_NoMove.localEulerAngles.x,Mathf.LerpAngle(leftWheel_NoMove.localEulerAngles.y,0,Time.deltaTime*2),leftWheel_NoMove.localEulerAngles.z);
				rightWheel_NoMove.localEulerAngles=new Vector3(rightWheel_NoMove.localEulerAngles.x,Mathf.LerpAngle(rightWheel_NoMove.localEulerAngles.y,0,Time.deltaTime*2),rightWheel_NoMove.localEulerAngles.z);
			}
			// Move forward in local space at carSpeed units per second.
			transform.Translate(Vector3.forward*carSpeed*Time.deltaTime);
		}
		// Skip SpeedUp while braking, so it does not push the speed back up.
		if(!ifdown)
		{

			SpeedUp();
		}
		// A full stop keeps the target at 0 for the next SpeedUp.
		if(ifstop)
		{
			carSpeedMax=0;
		}
		// With no gas the boost request is dropped, so the block below falls back to a top speed
		// of 35.
		if(Global.GAS<=0)
		{
			ifup=false;
		}
		// Boost: exhaust on, top speed 48, one unit of gas per second. Example: a boost held from
		// the race start with GAS at 3 spends units at 0, 1 and 2 seconds; gas is then 0 and ifup
		// is cleared on the next frame.
		if(ifup&&timNailSpeedDown<0)
		{

			if(Global.GAS>0)
			{
				_fireCarBack.SetActive(true);
				carSpeedMax=48;
				timGasInterval-=Time.deltaTime;
				if(timGasInterval<0)
				{
					Global.GAS--;
					timGasInterval=1f;
				}
			}else
			{
				carSpeedMax=35;
			}
		}else if(!ifstop&&timNailSpeedDown<0)
		{
			// Not boosting and not stopped: exhaust off and normal top speed. While stopped, the 0
			// set above stays in place.
			_fireCarBack.SetActive(false);
			carSpeedMax=35;
		}else if(ifstop)
		{
			_fireCarBack.SetActive(false);
		}
		//SpeedDown
		if(ifdown)
		{
			// The grace timer counts down only while the brake is held and resets to 0.3 on
			// release, so short taps neither sound nor slow the car.
			delaySpeedDownTime-=Time.deltaTime;
			if(!AudiospeedDown.isPlaying&&delaySpeedDownTime<0)
			{
				AudiospeedDown.Play();
			}
		}else
		{
			delaySpeedDownTime=0.3f;
		}
		// After the grace period, take 4 off the speed every 0.2 seconds while it is above
		// carSpeedMin. Example: from 35 the speed passes 0 after 9 steps, reaching -1, and stops
		// at -13, the first value not above -10.
		if(ifdown&&carSpeed>carSpeedMin&&delaySpeedDownTime<0)
		{
			if(!IsInvoking("SpeedDown"))
			{
				Invoke("SpeedDown",0.2f);
			}
			ifstop=false;
		}
		

		//通用
		if(Input.GetKeyDown(KeyCode.Home))
		{
			// Home, or Escape on Android, saves and hands over to the exit UI through HomeToEnd.
			StartCoroutine(HomeToEnd());
		}
		if(Application.platform==RuntimePlatform.Android&&Input.GetKeyDown(KeyCode.Escape))
		{

			StartCoroutine(HomeToEnd());
		}
		// Space pauses and 1 resumes, the same as the pause and continue buttons.
		if(Input.GetKeyUp(KeyCode.Space))
		{
			Pause();
		}
		if(Input.GetKeyUp(KeyCode.Alpha1))
		{
			Continue();
		}
		// A tap or click tries to lock the car under the pointer.
		if(Input.GetMouseButtonDown(0))
		{
			TargetChoice();
		}
		// ZL firing while its button is held during a race. Only one IEShot is ever pending, so
		// the level sets the time between shots: 0.1 seconds at level 1 down to 0.06 at level 5.
		// The JQ block below uses the same IEShot call, so holding both buttons gives one shot
		// stream, and Shot favours JQ.
		if(ifZhuanlun&&!EnemyMes.GAMEOVER&&S4BG.ifRace)
		{
			if(!IsInvoking("IEShot"))
			{
				switch(Global.ZLSTATE)
				{
				case 1:
					Invoke("IEShot",0.1f);
					break;
				case 2:
					Invoke("IEShot",0.09f);
					break;
				case 3:
					Invoke("IEShot",0.08f);
					break;
				case 4:
					Invoke("IEShot",0.07f);
					break;
				case 5:
					Invoke("IEShot",0.06f);
					break;
				default:
					break;
				}
			}
			// Loop the level's firing sound while the last ammo check succeeded; releasing the
			// button stops all five loops.
			if(Global.ZLSTATE==1&&ifZL)
			{
				if(!audioS_ZL[0].isPlaying)
				{
					audioS_ZL[0].Play();
				}
			}else if(Global.ZLSTATE==2&&ifZL)
			{
				if(!audioS_ZL[1].isPlaying)
				{
					audioS_ZL[1].Play();
				}
			}else if(Global.ZLSTATE==3&&ifZL)
			{
				if(!audioS_ZL[2].isPlaying)
				{
					audioS_ZL[2].Play();
				}
			}else if(Global.ZLSTATE==4&&ifZL)
			{
				if(!audioS_ZL[3].isPlaying)
				{
					audioS_ZL[3].Play();
				}
			}else if(Global.ZLSTATE==5&&ifZL)
			{
				if(!audioS_ZL[4].isPlaying)
				{
					audioS_ZL[4].Play();
				}
			}
		}else
		{
			audioS_ZL[0].Stop();
			audioS_ZL[1].Stop();
			audioS_ZL[2].Stop();
			audioS_ZL[3].Stop();
			audioS_ZL[4].Stop();
		}
		// JQ firing works the same way with longer intervals, 0.18 seconds at level 1 down to 0.1
		// at level 5.
		if(ifJiqiang&&!EnemyMes.GAMEOVER&&S4BG.ifRace)
		{	

			if(!IsInvoking("IEShot"))
			{
				switch(Global.JQSTATE)
				{
				case 1:
					Invoke("IEShot",0.18f);
					break;
				case 2:
					Invoke("IEShot",0.16f);
					break;
				case 3:
					Invoke("IEShot",0.14f);
					break;
				case 4:
					Invoke("IEShot",0.12f);
					break;
				case 5:
					Invoke("IEShot",0.1f);
					break;
				default:break;	
				}
			}
			if(Global.JQSTATE==1&&ifJQ)
			{
				if(!audioS_JQ[0].isPlaying)
				{
					audioS_JQ[0].Play();
				}
			}else if(Global.JQSTATE==2&&ifJQ)
			{
				if(!audioS_JQ[1].isPlaying)
				{
					audioS_JQ[1].Play();
				}
			}else if(Global.JQSTATE==3&&ifJQ)
			{
				if(!audioS_JQ[2].isPlaying)
				{
					audioS_JQ[2].Play();
				}
			}else if(Global.JQSTATE==4&&ifJQ)
			{
				if(!audioS_JQ[3].isPlaying)
				{
					audioS_JQ[3].Play();
				}
			}else if(Global.JQSTATE==5&&ifJQ)
			{
				if(!audioS_JQ[4].isPlaying)
				{
					audioS_JQ[4].Play();
				}
			}
		}else
		{
			
			audioS_JQ[0].Stop();
			audioS_JQ[1].Stop();
			audioS_JQ[2].Stop();
			audioS_JQ[3].Stop();
			audioS_JQ[4].Stop();
		}
		// Hide pooled bullets that are rayDis or more away from rayPoint. Nothing is hidden while
		// rayDis is 0 or less.
		for(int i=0;i<bullets.Length;i++)
		{
			if(rayDis>0)
			{
				if(Vector3.Distance(bullets[i].position,rayPoint.position)>=rayDis)
				{
					bullets[i].gameObject.SetActive(false);
				}
			}
		}
	}
	
	/// <summary>
	/// Jump button: starts the dodge roll through IfJump and the 0.3-second sideways shift, then
	/// hides itself so it works once per warning. At test step 12 it also resumes time.
	/// </summary>
	private void ButtonJump(GameObject g)
	{
		if(Global.IFTEST)
		{
			if(Global.TESTSTATE==12)
			{
				Time.timeScale=1;
			}
			
		}
		StartCoroutine(IfJump());
		StartCoroutine(ShiftLeft());
		buttonJump.SetActive(false);
	}
	/// <summary>
	/// Holds the sideways dodge in Update for 0.3 seconds.
	/// </summary>
	IEnumerator ShiftLeft()
	{
		ifShiftLeft=true;
		yield return new WaitForSeconds(0.3f);
		ifShiftLeft=false;
	}
	/// <summary>
	/// Only raises the static ifJump; Update does the roll.
	/// </summary>
	IEnumerator IfJump()
	{
		ifJump=true;
		yield return 0;
	}
	/// <summary>
	/// Steps carSpeed by 2 toward carSpeedMax once every 0.2 seconds. Climbing needs S4BG.ifRace.
	/// Dropping is skipped while boosting and goes 4 at a time under the nail lock. Because each
	/// step is 2, an odd target is never met exactly: with carSpeedMax at 35, the speed alternates
	/// between 34 and 36.
	/// </summary>
	private void SpeedUp()
	{

		timSpeedInterval-=Time.deltaTime;
		if(carSpeed<carSpeedMax&&timSpeedInterval<0&&S4BG.ifRace)
		{
			carSpeed+=2;
			timSpeedInterval=0.2f;
		}else if(carSpeed>carSpeedMax&&timSpeedInterval<0&&!ifup)
		{
			if(timNailSpeedDown<0)
			{
				carSpeed-=2;
			}else
			{
				carSpeed-=4;
			}
			timSpeedInterval=0.2f;
		}
	}
	/// <summary>
	/// A single brake step of 4, scheduled by Update every 0.2 seconds while braking.
	/// </summary>
	private void SpeedDown()
	{
		carSpeed-=4;
	}
	/// <summary>
	/// Yaw right at rotateSpeed degrees per second (45 after Start); TurnLeft is the mirror.
	/// </summary>
	private void TurnRight()
	{
		transform.Rotate(Vector3.up*Time.deltaTime*rotateSpeed);
	}
	private void TurnLeft()
	{
		transform.Rotate(Vector3.down*Time.deltaTime*rotateSpeed);
	}
	/// <summary>
	/// onPress handler: pressing holds a left turn and releasing returns to centre. At test step 1
	/// with time paused, it also resumes time and moves to step 2.
	/// </summary>
	private void ButtonTurnLeft(GameObject g,bool ifPress)
	{
		if(ifPress)
		{
			turnState=TurnState.left;
			if(Time.timeScale==0)
			{
				if(Global.TESTSTATE==1&&Global.IFTEST)
				{
					Time.timeScale=1;
					Global.TESTSTATE=2;
				}
			}
		}else
		{
			turnState=TurnState.center;
		}
	}
	/// <summary>
	/// onPress handler for the right turn, with no test step.
	/// </summary>
	private void ButtonTurnRight(GameObject g,bool ifPress)
	{
		if(ifPress)
		{
			turnState=TurnState.right;
		}else
		{
			turnState=TurnState.center;
		}
	}
	/// <summary>
	/// Called from Update every frame to turn while a turn button is held.
	/// </summary>
	void TurnLeftOrRight()
	{
		
		switch(turnState)
		{
		case TurnState.center:
			break;
		case TurnState.left:
			TurnLeft();
			break;
		case TurnState.right:
			TurnRight();
			break;
		}
	}

	/// <summary>
	/// One gun shot, started by IEShot. It first spends a round of the held slot's level, then
	/// places the next pooled bullet at the muzzle with a small random spread, aimed at
	/// daodanTarget or straight ahead. Next it casts a 1000-unit ray from rayPoint for hit effects;
	/// a hit on a car also makes that car the lock target for every weapon. If no round was spent,
	/// it opens the shop, which freezes time.
	/// </summary>
	IEnumerator Shot()
	{
		//炮弹
		//武器状态的选择判断
		if(ifJiqiang)
		{
			// Clearing the other slot's flag leaves only the held slot able to fire below.
			ifZL=false;
			// Each case follows the same ammo steps with its own counters; levels 2 to 5 differ
			// only in their Global fields and numbers.
			switch(Global.JQSTATE)
			{
			case 1:
				// RIGHTCORNERNUMBER records the item, with tens for the slot (1 JQ, 2 ZL, 3 R, 4
				// YT) and units for the level; ToLockYes reads it. CURRENTPRICE takes that item's
				// price.
				Global.RIGHTCORNERNUMBER=11;
				Global.CURRENTPRICE=Global.PJIQIANG1;
				// Two-level ammo. While DXJQ1 is above 1, each shot takes one from Njq1; when Njq1
				// is at 1, the shot instead takes one from DXJQ1 and refills Njq1 to NJQ1. On the
				// last DXJQ1, a shot needs Njq1 above 0, and at 0 ifJQ turns false. Example: DXJQ1
				// 2 and Njq1 1 fires and leaves DXJQ1 at 1 with Njq1 equal to NJQ1.
				if(Global.DXJQ1>1)
				{
					ifJQ=true;
					if(Global.Njq1>1)
					{
						Global.Njq1--;
					}else
					{
						Global.DXJQ1--;
						Global.Njq1=Global.NJQ1;
					}
				}else if(Global.DXJQ1==1)
				{
					if(Global.Njq1>0)
					{
						ifJQ=true;
						Global.Njq1--;
					}else
					{
						ifJQ=false;
					}
				}else
				{
					ifJQ=false;
				}
				break;
			case 2:
				Global.RIGHTCORNERNUMBER=12;
				Global.CURRENTPRICE=Global.PJIQIANG2;
				if(Global.DXJQ2>1)
				{
					ifJQ=true;
					if(Global.Njq2>1)
					{
						Global.Njq2--;
					}else
					{
						Global.DXJQ2--;
						Global.Njq2=Global.NJQ2;
					}
				}else if(Global.DXJQ2==1)
				{
					if(Global.Njq2>0)
					{
						ifJQ=true;
						Global.Njq2--;
					}else
					{
						ifJQ=false;
					}
				}else
				{
					ifJQ=false;
				}
				break;
			case 3:
				Global.RIGHTCORNERNUMBER=13;
				Global.CURRENTPRICE=Global.PJIQIANG3;
				if(Global.DXJQ3>1)
				{
					ifJQ=true;
					if(Global.Njq3>1)
					{
						Global.Njq3--;
					}else
					{
						Global.DXJQ3--;
						Global.Njq3=Global.NJQ3;
					}
				}else if(Global.DXJQ3==1)
				{
					if(Global.Njq3>0)
					{
						ifJQ=true;
						Global.Njq3--;
					}else
					{
						ifJQ=false;
					}
				}else
				{
					ifJQ=false;
				}
				break;
			case 4:
				Global.RIGHTCORNERNUMBER=14;
				Global.CURRENTPRICE=Global.PJIQIANG4;
				if(Global.DXJQ4>1)
				{
					ifJQ=true;
					if(Global.Njq4>1)
					{
						Global.Njq4--;
					}else
					{
						Global.DXJQ4--;
						Global.Njq4=Global.NJQ4;
					}
				}else if(Global.DXJQ4==1)
				{
					if(Global.Njq4>0)
					{
						ifJQ=true;
						Global.Njq4--;
					}else
					{
						ifJQ=false;
					}
				}else
				{
					ifJQ=false;
				}
				break;
			case 5:
				Global.RIGHTCORNERNUMBER=15;
				Global.CURRENTPRICE=Global.PJIQIANG5;
				if(Global.DXJQ5>1)
				{
					ifJQ=true;
					if(Global.Njq5>1)
					{
						Global.Njq5--;
					}else
					{
						Global.DXJQ5--;
						Global.Njq5=Global.NJQ5;
					}
				}else if(Global.DXJQ5==1)
				{
					if(Global.Njq5>0)
					{
						ifJQ=true;
						Global.Njq5--;
					}else
					{
						ifJQ=false;
					}
				}else
				{
					ifJQ=false;
				}
				break;
			default:
				break;
			}
			// Show the muzzle flash only when a round was spent.
			if(ifJQ)
			{
				gunFireJQ.gameObject.SetActive(true);
			}
		}else if(ifZhuanlun)
		{
			ifJQ=false;
			// Same ammo steps as the JQ slot, with the ZL counters and item numbers 21 to 25.
			switch(Global.ZLSTATE)
			{
			case 1:
				Global.RIGHTCORNERNUMBER=21;
				Global.CURRENTPRICE=Global.PZHUANLUN1;
				if(Global.DXZL1>1)
				{
					ifZL=true;
					if(Global.Nzl1>1)
					{
						Global.Nzl1--;
					}else
					{
						Global.DXZL1--;
						Global.Nzl1=Global.NZL1;
					}
				}else if(Global.DXZL1==1)
				{
					if(Global.Nzl1>0)
					{
						ifZL=true;
						Global.Nzl1--;
					}else
					{
						ifZL=false;
					}
				}else
				{
					ifZL=false;
				}
				break;
			case 2:
				Global.RIGHTCORNERNUMBER=22;
				Global.CURRENTPRICE=Global.PZHUANLUN2;
				if(Global.DXZL2>1)
				{
					ifZL=true;
					if(Global.Nzl2>1)
					{
						Global.Nzl2--;
					}else
					{
						Global.DXZL2--;
						Global.Nzl2=Global.NZL2;
					}
				}else if(Global.DXZL2==1)
				{
					if(Global.Nzl2>0)
					{
						ifZL=true;
						Global.Nzl2--;
					}else
					{
						ifZL=false;
					}
				}else
				{
					ifZL=false;
				}
				break;
			case 3:
				Global.RIGHTCORNERNUMBER=23;
				Global.CURRENTPRICE=Global.PZHUANLUN3;
				if(Global.DXZL3>1)
				{
					ifZL=true;
					if(Global.Nzl3>1)
					{
						Global.Nzl3--;
					}else
					{
						Global.DXZL3--;
						Global.Nzl3=Global.NZL3;
					}
				}else if(Global.DXZL3==1)
				{
					if(Global.Nzl3>0)
					{
						ifZL=true;
						Global.Nzl3--;
					}else
					{
						ifZL=false;
					}
				}else
				{
					ifZL=false;
				}
				break;
			case 4:
				Global.RIGHTCORNERNUMBER=24;
				Global.CURRENTPRICE=Global.PZHUANLUN4;
				if(Global.DXZL4>1)
				{
					ifZL=true;
					if(Global.Nzl4>1)
					{
						Global.Nzl4--;
					}else
					{
						Global.DXZL4--;
						Global.Nzl4=Global.NZL4;
					}
				}else if(Global.DXZL4==1)
				{
					if(Global.Nzl4>0)
					{
						ifZL=true;
						Global.Nzl4--;
					}else
					{
						ifZL=false;
					}
				}else
				{
					ifZL=false;
				}
				break;
			case 5:
				Global.RIGHTCORNERNUMBER=25;
				Global.CURRENTPRICE=Global.PZHUANLUN5;
				if(Global.DXZL5>1)
				{
					ifZL=true;
					if(Global.Nzl5>1)
					{
						Global.Nzl5--;
					}else
					{
						Global.DXZL5--;
						Global.Nzl5=Global.NZL5;
					}
				}else if(Global.DXZL5==1)
				{
					if(Global.Nzl5>0)
					{
						ifZL=true;
						Global.Nzl5--;
					}else
					{
						ifZL=false;
					}
				}else
				{
					ifZL=false;
				}
				break;
			default:
				break;
			}
			if(ifZL)
			{
				gunFireZL.gameObject.SetActive(true);
			}
		}
		// ZL is tested first, but after the flag clearing above, only the held slot's flag can be
		// true following a successful check.
		if(ifZL)
		{
			// Advance the pool index before use, so the first shot uses index 1 and index 0
			// follows the last entry.
			if(bulletShotNum<bullets.Length-1)
			{
				bulletShotNum+=1;
			}else
			{
				bulletShotNum=0;
			}
			// Aim at the lock target's centre when there is one; otherwise along the car's
			// heading.
			if(daodanTarget)
			{
				zhuanlunPoint.transform.LookAt(daodanTarget.transform.position);
			}else
			{
				zhuanlunPoint.transform.rotation=transform.rotation;
			}
			// Add up to 1.5 degrees of random spread to pitch and yaw; roll is set to zero.
			zhuanlunPoint.transform.rotation=Quaternion.Euler(zhuanlunPoint.transform.eulerAngles.x+UnityEngine.Random.Range(-1.5f,1.5f),zhuanlunPoint.transform.eulerAngles.y+UnityEngine.Random.Range(-1.5f,1.5f),0);
			bullets[bulletShotNum].transform.position=zhuanlunPoint.position;
			bullets[bulletShotNum].transform.rotation=zhuanlunPoint.rotation;
			bullets[bulletShotNum].gameObject.SetActive(true);

			// The ray takes its own offset from the muzzle angles, -2 to 2 whole degrees per axis
			// because integer Random.Range excludes the upper bound. So what the ray hits can
			// differ by a few degrees from where the visible bullet flies.
			if(daodanTarget)
			{
				rayPoint.transform.LookAt(daodanTarget.transform.position);
			}else
			{
				rayPoint.transform.rotation=transform.rotation;
			}
			rayPoint.transform.rotation=Quaternion.Euler(zhuanlunPoint.transform.eulerAngles.x+UnityEngine.Random.Range(-2,3),zhuanlunPoint.transform.eulerAngles.y+UnityEngine.Random.Range(-2,3),0);
		}else if(ifJQ)
		{
			if(bulletShotNum<bullets.Length-1)
			{
				bulletShotNum+=1;
			}else
			{
				bulletShotNum=0;
			}
			if(daodanTarget)
			{
				jiqiangPoint.transform.LookAt(daodanTarget.transform.position);
			}else
			{
				jiqiangPoint.transform.rotation=transform.rotation;
			}
			jiqiangPoint.transform.rotation=Quaternion.Euler(jiqiangPoint.transform.eulerAngles.x+UnityEngine.Random.Range(-1.5f,1.5f),jiqiangPoint.transform.eulerAngles.y+UnityEngine.Random.Range(-1.5f,1.5f),0);
			bullets[bulletShotNum].transform.position=jiqiangPoint.position;
			
			bullets[bulletShotNum].transform.rotation=jiqiangPoint.rotation;
			bullets[bulletShotNum].gameObject.SetActive(true);
			if(daodanTarget)
			{
				rayPoint.transform.LookAt(daodanTarget.transform.position);
			}else
			{
				rayPoint.transform.rotation=transform.rotation;
			}
			rayPoint.transform.rotation=Quaternion.Euler(jiqiangPoint.transform.eulerAngles.x+UnityEngine.Random.Range(-2,3),jiqiangPoint.transform.eulerAngles.y+UnityEngine.Random.Range(-2,3),0);
		}else
		{
			// Neither gun spent a round: open the shop.
			SetShopTrue();
		}
		
		// The ray decides what was hit; the pooled bullet is only visual. RaycastHit.collider is
		// null when nothing lies within 1000 units.
		Ray ray=new Ray(rayPoint.position,rayPoint.transform.forward);
		RaycastHit hit;
		Physics.Raycast(ray,out hit,1000);
		if(hit.collider)
		{
			if(ifJQ||ifZL)
			{
				if(hit.collider.tag=="Car1"
				   ||hit.collider.tag=="Car2"
				   ||hit.collider.tag=="Car3"
				   ||hit.collider.tag=="Car4"
				   ||hit.collider.tag=="Car5"
				   ||hit.collider.tag=="Car0"
				   ||hit.collider.tag=="UH34")
				{
					// Reuse the five hit effects in turn. Switching an effect off and on again
					// restarts it at the new point.
					if(bulletParticleIndex<4)
					{
						bulletParticleIndex++;
					}else
					{
						bulletParticleIndex=0;
					}
					particle_bullet[bulletParticleIndex].gameObject.SetActive(false);
					particle_bullet[bulletParticleIndex].transform.position=hit.point;
					particle_bullet[bulletParticleIndex].gameObject.SetActive(true);
					// A gun hit on a car locks that car for every weapon; a UH34 hit leaves the
					// target unchanged.
					switch(hit.collider.tag)
					{
					case "Car0":
						daodanTarget=Car0Centre;
						break;
					case "Car1":
						daodanTarget=Car1Centre;
						break;
					case "Car2":
						daodanTarget=Car2Centre;
						break;
					case "Car3":
						daodanTarget=Car3Centre;
						break;
					case "Car4":
						daodanTarget=Car4Centre;
						break;
					case "Car5":
						daodanTarget=Car5Centre;
						break;
					default:
						break;
					}
				}else if(ifJQ||ifZL)
				{
					// Any other collider outside the tags listed here gets an impact effect that
					// is destroyed after 0.8 seconds.
					if(hit.collider.tag!="Floor"
					   &&hit.collider.tag!="ToBreakWall"
					   &&hit.collider.tag!="ENDLINE"
					   &&hit.collider.tag!="FINISHLINE"
					   &&hit.collider.tag!="Car0Bullet"
					   &&hit.collider.tag!="Car1Bullet"
					   &&hit.collider.tag!="Car2Bullet"
					   &&hit.collider.tag!="Car3Bullet"
					   &&hit.collider.tag!="Car4Bullet"
					   &&hit.collider.tag!="Car5Bullet"
					   &&hit.collider.tag!="AREA"
					   &&hit.collider.tag!="Gas"
					   &&hit.collider.tag!="Repair1"
					   &&hit.collider.tag!="Repair2"
					   &&hit.collider.tag!="ROAD")
					{
						GameObject g=Instantiate(particle_bullet_sand,hit.point,transform.rotation) as GameObject;
						Destroy(g,0.8f);
					}
				}
			}

				
		}
		yield return 0;
	}
	
	/// <summary>
	/// Wrapper so Update can schedule Shot with Invoke and use IsInvoking to keep one shot pending.
	/// </summary>
	private void IEShot()
	{
		StartCoroutine(Shot());
	}
	
	/// <summary>
	/// Fires the R slot. It spends one rocket of the current level, using the same two-level
	/// counters as the guns, and plays the loading sound. For a locked level 3 to 5 it opens the
	/// unlock dialog with the diamond price instead. A spent rocket reuses the next pooled rocket
	/// at daodanPoint; if none was spent, an unlocked level opens the shop.
	/// </summary>
	void DaodanShot()
	{
		switch(Global.RSTATE)
		{
		case 1:
			Global.RIGHTCORNERNUMBER=31;
			Global.CURRENTPRICE=Global.PROCKET1;
			if(Global.DXR1>1)
			{
				ifR=true;
				if(Global.Nr1>1)
				{
					Global.Nr1--;
				}else
				{
					Global.DXR1--;
					Global.Nr1=Global.NR1;
				}
				audio_SetUpRocket.GetComponent<AudioSource>().PlayOneShot(audio_SetUpRocket.GetComponent<AudioSource>().clip);
			}else if(Global.DXR1==1)
			{
				if(Global.Nr1>0)
				{
					ifR=true;
					Global.Nr1--;
					audio_SetUpRocket.GetComponent<AudioSource>().PlayOneShot(audio_SetUpRocket.GetComponent<AudioSource>().clip);
				}else
				{
					ifR=false;
				}
			}else
			{
				ifR=false;
			}
			break;
		case 2:
			Global.RIGHTCORNERNUMBER=32;
			Global.CURRENTPRICE=Global.PROCKET2;
			if(Global.DXR2>1)
			{
				ifR=true;
				if(Global.Nr2>1)
				{
					Global.Nr2--;
				}else
				{
					Global.DXR2--;
					Global.Nr2=Global.NR2;
				}
				audio_SetUpRocket.GetComponent<AudioSource>().PlayOneShot(audio_SetUpRocket.GetComponent<AudioSource>().clip);
			}else if(Global.DXR2==1)
			{
				if(Global.Nr2>0)
				{
					ifR=true;
					Global.Nr2--;
					audio_SetUpRocket.GetComponent<AudioSource>().PlayOneShot(audio_SetUpRocket.GetComponent<AudioSource>().clip);
				}else
				{
					ifR=false;
				}
			}else
			{
				ifR=false;
			}
			break;
		case 3:
			// Locked unless Global marks it unlocked or test mode is on. ToLock freezes time, and
			// the dialog text is given in Chinese and English.
			if(!Global.IFR3&&!Global.IFTEST)
			{
				Global.RIGHTCORNERNUMBER=33;
				ifR=false;
				ToLock();
				Global.SetTextChineseOrEnglish(labelToLock,"是否使用"+Global.PRICER3+" 钻石解锁这把枪","Unlock the gun will cost you "+Global.PRICER3+" diamonds");
			}else
			{
				Global.RIGHTCORNERNUMBER=33;
				Global.CURRENTPRICE=Global.PROCKET3;
				if(Global.DXR3>1)
				{
					ifR=true;
					if(Global.Nr3>1)
					{
						Global.Nr3--;
					}else
					{
						Global.DXR3--;
						Global.Nr3=Global.NR3;
					}
					audio_SetUpRocket.GetComponent<AudioSource>().PlayOneShot(audio_SetUpRocket.GetComponent<AudioSource>().clip);
				}else if(Global.DXR3==1)
				{
					if(Global.Nr3>0)
					{
						ifR=true;
						Global.Nr3--;
						audio_SetUpRocket.GetComponent<AudioSource>().PlayOneShot(audio_SetUpRocket.GetComponent<AudioSource>().clip);
					}else
					{
						ifR=false;
					}
				}else
				{
					ifR=false;
				}
			}
			break;
		case 4:
			if(!Global.IFR4&&!Global.IFTEST)
			{
				Global.RIGHTCORNERNUMBER=34;
				ifR=false;
				ToLock();
				Global.SetTextChineseOrEnglish(labelToLock,"是否使用"+Global.PRICER4+" 钻石解锁这把枪","Unlock the gun will cost you "+Global.PRICER4+" diamonds");
			}else
			{
				Global.RIGHTCORNERNUMBER=34;
				Global.CURRENTPRICE=Global.PROCKET4;
				if(Global.DXR4>1)
				{
					ifR=true;
					if(Global.Nr4>1)
					{
						Global.Nr4--;
					}else
					{
						Global.DXR4--;
						Global.Nr4=Global.NR4;
					}
					audio_SetUpRocket.GetComponent<AudioSource>().PlayOneShot(audio_SetUpRocket.GetComponent<AudioSource>().clip);
				}else if(Global.DXR4==1)
				{
					if(Global.Nr4>0)
					{
						ifR=true;
						Global.Nr4--;
						audio_SetUpRocket.GetComponent<AudioSource>().PlayOneShot(audio_SetUpRocket.GetComponent<AudioSource>().clip);
					}else
					{
						ifR=false;
					}
				}else
				{
					ifR=false;
				}
			}
			break;
		case 5:
			if(!Global.IFR5&&!Global.IFTEST)
			{
				Global.RIGHTCORNERNUMBER=35;
				ifR=false;
				ToLock();
				Global.SetTextChineseOrEnglish(labelToLock,"是否使用"+Global.PRICER5+" 钻石解锁这把枪","Unlock the gun will cost you "+Global.PRICER5+" diamonds");
			}else
			{
				Global.RIGHTCORNERNUMBER=35;
				Global.CURRENTPRICE=Global.PROCKET5;
				if(Global.DXR5>1)
				{
					ifR=true;
					if(Global.Nr5>1)
					{
						Global.Nr5--;
					}else
					{
						Global.DXR5--;
						Global.Nr5=Global.NR5;
					}
					audio_SetUpRocket.GetComponent<AudioSource>().PlayOneShot(audio_SetUpRocket.GetComponent<AudioSource>().clip);
				}else if(Global.DXR5==1)
				{
					if(Global.Nr5>0)
					{
						ifR=true;
						Global.Nr5--;
						audio_SetUpRocket.GetComponent<AudioSource>().PlayOneShot(audio_SetUpRocket.GetComponent<AudioSource>().clip);
					}else
					{
						ifR=false;
					}
				}else
				{
					ifR=false;
				}
			}
			break;
		default:
			break;
		}
		if(ifR)
		{
			// Pool index cycles 1, 2, 3, 0 over the first four rockets.
			if(daodanShotNum<3)
			{
				daodanShotNum++;
			}else
			{
				daodanShotNum=0;
			}
			daodans[daodanShotNum].transform.position=daodanPoint.position;
			daodans[daodanShotNum].transform.rotation=daodanPoint.rotation;
			// Switching the entry off and then on re-enables it even if it was still active from
			// an earlier shot.
			daodans[daodanShotNum].gameObject.SetActive(false);
			daodans[daodanShotNum].gameObject.SetActive(true);
			ifFollow=true;
		}else
		{
			// No rocket spent: unlocked levels open the shop, while a locked level has already
			// shown the unlock dialog.
			switch(Global.RSTATE)
			{
			case 1:
				SetShopTrue();
				break;
			case 2:
				SetShopTrue();
				break;
			case 3:
				if(Global.IFR3||Global.IFTEST)
				{
					SetShopTrue();
				}
				break;
			case 4:
				if(Global.IFR4||Global.IFTEST)
				{
					SetShopTrue();
				}
				break;
			case 5:
				if(Global.IFR5||Global.IFTEST)
				{
					SetShopTrue();
				}
				break;
			default:
				break;
			}
		}
	}
	/// <summary>
	/// Fires the YT slot after tim seconds. It spends one charge of the current level, releases
	/// that level's effect while ifyoutong is set, and opens the shop when no charge was spent.
	/// Level 5 spends a charge only when ThunderTarget finds a car in front; otherwise ifYT keeps
	/// its last value.
	/// </summary>
	IEnumerator YouTongShot(float tim)
	{
		yield return new WaitForSeconds(tim);
		switch(Global.YTSTATE)
		{
		case 1:
			if(Global.DXYT1>1)
			{
				ifYT=true;
				if(Global.Nyt1>1)
				{
					Global.Nyt1--;
				}else
				{
					Global.DXYT1--;
					Global.Nyt1=Global.NYT1;
				}
			}else if(Global.DXYT1==1)
			{
				if(Global.Nyt1>0)
				{
					ifYT=true;
					Global.Nyt1--;
				}else
				{
					ifYT=false;
				}
			}else
			{
				ifYT=false;
			}
			break;
		case 2:
			if(Global.DXYT2>1)
			{
				ifYT=true;
				if(Global.Nyt2>1)
				{
					Global.Nyt2--;
				}else
				{
					Global.DXYT2--;
					Global.Nyt2=Global.NYT2;
				}
			}else if(Global.DXYT2==1)
			{
				if(Global.Nyt2>0)
				{
					ifYT=true;
					Global.Nyt2--;
				}else
				{
					ifYT=false;
				}
			}else
			{
				ifYT=false;
			}
			break;
		case 3:
			if(Global.DXYT3>1)
			{
				ifYT=true;
				if(Global.Nyt3>1)
				{
					Global.Nyt3--;
				}else
				{
					Global.DXYT3--;
					Global.Nyt3=Global.NYT3;
				}
			}else if(Global.DXYT3==1)
			{
				if(Global.Nyt3>0)
				{
					ifYT=true;
					Global.Nyt3--;
				}else
				{
					ifYT=false;
				}
			}else
			{
				ifYT=false;
			}
			break;
		case 4:
			if(Global.DXYT4>1)
			{
				ifYT=true;
				if(Global.Nyt4>1)
				{
					Global.Nyt4--;
				}else
				{
					Global.DXYT4--;
					Global.Nyt4=Global.NYT4;
				}
			}else if(Global.DXYT4==1)
			{
				if(Global.Nyt4>0)
				{
					ifYT=true;
					Global.Nyt4--;
				}else
				{
					ifYT=false;
				}
			}else
			{
				ifYT=false;
			}
			break;
		// Level 5 first looks for a car within 30 units and 10 degrees of the heading.
		case 5:
			ThunderTarget();
			if(daodanTarget)
			{
				if(Global.DXYT5>1)
				{
					ifYT=true;
					if(Global.Nyt5>1)
					{
						Global.Nyt5--;
					}else
					{
						Global.DXYT5--;
						Global.Nyt5=Global.NYT5;
					}
				}else if(Global.DXYT5==1)
				{
					if(Global.Nyt5>0)
					{
						ifYT=true;
						Global.Nyt5--;
					}else
					{
						ifYT=false;
					}
				}else
				{
					ifYT=false;
				}
			}
			break;
		default:
			break;
		}

		// Release the level's effect. Level 1 drops the overhead rocket, 2 relaunches jujiBullet
		// from youtongPoint, 3 throws ten myBackNail copies 0.2 seconds apart, 4 throws six
		// myBackBoom copies 0.3 seconds apart, and 5 links the beam to the target.
		if(ifyoutong&&ifYT)
		{
			switch(Global.YTSTATE)
			{
			case 1:
				SixRocketShot();//寻找敌人武器，发射火箭筒
				break;
			case 2:
				jujiBullet.transform.position=youtongPoint.transform.position;
				jujiBullet.transform.rotation=youtongPoint.transform.rotation;
				jujiBullet.SetActive(false);
				jujiBullet.SetActive(true);
				break;
			case 3:
				if(!IsInvoking("ThrowNails"))
				{
					Invoke("ThrowNails",0);
				}
				break;
			case 4:
				if(!IsInvoking("ThrowBooms"))
				{
					Invoke("ThrowBooms",0);
				}
				break;
			case 5:
				// The beam needs the unlocked YT_5 icon and a target; a UH34 target sets the link
				// flag but starts no damage.
				if(youtongButton1.GetComponent<UIButton>().normalSprite=="YT_5")
				{
					if(daodanTarget)
					{
						ifConn=true;
						switch(daodanTarget.tag)
						{
						case "Car0":
							targetThunderForward=thunderForwardPoint[0];
							thunder0.SetActive(true);
							StartCoroutine(SetThunderFalse(thunder0,daodanTarget.tag));
							break;
						case "Car1":
							targetThunderForward=thunderForwardPoint[1];
							thunder1.SetActive(true);
							StartCoroutine(SetThunderFalse(thunder1,daodanTarget.tag));
							break;
						case "Car2":
							targetThunderForward=thunderForwardPoint[2];
							thunder2.SetActive(true);
							StartCoroutine(SetThunderFalse(thunder2,daodanTarget.tag));
							break;
						case "Car3":
							targetThunderForward=thunderForwardPoint[3];
							thunder3.SetActive(true);
							StartCoroutine(SetThunderFalse(thunder3,daodanTarget.tag));
							break;
						case "Car4":
							targetThunderForward=thunderForwardPoint[4];
							thunder4.SetActive(true);
							StartCoroutine(SetThunderFalse(thunder4,daodanTarget.tag));
							break;
						case "Car5":
							targetThunderForward=thunderForwardPoint[5];
							thunder5.SetActive(true);
							StartCoroutine(SetThunderFalse(thunder5,daodanTarget.tag));
							break;
						case "UH34":
							break;
						default:
							break;
						}
					}
					
				}
				break;
			default:break;
			}
			// Clear the request so each SecondToYT releases the effect only once.
			ifyoutong=false;
		}
		if(!ifYT)
		{
			SetShopTrue();
		}
		yield return new WaitForSeconds(1.5f);
	}
	/// <summary>
	/// Pause button: shows the options panel and freezes time.
	/// </summary>
	private void PauseClick(GameObject g)
	{
		Option.gameObject.SetActive(true);
		Pause();
	}
	/// <summary>
	/// Shows the options panel from the game-over screen without touching time.
	/// </summary>
	private void GameOverOption(GameObject g)
	{
		Option.gameObject.SetActive(true);
	}
	/// <summary>
	/// Saves, turns on Global.IFTEST and loads scene 1 asynchronously.
	/// </summary>
	private void ShareClick(GameObject g)
	{
		Global.WriteData();
		Global.IFTEST=true;
		Application.LoadLevelAsync(1);
	}
	/// <summary>
	/// Resumes time first, because Time.timeScale is global and would otherwise stay frozen in the
	/// reloaded scene. Then it saves and reloads: scene 0 when the current scene is 0_Teach, scene
	/// 1 otherwise.
	/// </summary>
	private void RestartClick(GameObject g)
	{
		Continue();
		Global.WriteData();
		if(Application.loadedLevelName=="0_Teach")
		{
			Application.LoadLevelAsync(0);
		}else
		{
			Application.LoadLevelAsync(1);
		}
	}
	/// <summary>
	/// Flips Global.IFENGLISH and relabels the options panel in the other language.
	/// </summary>
	private void TitleScreenClick(GameObject g)
	{
		if(Global.IFENGLISH)
		{
			Global.IFENGLISH=false;
		}else
		{
			Global.IFENGLISH=true;
		}
		EnglishOrChinese();
	}
	/// <summary>
	/// Hides the options panel and resumes through Continue.
	/// </summary>
	private void ContinueClick(GameObject g)
	{
		Option.gameObject.SetActive(false);
		Continue();
	}
	/// <summary>
	/// Saves and leaves through HomeToEnd, which saves again.
	/// </summary>
	private void QuitClick(GameObject g)
	{
		Global.WriteData();
		StartCoroutine(HomeToEnd());
	}
	/// <summary>
	/// onPress handler for boost. A press starts boost only with gas left and no nail lock; a
	/// release, or a press without gas, stops it. Test steps 3 and 4 also resume time and set step
	/// 4.
	/// </summary>
	private void UpClick(GameObject g,bool IFUP)
	{
		//up
		if(IFUP&&Global.GAS>0&&timNailSpeedDown<0)
		{
			ifup=true;
			if(Global.IFTEST)
			{
				if(Global.TESTSTATE==3||Global.TESTSTATE==4)
				{
					Time.timeScale=1;
					Global.TESTSTATE=4;
				}
			}
		}else
		{
			ifup=false;
		}
	}
	/// <summary>
	/// onPress handler for the brake, active only during a race. Every press or release also clears
	/// a full stop.
	/// </summary>
	private void DownClick(GameObject g,bool ifDown)
	{
		if(S4BG.ifRace)
		{
			//down

			if(ifDown)
			{
				ifdown=true;
			}else
			{
				ifdown=false;
			}
			ifstop=false;
		}
	}

	/// <summary>
	/// Double tap on the brake: a full stop, with carSpeedMax held at 0, plus the brake sound. Test
	/// step 2 resumes time and moves to step 3.
	/// </summary>
	private void DownDoubleClick(GameObject g)
	{
		if(!AudiospeedDown.isPlaying)
		{
			AudiospeedDown.Play();
		}
		if(Global.IFTEST)
		{
			if(Global.TESTSTATE==2)
			{
				Time.timeScale=1;
				Global.TESTSTATE=3;
			}
		}
		ifstop=true;
	}
	/// <summary>
	/// A single tap on the brake releases a full stop.
	/// </summary>
	private void DownSignleClick(GameObject g)
	{
		if(ifstop)
		{
			ifstop=false;
		}
	}
	
	//武器盒子显示
	private void WeaponBoxTrue(int state)
	{
		weaponBox.SetActive(true);
		//jiqiang
		jiqiangButton2.SetActive(false);
		jiqiangButton3.SetActive(false);
		jiqiangButton4.SetActive(false);
		jiqiangButton5.SetActive(false);
		//zhuanlun
		zhuanlunButton2.SetActive(false);
		zhuanlunButton3.SetActive(false);
		zhuanlunButton4.SetActive(false);
		zhuanlunButton5.SetActive(false);
		//rocket
		rocketButton2.SetActive(false);
		rocketButton3.SetActive(false);
		rocketButton4.SetActive(false);
		rocketButton5.SetActive(false);
		//youtong
		youtongButton2.SetActive(false);
		youtongButton3.SetActive(false);
		youtongButton4.SetActive(false);
		youtongButton5.SetActive(false);

		if(state==1)
		{
			jiqiangButton2.SetActive(true);
			jiqiangButton3.SetActive(true);
			jiqiangButton4.SetActive(true);
			jiqiangButton5.SetActive(true);
		}else if(state==2)
		{
			zhuanlunButton2.SetActive(true);
			zhuanlunButton3.SetActive(true);
			zhuanlunButton4.SetActive(true);
			zhuanlunButton5.SetActive(true);
		}else if(state==3)
		{
			rocketButton2.SetActive(true);
			rocketButton3.SetActive(true);
			rocketButton4.SetActive(true);
			rocketButton5.SetActive(true);
		}else if(state==4)
		{
			youtongButton2.SetActive(true);
			youtongButton3.SetActive(true);
			youtongButton4.SetActive(true);
			youtongButton5.SetActive(true);
		}
		jiqiangOut.SetActive(false);
		zhuanlunOut.SetActive(false);
		rocketOut.SetActive(false);
		youtongOut.SetActive(false);
		
	}
	
	//武器盒子隐藏
	private void WeaponBoxFalse()
	{
		weaponBox.SetActive(false);
		jiqiangOut.SetActive(true);
		zhuanlunOut.SetActive(true);
		rocketOut.SetActive(true);
		youtongOut.SetActive(true);
		
	}
	
	//炮塔按钮
	private void ZhuanlunClick(GameObject g,bool ifA)
	{
		WeaponBoxFalse();
		if(Global.IFTEST)
		{
			if(Global.TESTSTATE==6)
			{
				Time.timeScale=1;
				Global.TESTSTATE=7;
			}
			
		}
		StateZL();
		if(ifA)
		{
			ifShotting=true;
			ifZhuanlun=true;
		}else
		{
			ifShotting=false;
			ifZhuanlun=false;
		}
		ifdrag2=false;
	}

	/// <summary>
	/// Toggles the ZL picker flag, clears the other three flags and opens the picker on the ZL
	/// levels.
	/// </summary>
	private void ZhuanlunButtonOut(GameObject g)
	{
		if(!ifdrag2)
		{
			ifdrag2=true;
			ifdrag1=false;
			ifdrag3=false;
			ifdrag4=false;
		}else
		{
			ifdrag1=false;
			ifdrag2=false;
			ifdrag3=false;
			ifdrag4=false;
		}
		WeaponBoxTrue(2);
	}
	
	/// <summary>
	/// Level pick for ZL: puts this button's level on the fire button by swapping icons. If this
	/// button does not already show ZL_1, all icons are first reset to the plain order. Example:
	/// picking button 3 from the plain order gives the fire button ZL_3 and button 3 ZL_1, so
	/// ZLSTATE becomes 3; picking button 3 again swaps ZL_1 back. StateZL reads the new level and
	/// ChangeWeaponZL shows its model.
	/// </summary>
	private void ZhuanlunButton2(GameObject g)
	{
		ifdrag2=false;
		if(zhuanlunButton2.GetComponent<UIButton>().normalSprite!="ZL_1")
		{
			SetZL();
		}
		_name=zhuanlunButton1.GetComponent<UIButton>().normalSprite;
		zhuanlunButton1.GetComponent<UIButton>().normalSprite=zhuanlunButton2.GetComponent<UIButton>().normalSprite;
		zhuanlunButton2.GetComponent<UIButton>().normalSprite=_name;
		StateZL();
		ChangeWeaponZL();
	}
	/// <summary>
	/// Same swap for button 3.
	/// </summary>
	private void ZhuanlunButton3(GameObject g)
	{
		ifdrag2=false;
		if(zhuanlunButton3.GetComponent<UIButton>().normalSprite!="ZL_1")
		{
			SetZL();
		}
		_name=zhuanlunButton1.GetComponent<UIButton>().normalSprite;
		zhuanlunButton1.GetComponent<UIButton>().normalSprite=zhuanlunButton3.GetComponent<UIButton>().normalSprite;
		zhuanlunButton3.GetComponent<UIButton>().normalSprite=_name;
		StateZL();
		ChangeWeaponZL();
	}
	/// <summary>
	/// Same swap for button 4.
	/// </summary>
	private void ZhuanlunButton4(GameObject g)
	{
		ifdrag2=false;
		if(zhuanlunButton4.GetComponent<UIButton>().normalSprite!="ZL_1")
		{
			SetZL();
		}
		_name=zhuanlunButton1.GetComponent<UIButton>().normalSprite;
		zhuanlunButton1.GetComponent<UIButton>().normalSprite=zhuanlunButton4.GetComponent<UIButton>().normalSprite;
		zhuanlunButton4.GetComponent<UIButton>().normalSprite=_name;
		StateZL();
		ChangeWeaponZL();
	}
	/// <summary>
	/// Same swap for button 5.
	/// </summary>
	private void ZhuanlunButton5(GameObject g)
	{
		ifdrag2=false;
		if(zhuanlunButton5.GetComponent<UIButton>().normalSprite!="ZL_1")
		{
			SetZL();
		}
		_name=zhuanlunButton1.GetComponent<UIButton>().normalSprite;
		zhuanlunButton1.GetComponent<UIButton>().normalSprite=zhuanlunButton5.GetComponent<UIButton>().normalSprite;
		zhuanlunButton5.GetComponent<UIButton>().normalSprite=_name;
		StateZL();
		ChangeWeaponZL();
	}
	
	//机枪按钮
	private void JiqiangOut(GameObject g)
	{
		if(!ifdrag1)
		{
			ifdrag1=true;
			ifdrag2=false;
			ifdrag3=false;
			ifdrag4=false;
		}else
		{
			ifdrag1=false;
			ifdrag2=false;
			ifdrag3=false;
			ifdrag4=false;
		}
		WeaponBoxTrue(1);
	}
	/// <summary>
	/// Same swap scheme as ZlhuanlunButton2, applied to the JQ slot with the JQ_ icons.
	/// </summary>
	private void JiqiangButton2(GameObject g)
	{
		ifdrag1=false;
		if(jiqiangButton2.GetComponent<UIButton>().normalSprite!="JQ_1")
		{
			SetJQ();
		}
		_name=jiqiangButton1.GetComponent<UIButton>().normalSprite;
		jiqiangButton1.GetComponent<UIButton>().normalSprite=jiqiangButton2.GetComponent<UIButton>().normalSprite;
		jiqiangButton2.GetComponent<UIButton>().normalSprite=_name;
		StateJQ();
		ChangeWeaponJQ();
	}
	private void JiqiangButton3(GameObject g)
	{
		ifdrag1=false;
		if(jiqiangButton3.GetComponent<UIButton>().normalSprite!="JQ_1")
		{
			SetJQ();
		}
		_name=jiqiangButton1.GetComponent<UIButton>().normalSprite;
		jiqiangButton1.GetComponent<UIButton>().normalSprite=jiqiangButton3.GetComponent<UIButton>().normalSprite;
		jiqiangButton3.GetComponent<UIButton>().normalSprite=_name;
		StateJQ();
		ChangeWeaponJQ();
	}
	private void JiqiangButton4(GameObject g)
	{
		ifdrag1=false;
		if(jiqiangButton4.GetComponent<UIButton>().normalSprite!="JQ_1")
		{
			SetJQ();
		}
		_name=jiqiangButton1.GetComponent<UIButton>().normalSprite;
		jiqiangButton1.GetComponent<UIButton>().normalSprite=jiqiangButton4.GetComponent<UIButton>().normalSprite;
		jiqiangButton4.GetComponent<UIButton>().normalSprite=_name;
		StateJQ();
		ChangeWeaponJQ();
	}
	private void JiqiangButton5(GameObject g)
	{
		ifdrag1=false;
		if(jiqiangButton5.GetComponent<UIButton>().normalSprite!="JQ_1")
		{
			SetJQ();
		}
		_name=jiqiangButton1.GetComponent<UIButton>().normalSprite;
		jiqiangButton1.GetComponent<UIButton>().normalSprite=jiqiangButton5.GetComponent<UIButton>().normalSprite;
		jiqiangButton5.GetComponent<UIButton>().normalSprite=_name;
		StateJQ();
		ChangeWeaponJQ();
	}
	
	//导弹按钮
	private void RocketOut(GameObject g)
	{
		if(!ifdrag3)
		{
			ifdrag3=true;
			ifdrag1=false;
			ifdrag2=false;
			ifdrag4=false;
		}else
		{
			ifdrag1=false;
			ifdrag2=false;
			ifdrag3=false;
			ifdrag4=false;
		}
		WeaponBoxTrue(3);
	}
	/// <summary>
	/// Same swap for the R slot. SetR shows locked icons for levels not yet unlocked, and StateR
	/// counts a locked icon as its level, so a locked level can be selected; DaodanShot then offers
	/// the unlock.
	/// </summary>
	private void RocketButton2(GameObject g)
	{
		ifdrag3=false;
		if(rocketButton2.GetComponent<UIButton>().normalSprite!="R_1")
		{
			SetR();
		}
		_name=rocketButton1.GetComponent<UIButton>().normalSprite;
		rocketButton1.GetComponent<UIButton>().normalSprite=rocketButton2.GetComponent<UIButton>().normalSprite;
		rocketButton2.GetComponent<UIButton>().normalSprite=_name;
		StateR();
		ChangeWeaponR();
	}
	private void RocketButton3(GameObject g)
	{
		ifdrag3=false;
		if(rocketButton3.GetComponent<UIButton>().normalSprite!="R_1")
		{
			SetR();
		}
		_name=rocketButton1.GetComponent<UIButton>().normalSprite;
		rocketButton1.GetComponent<UIButton>().normalSprite=rocketButton3.GetComponent<UIButton>().normalSprite;
		rocketButton3.GetComponent<UIButton>().normalSprite=_name;
		StateR();
		ChangeWeaponR();
	}
	private void RocketButton4(GameObject g)
	{
		ifdrag3=false;
		if(rocketButton4.GetComponent<UIButton>().normalSprite!="R_1")
		{
			SetR();
		}
		_name=rocketButton1.GetComponent<UIButton>().normalSprite;
		rocketButton1.GetComponent<UIButton>().normalSprite=rocketButton4.GetComponent<UIButton>().normalSprite;
		rocketButton4.GetComponent<UIButton>().normalSprite=_name;
		StateR();
		ChangeWeaponR();
	}
	private void RocketButton5(GameObject g)
	{
		ifdrag3=false;
		if(rocketButton5.GetComponent<UIButton>().normalSprite!="R_1")
		{
			SetR();
		}
		_name=rocketButton1.GetComponent<UIButton>().normalSprite;
		rocketButton1.GetComponent<UIButton>().normalSprite=rocketButton5.GetComponent<UIButton>().normalSprite;
		rocketButton5.GetComponent<UIButton>().normalSprite=_name;
		StateR();
		ChangeWeaponR();
	}
	
	//幽灵按钮
	private void YoutongOut(GameObject g)
	{
		if(Global.IFTEST)
		{
			if(Global.TESTSTATE==8)
			{
				Time.timeScale=1;
				Global.TESTSTATE=9;
				sprite.fillAmount=0;
			}
		}
		if(!ifdrag4)
		{
			ifdrag4=true;
			ifdrag1=false;
			ifdrag2=false;
			ifdrag3=false;
		}else
		{
			ifdrag1=false;
			ifdrag2=false;
			ifdrag3=false;
			ifdrag4=false;
		}
		WeaponBoxTrue(4);
	}
	/// <summary>
	/// Same swap for the YT slot, which also treats the locked level-1 icon as the plain one; this
	/// slot has no model to change.
	/// </summary>
	private void YoutongButton2(GameObject g)
	{
		ifdrag4=false;
		if(youtongButton2.GetComponent<UIButton>().normalSprite!="YT_1"
		   &&youtongButton2.GetComponent<UIButton>().normalSprite!="YT_1_Lock")
		{
			SetYT();
		}
		_name=youtongButton1.GetComponent<UIButton>().normalSprite;
		youtongButton1.GetComponent<UIButton>().normalSprite=youtongButton2.GetComponent<UIButton>().normalSprite;
		youtongButton2.GetComponent<UIButton>().normalSprite=_name;
		StateYT();
	}
	private void YoutongButton3(GameObject g)
	{
		ifdrag4=false;
		if(youtongButton3.GetComponent<UIButton>().normalSprite!="YT_1"
		   &&youtongButton3.GetComponent<UIButton>().normalSprite!="YT_1_Lock")
		{
			SetYT();
		}
		_name=youtongButton1.GetComponent<UIButton>().normalSprite;
		youtongButton1.GetComponent<UIButton>().normalSprite=youtongButton3.GetComponent<UIButton>().normalSprite;
		youtongButton3.GetComponent<UIButton>().normalSprite=_name;
		StateYT();
	}
	private void YoutongButton4(GameObject g)
	{
		ifdrag4=false;
		if(youtongButton4.GetComponent<UIButton>().normalSprite!="YT_1"
		   &&youtongButton4.GetComponent<UIButton>().normalSprite!="YT_1_Lock")
		{
			SetYT();
		}
		_name=youtongButton1.GetComponent<UIButton>().normalSprite;
		youtongButton1.GetComponent<UIButton>().normalSprite=youtongButton4.GetComponent<UIButton>().normalSprite;
		youtongButton4.GetComponent<UIButton>().normalSprite=_name;
		StateYT();
	}
	/// <summary>
	/// Same swap for button 5; test step 9 also resumes time and moves to step 10.
	/// </summary>
	private void YoutongButton5(GameObject g)
	{
		if(Global.IFTEST)
		{
			if(Global.TESTSTATE==9)
			{
				Time.timeScale=1;
				Global.TESTSTATE=10;
			}
			
		}
		ifdrag4=false;
		if(youtongButton5.GetComponent<UIButton>().normalSprite!="YT_1"
		   &&youtongButton5.GetComponent<UIButton>().normalSprite!="YT_1_Lock")
		{
			SetYT();
		}
		_name=youtongButton1.GetComponent<UIButton>().normalSprite;
		youtongButton1.GetComponent<UIButton>().normalSprite=youtongButton5.GetComponent<UIButton>().normalSprite;
		youtongButton5.GetComponent<UIButton>().normalSprite=_name;
		StateYT();
	}
	
	
	//导弹按钮1
	private void RocketButton1(GameObject g)
	{
		WeaponBoxFalse();
		if(Global.IFTEST)
		{
			if(Global.TESTSTATE==7)
			{
				Time.timeScale=1;
				Global.TESTSTATE=8;
			}
		}
		if(S4BG.ifRace)
		{
			DaodanShot();
			if(ifR)
			{
				PlayAudio(audio_6,audio_6_C);
			}
		}
	}
	
	//机枪按钮1
	private void JiqiangButton1(GameObject g,bool ifX)
	{
		WeaponBoxFalse();
		
		if(Global.IFTEST)
		{
			if(Global.TESTSTATE==5)
			{
				Time.timeScale=1;
				Global.TESTSTATE=6;
			}
			
		}
		StateJQ();
		if(ifX)
		{
			ifJiqiang=true;
			ifShotting=true;
		}else
		{
			ifJiqiang=false;
			ifShotting=false;
		}
	}
	
	//youtongButton1
	private void YoutongButton1(GameObject g)
	{
		WeaponBoxFalse();
		
		switch(Global.YTSTATE)
		{
		case 1:
			Global.RIGHTCORNERNUMBER=41;
			Global.CURRENTPRICE=Global.PYOUTONG1;
			if((!Global.IFYT1&&!Global.IFTEST))
			{
				if(Global.PLAYERLEVEL>=30||Global.EXPLEVEL>=10)
				{
					ToLock();
					Global.SetTextChineseOrEnglish(labelToLock,"是否使用"+Global.PRICEYT1+" 钻石解锁这把枪","Unlock the gun will cost you "+Global.PRICEYT1+" diamonds");
				}else
				{
					VIPIsNotEnough.SetActive(true);
				}
			}else
			{
				// Only the inner counter is checked here; YouTongShot spends the charge later.
				if(Global.Nyt1==0)
				{
					SetShopTrue();
				}else
				{
					SixOrNot();
				}
			}
			break;
		case 2:
			Global.RIGHTCORNERNUMBER=42;
			Global.CURRENTPRICE=Global.PYOUTONG2;
			if((!Global.IFYT2&&!Global.IFTEST))
			{
				ToLock();
				Global.SetTextChineseOrEnglish(labelToLock,"是否使用"+Global.PRICEYT2+" 钻石解锁这把枪","Unlock the gun will cost you "+Global.PRICEYT2+" diamonds");
			}else
			{
				if(Global.Nyt2==0)
				{
					SetShopTrue();
				}else
				{
					SixOrNot();
				}
			}
			break;
		case 3:
			Global.RIGHTCORNERNUMBER=43;
			Global.CURRENTPRICE=Global.PYOUTONG3;
			if(!Global.IFYT3&&!Global.IFTEST)
			{
				ToLock();
				Global.SetTextChineseOrEnglish(labelToLock,"是否使用"+Global.PRICEYT3+" 钻石解锁这把枪","Unlock the gun will cost you "+Global.PRICEYT3+" diamonds");
			}else
			{
				if(Global.Nyt3==0)
				{
					Debug.Log("我要买子弹");
					SetShopTrue();
				}else
				{
					SixOrNot();
				}
			}
			break;
		case 4:
			Global.RIGHTCORNERNUMBER=44;
			Global.CURRENTPRICE=Global.PYOUTONG4;
			if(!Global.IFYT4&&!Global.IFTEST)
			{
				ToLock();
				Global.SetTextChineseOrEnglish(labelToLock,"是否使用"+Global.PRICEYT4+" 钻石解锁这把枪","Unlock the gun will cost you "+Global.PRICEYT4+" diamonds");
			}else
			{
				if(Global.Nyt4==0)
				{
					SetShopTrue();
				}else
				{
					SixOrNot();
				}
			}
			break;
		case 5:
			Global.RIGHTCORNERNUMBER=45;
			Global.CURRENTPRICE=Global.PYOUTONG5;
			if(!Global.IFYT5&&!Global.IFTEST)
			{
				ToLock();
				Global.SetTextChineseOrEnglish(labelToLock,"是否使用"+Global.PRICEYT5+" 钻石解锁这把枪","Unlock the gun will cost you "+Global.PRICEYT5+" diamonds");
			}else
			{
				if(Global.Nyt5==0)
				{
					SetShopTrue();
				}else
				{
					SixOrNot();
				}
			}
			break;
		default:
			break;
		}
		StateYT();
		
	}
	/// <summary>
	/// Level 1 starts only while ifRocketSixOver is set and the level is unlocked with charges
	/// left; other levels start at once.
	/// </summary>
	void SixOrNot()
	{
		if(Global.YTSTATE==1)
		{
			if(ifRocketSixOver&&Global.IFYT1&&Global.Nyt1>0)
			{
				ifCamera=true;
				StartCoroutine(SecondToYT());
			}
		}else
		{
			ifCamera=true;
			StartCoroutine(SecondToYT());
		}
	}

	/// <summary>
	/// Raises ifyoutong and schedules YouTongShot: after 1 second for level 1, which also closes
	/// the level-1 gate, at once for level 5, and after 2 seconds otherwise. ifCamera is lowered
	/// after 1 second.
	/// </summary>
	IEnumerator SecondToYT()
	{
		ifyoutong=true;
		if(Global.YTSTATE==1)
		{
			if(ifRocketSixOver&&Global.IFYT1)
			{
				StartCoroutine(YouTongShot(1f));
				ifRocketSixOver=false;
			}
		}else if(Global.YTSTATE==5)
		{
			StartCoroutine(YouTongShot(0f));
		}else
		{
			StartCoroutine(YouTongShot(2f));
		}

		yield return new WaitForSeconds(1);
		ifCamera=false;
	}
	/// <summary>
	/// Gate for YT level 1. It is static and is set true again by Start and by
	/// setIfRocketSixOverTrue.
	/// </summary>
	public static bool ifRocketSixOver=true;
	/// <summary>
	/// Reopens the YT level-1 gate after 7 seconds.
	/// </summary>
	IEnumerator setIfRocketSixOverTrue()
	{
		yield return new WaitForSeconds(7);
		ifRocketSixOver=true;
	}
	
	/// <summary>
	/// Locks the car under the pointer with a ray from the main camera, up to 1000 units, on the
	/// Target layer only. A collider tagged like the player's own car is ignored.
	/// </summary>
	private void TargetChoice()
	{
		RaycastHit hit;
		Ray ray=mainCamera.ScreenPointToRay(Input.mousePosition);
		Physics.Raycast(ray,out hit,1000,1<<LayerMask.NameToLayer("Target"));
		if(hit.collider&&hit.collider.tag!=Global.TAG)
		{
			if(hit.collider.tag=="Car1"
			   ||hit.collider.tag=="Car2"
			   ||hit.collider.tag=="Car3"
			   ||hit.collider.tag=="Car4"
			   ||hit.collider.tag=="Car5"
			   ||hit.collider.tag=="Car0")
			{
				switch(hit.collider.tag)
				{
				case "Car0":
					daodanTarget=Car0Centre;
					break;
				case "Car1":
					daodanTarget=Car1Centre;
					break;
				case "Car2":
					daodanTarget=Car2Centre;
					break;
				case "Car3":
					daodanTarget=Car3Centre;
					break;
				case "Car4":
					daodanTarget=Car4Centre;
					break;
				case "Car5":
					daodanTarget=Car5Centre;
					break;
				default:
					break;
				}
			}
		}
	}
	/// <summary>
	/// Picks a target for the level-5 beam: any other car collider within 30 units whose direction
	/// is under 10 degrees from the heading. When several qualify, the last one in the
	/// OverlapSphere result wins; with none, daodanTarget keeps its value.
	/// </summary>
	private void ThunderTarget()
	{
		Vector3 inVec;
		float angle;
		Collider[] s=Physics.OverlapSphere(transform.position,30);
		for(int i=0;i<s.Length;i++)
		{
			if(s[i].tag=="Car0"
			||s[i].tag=="Car1"
			||s[i].tag=="Car2"
			||s[i].tag=="Car3"
			||s[i].tag=="Car4"
			||s[i].tag=="Car5")
			{
				if(s[i].tag!=gameObject.tag)
				{
					inVec=(s[i].transform.position-transform.position).normalized;
					angle=Vector3.Angle(transform.forward,inVec);
					if(angle<10)
					{
						switch(s[i].tag)
						{
						case "Car0":
							daodanTarget=Car0Centre;
							break;
						case "Car1":
							daodanTarget=Car1Centre;
							break;
						case "Car2":
							daodanTarget=Car2Centre;
							break;
						case "Car3":
							daodanTarget=Car3Centre;
							break;
						case "Car4":
							daodanTarget=Car4Centre;
							break;
						case "Car5":
							daodanTarget=Car5Centre;
							break;
						default:
						break;
						}
					}
				}
				
			}
		}
	}

	/// <summary>
	/// Every 2 seconds, drops the lock once the target is more than 50 units away.
	/// </summary>
	private void ClearTarget()
	{
		if(daodanTarget!=null)
		{
			if(Vector3.Distance(daodanTarget.transform.position,transform.position)>50)
			{
				daodanTarget=null;
			}
		}
	}
	/// <summary>
	/// Saves the current time scale and freezes time.
	/// </summary>
	private void Pause()
	{
		_timeScale=Time.timeScale;
		Time.timeScale=0;
	}
	/// <summary>
	/// Outside a race, restores the time scale saved by Pause; during a race, resumes at 1 unless
	/// the game is over.
	/// </summary>
	private void Continue()
	{
		if(!S4BG.ifRace)
		{
			Time.timeScale=_timeScale;
		}else
		{
			if(!EnemyMes.GAMEOVER)
			{
				Time.timeScale=1;
			}
		}
		
	}
	
	/// <summary>
	/// Assigns the NGUI handlers. onPress handlers get both press and release; onClick handlers get
	/// taps only. The down button gets press, double-click and click handlers at once.
	/// </summary>
	IEnumerator GetButton()
	{
		UIEventListener.Get(PauseButton).onClick=PauseClick;
		UIEventListener.Get(gameOverOption).onClick=GameOverOption;
		UIEventListener.Get(ShareButton).onClick=ShareClick;
		UIEventListener.Get(RestartButton).onClick=RestartClick;
		UIEventListener.Get(TitleScreenButton).onClick=TitleScreenClick;
		UIEventListener.Get(ContinueButton).onClick=ContinueClick;
		UIEventListener.Get(QuitButton).onClick=QuitClick;
		UIEventListener.Get(upButton).onPress=UpClick;
		UIEventListener.Get(downButton).onPress=DownClick;
		UIEventListener.Get(downButton).onDoubleClick=DownDoubleClick;
		UIEventListener.Get(downButton).onClick=DownSignleClick;
		
		UIEventListener.Get(zhuanlunOut).onClick=ZhuanlunButtonOut;
		UIEventListener.Get(zhuanlunButton1).onPress=ZhuanlunClick;
		UIEventListener.Get(zhuanlunButton2).onClick=ZhuanlunButton2;
		UIEventListener.Get(zhuanlunButton3).onClick=ZhuanlunButton3;
		UIEventListener.Get(zhuanlunButton4).onClick=ZhuanlunButton4;
		UIEventListener.Get(zhuanlunButton5).onClick=ZhuanlunButton5;
		
		UIEventListener.Get(jiqiangOut).onClick=JiqiangOut;
		UIEventListener.Get(jiqiangButton1).onPress=JiqiangButton1;
		UIEventListener.Get(jiqiangButton2).onClick=JiqiangButton2;
		UIEventListener.Get(jiqiangButton3).onClick=JiqiangButton3;
		UIEventListener.Get(jiqiangButton4).onClick=JiqiangButton4;
		UIEventListener.Get(jiqiangButton5).onClick=JiqiangButton5;
		
		UIEventListener.Get(youtongOut).onClick=YoutongOut;
		UIEventListener.Get(youtongButton1).onClick=YoutongButton1;
		UIEventListener.Get(youtongButton2).onClick=YoutongButton2;
		UIEventListener.Get(youtongButton3).onClick=YoutongButton3;
		UIEventListener.Get(youtongButton4).onClick=YoutongButton4;
		UIEventListener.Get(youtongButton5).onClick=YoutongButton5;
		
		UIEventListener.Get(rocketOut).onClick=RocketOut;
		UIEventListener.Get(rocketButton1).onClick=RocketButton1;
		UIEventListener.Get(rocketButton2).onClick=RocketButton2;
		UIEventListener.Get(rocketButton3).onClick=RocketButton3;
		UIEventListener.Get(rocketButton4).onClick=RocketButton4;
		UIEventListener.Get(rocketButton5).onClick=RocketButton5;

		UIEventListener.Get(shotScreenAndShare).onClick=ShotScreenAndShare;

		UIEventListener.Get(buttonTurnLeft).onPress=ButtonTurnLeft;
		UIEventListener.Get(buttonTurnRight).onPress=ButtonTurnRight;
		UIEventListener.Get(buttonJump).onClick=ButtonJump;
		UIEventListener.Get(helpRank).onClick=HelpRank;
		UIEventListener.Get(helpKill).onClick=HelpKill;
		UIEventListener.Get(helpTime).onClick=HelpTime;
		UIEventListener.Get(helpVIP).onClick=HelpVIP;
		UIEventListener.Get(helpEXP).onClick=HelpEXP;
		UIEventListener.Get(toLockNo.gameObject).onClick=ToLockNo;
		UIEventListener.Get(toLockYes.gameObject).onClick=ToLockYes;
		yield return 0;
	}

	/// <summary>
	/// The help buttons open one shared help panel and fill its label with Chinese and English text
	/// about rank, kills, time, VIP or EXP.
	/// </summary>
	private void HelpRank(GameObject g)
	{
		helpSprite.SetActive(true);
		Global.SetTextChineseOrEnglish(helpLabel,"排名第一，第二，第三分别可以获取50，30和20个金币,第一名状态为非常优秀，前三名还算不错。","you can get 50 coins for first place, 30 for second place ,20 for third place.The performance would be excellent if got first place and good if get the first three .");
	}
	private void HelpKill(GameObject g)
	{
		helpSprite.SetActive(true);
		Global.SetTextChineseOrEnglish(helpLabel,"每消灭一个敌人奖励20金币，全部消灭敌人奖励168金币。消灭5个敌人状态为非常优秀，消灭2名敌人还算不错。","get 20 coins for each destruction of enemy . 168 coins for destory all of enemies.The performance would be excellent if you destoried all enemies.and good for destory over two enemies .");
	}
	private void HelpTime(GameObject g)
	{
		helpSprite.SetActive(true);
		Global.SetTextChineseOrEnglish(helpLabel,"在120秒内消灭敌人，奖励98金币，58秒内消灭敌人，获得168金币。在58秒内状态为非常优秀，120秒内消灭敌人，还算不错。","get 98 coins if you destoried all enemies in 120 seconds.and 168 coins within 58 cecond.The performance would be excellent if you destoried all enemies in 120 seconds.and good within 58 cecond.");
	}
	private void HelpVIP(GameObject g)
	{
		helpSprite.SetActive(true);
		Global.SetTextChineseOrEnglish(helpLabel,"会员等级根据游戏时间的长度来计算，10级以下2个小时升级一次。20，30，40，50，60级以内分别为4，8，16，32，64个小时升级一次。","VIP level is based on how many hours player play this game in total .There are 6 phases from Level 10 to level 60 , Each pahse take your 2,4,8,16,32,64 hours  to upgrade once .");
	}
	private void HelpEXP(GameObject g)
	{
		helpSprite.SetActive(true);
		Global.SetTextChineseOrEnglish(helpLabel,"经验值等级根据玩家积分来计算，每局游戏中奖励的金币数目都将算做积分。如果玩家获得大满贯（名次，战绩和时间都为非常优秀），额外奖励999积分。10到60级分6个阶段，每阶段100，200，400，800，1600，3200小时升级一次。","Experience level is based on those point that player get in each round .You can get grand slam and 999 extra coins if your performence are are excellent  at all ranking , glory and timings .There are 6 phases from Level 10 to level 60 , Each pahse take your 100,200,400,800,1600,3200 points  to upgrade once .");
	}
	/// <summary>
	/// Runs once at game over. It holds the car with ifstop and starts the results. It measures the
	/// race in whole seconds and keeps the shortest time in Global.bestTime, where 0 means none
	/// recorded yet. Then it swaps the HUD for the results panels. Example: 125 seconds gives 0
	/// hours, 2 minutes and 5 seconds.
	/// </summary>
	private void GameOver()
	{
		Debug.Log("据说游戏结束了");
		ifstop=true;
		// showResult runs up to its first wait here. Its later steps read timeThis, which is set
		// just below, one second from now.
		StartCoroutine(showResult());
		
		
		timeEnd=(int)Time.realtimeSinceStartup;
		timeThis=timeEnd-timeBegin;
		if(Global.bestTime==0||timeThis<Global.bestTime)
		{
			Global.bestTime=timeThis;
			hour=timeThis/3600;
			minite=(timeThis%3600)/60;
			second=timeThis%60;
		}else
		{
			hour=Global.bestTime/3600;
			minite=(Global.bestTime%3600)/60;
			second=Global.bestTime%60;
		}
		hour=timeThis/3600;
		minite=(timeThis%3600)/60;
		second=timeThis%60;

		gameOverUp.gameObject.SetActive(true);
		gameOverAllLabel.SetActive(true);
		anchorLeftTop.gameObject.SetActive(false);
		anchorRightBottom.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Saves, then calls APaymentHelperDemo.onExitUI; the 3-second wait afterwards does nothing
	/// more.
	/// </summary>
	IEnumerator HomeToEnd()
	{
		Global.WriteData();
		APaymentHelperDemo.onExitUI();
		yield return new WaitForSeconds(3);
		
	}
	/// <summary>
	/// Beam damage: five ticks 0.7 seconds apart, 80 blood each. The first tick that leaves the
	/// target below 0 while its alive flag is set counts a kill and adds 20 to Global.MARK and
	/// goldGet. It also renames the local tag to NULL, so later ticks do nothing. Example: 300
	/// blood goes to 220, 140, 60, then -20, so the kill lands on the fourth tick. Afterwards the
	/// effect is hidden and the link is cut.
	/// </summary>
	IEnumerator SetThunderFalse(GameObject g,string tag)
	{
		if(g)
		{
			for(int i=0;i<5;i++)
			{
				if(tag=="Car0")
				{
					Car0.blood-=80;
					if(Car0.blood<0)
					{
						if(ifCar0Alive)
						{
							EndLine.enemyKilledNum+=1;
							tag="NULL";
							Global.MARK+=20;
							goldGet+=20;
							ifCar0Alive=false;
						}
					}
				}else if(tag=="Car1")
				{
					Car1.blood-=80;
					if(Car1.blood<0)
					{
						if(ifCar1Alive)
						{
							EndLine.enemyKilledNum+=1;
							tag="NULL";
							Global.MARK+=20;
							goldGet+=20;
							ifCar1Alive=false;
						}
					}
				}else if(tag=="Car2")
				{
					Car2.blood-=80;
					if(Car2.blood<0)
					{
						if(ifCar2Alive)
						{
							EndLine.enemyKilledNum+=1;
							tag="NULL";
							Global.MARK+=20;
							goldGet+=20;
							ifCar2Alive=false;
						}
					}
				}else if(tag=="Car3")
				{
					Car3.blood-=80;
					if(Car3.blood<0)
					{
						if(ifCar3Alive)
						{
							EndLine.enemyKilledNum+=1;
							tag="NULL";
							Global.MARK+=20;
							goldGet+=20;
							ifCar3Alive=false;
						}
					}
				}else if(tag=="Car4")
				{
					Car4.blood-=80;
					if(Car4.blood<0)
					{
						if(ifCar4Alive)
						{
							EndLine.enemyKilledNum+=1;
							tag="NULL";
							Global.MARK+=20;
							goldGet+=20;
							ifCar4Alive=false;
						}
					}
				}else if(tag=="Car5")
				{
					Car5.blood-=80;
					if(Car5.blood<0)
					{
						if(ifCar5Alive)
						{
							EndLine.enemyKilledNum+=1;
							tag="NULL";
							Global.MARK+=20;
							goldGet+=20;
							ifCar5Alive=false;
						}
					}
				}
				yield return new WaitForSeconds(0.7f);
			}
			g.SetActive(false);
			ifConn=false;
		}
	}

	//武器图标换图
	private void SetJQ()
	{
		jiqiangButton1.GetComponent<UIButton>().normalSprite="JQ_1";
		jiqiangButton2.GetComponent<UIButton>().normalSprite="JQ_2";
		jiqiangButton3.GetComponent<UIButton>().normalSprite="JQ_3";
		jiqiangButton4.GetComponent<UIButton>().normalSprite="JQ_4";
		jiqiangButton5.GetComponent<UIButton>().normalSprite="JQ_5";
	}
	/// <summary>
	/// Resets the ZL icons to the plain order.
	/// </summary>
	private void SetZL()
	{
		zhuanlunButton1.GetComponent<UIButton>().normalSprite="ZL_1";
		zhuanlunButton2.GetComponent<UIButton>().normalSprite="ZL_2";
		zhuanlunButton3.GetComponent<UIButton>().normalSprite="ZL_3";
		zhuanlunButton4.GetComponent<UIButton>().normalSprite="ZL_4";
		zhuanlunButton5.GetComponent<UIButton>().normalSprite="ZL_5";
	}
	/// <summary>
	/// Plain order for R, with levels 3 to 5 showing locked icons until unlocked; in test mode all
	/// show unlocked.
	/// </summary>
	private void SetR()
	{
		rocketButton1.GetComponent<UIButton>().normalSprite="R_1";
		rocketButton2.GetComponent<UIButton>().normalSprite="R_2";
		if(Global.IFR3||Global.IFTEST)
		{
			rocketButton3.GetComponent<UIButton>().normalSprite="R_3";
		}else
		{
			rocketButton3.GetComponent<UIButton>().normalSprite="R_3_Lock";
		}
		if(Global.IFR4||Global.IFTEST)
		{
			rocketButton4.GetComponent<UIButton>().normalSprite="R_4";
		}else
		{
			rocketButton4.GetComponent<UIButton>().normalSprite="R_4_Lock";
		}
		if(Global.IFR5||Global.IFTEST)
		{
			rocketButton5.GetComponent<UIButton>().normalSprite="R_5";
		}else
		{
			rocketButton5.GetComponent<UIButton>().normalSprite="R_5_Lock";
		}
	}
	/// <summary>
	/// Plain order for YT, with each level showing a locked icon until unlocked; in test mode all
	/// show unlocked.
	/// </summary>
	private void SetYT()
	{
		if(Global.IFYT1||Global.IFTEST)
		{
			youtongButton1.GetComponent<UIButton>().normalSprite="YT_1";
		}else
		{
			youtongButton1.GetComponent<UIButton>().normalSprite="YT_1_Lock";
		}

		if(Global.IFYT2||Global.IFTEST)
		{
			youtongButton2.GetComponent<UIButton>().normalSprite="YT_2";
		}else
		{
			youtongButton2.GetComponent<UIButton>().normalSprite="YT_2_Lock";
		}

		if(Global.IFYT3||Global.IFTEST)
		{
			youtongButton3.GetComponent<UIButton>().normalSprite="YT_3";
		}else
		{
			youtongButton3.GetComponent<UIButton>().normalSprite="YT_3_Lock";
		}

		if(Global.IFYT4||Global.IFTEST)
		{
			youtongButton4.GetComponent<UIButton>().normalSprite="YT_4";
		}else
		{
			youtongButton4.GetComponent<UIButton>().normalSprite="YT_4_Lock";
		}

		if(Global.IFYT5||Global.IFTEST)
		{
			youtongButton5.GetComponent<UIButton>().normalSprite="YT_5";
		}else
		{
			youtongButton5.GetComponent<UIButton>().normalSprite="YT_5_Lock";
		}
	}
	/// <summary>
	/// Reads the slot level from the fire button's icon, which is the only record of the player's
	/// choice. An icon that matches none of the names leaves JQSTATE unchanged.
	/// </summary>
	private void StateJQ()
	{
		if(jiqiangButton1.GetComponent<UIButton>().normalSprite=="JQ_1")
		{
			Global.JQSTATE=1;
		}else if(jiqiangButton1.GetComponent<UIButton>().normalSprite=="JQ_2")
		{
			Global.JQSTATE=2;
		}else if(jiqiangButton1.GetComponent<UIButton>().normalSprite=="JQ_3")
		{
			Global.JQSTATE=3;
		}else if(jiqiangButton1.GetComponent<UIButton>().normalSprite=="JQ_4")
		{
			Global.JQSTATE=4;
		}else if(jiqiangButton1.GetComponent<UIButton>().normalSprite=="JQ_5")
		{
			Global.JQSTATE=5;
		}
	}
	/// <summary>
	/// Same reading for ZL.
	/// </summary>
	private void StateZL()
	{
		if(zhuanlunButton1.GetComponent<UIButton>().normalSprite=="ZL_1")
		{
			Global.ZLSTATE=1;
		}else if(zhuanlunButton1.GetComponent<UIButton>().normalSprite=="ZL_2")
		{
			Global.ZLSTATE=2;
		}else if(zhuanlunButton1.GetComponent<UIButton>().normalSprite=="ZL_3")
		{
			Global.ZLSTATE=3;
		}else if(zhuanlunButton1.GetComponent<UIButton>().normalSprite=="ZL_4")
		{
			Global.ZLSTATE=4;
		}else if(zhuanlunButton1.GetComponent<UIButton>().normalSprite=="ZL_5")
		{
			Global.ZLSTATE=5;
		}
	}
	/// <summary>
	/// Same reading for R, where a locked icon counts as its level.
	/// </summary>
	private void StateR()
	{
		if(rocketButton1.GetComponent<UIButton>().normalSprite=="R_1")
		{
			Global.RSTATE=1;
		}else if(rocketButton1.GetComponent<UIButton>().normalSprite=="R_2")
		{
			Global.RSTATE=2;
		}else if(rocketButton1.GetComponent<UIButton>().normalSprite=="R_3"
		         ||rocketButton1.GetComponent<UIButton>().normalSprite=="R_3_Lock")
		{
			Global.RSTATE=3;
		}else if(rocketButton1.GetComponent<UIButton>().normalSprite=="R_4"
		         ||rocketButton1.GetComponent<UIButton>().normalSprite=="R_4_Lock")
		{
			Global.RSTATE=4;
		}else if(rocketButton1.GetComponent<UIButton>().normalSprite=="R_5"
		         ||rocketButton1.GetComponent<UIButton>().normalSprite=="R_5_Lock")
		{
			Global.RSTATE=5;
		}
	}
	/// <summary>
	/// Same reading for YT, with locked icons counted as their level.
	/// </summary>
	private void StateYT()
	{
		if(youtongButton1.GetComponent<UIButton>().normalSprite=="YT_1"
		   ||youtongButton1.GetComponent<UIButton>().normalSprite=="YT_1_Lock")
		{
			Global.YTSTATE=1;
		}else if(youtongButton1.GetComponent<UIButton>().normalSprite=="YT_2"
		         ||youtongButton1.GetComponent<UIButton>().normalSprite=="YT_2_Lock")
		{
			Global.YTSTATE=2;
		}else if(youtongButton1.GetComponent<UIButton>().normalSprite=="YT_3"
		         ||youtongButton1.GetComponent<UIButton>().normalSprite=="YT_3_Lock")
		{
			Global.YTSTATE=3;
		}else if(youtongButton1.GetComponent<UIButton>().normalSprite=="YT_4"
		         ||youtongButton1.GetComponent<UIButton>().normalSprite=="YT_4_Lock")
		{
			Global.YTSTATE=4;
		}else if(youtongButton1.GetComponent<UIButton>().normalSprite=="YT_5"
		         ||youtongButton1.GetComponent<UIButton>().normalSprite=="YT_5_Lock")
		{
			Global.YTSTATE=5;
		}
	}
	
	/// <summary>
	/// Runs every physics step inside a trigger. Death sets ifDeathArea, ROAD sets roadTrigger and
	/// the flag for this object's tag, and AREA counts only for the player's own car. Because the
	/// road flags are set again each step, OnTriggerExit clearing them on leaving another trigger
	/// lasts only until the next step on the road.
	/// </summary>
	void OnTriggerStay(Collider collider)
	{
		if(collider.tag=="Death")
		{
			ifDeathArea=true;
		}
		if(collider.tag=="ROAD")
		{
			roadTrigger=true;
			//传递是位置判断
			switch(gameObject.tag)
			{
			case "Car0":
				roadCar0=true;
				break;
			case "Car1":
				roadCar1=true;
				break;
			case "Car2":
				roadCar2=true;
				break;
			case "Car3":
				roadCar3=true;
				break;
			case "Car4":
				roadCar4=true;
				break;
			case "Car5":
				roadCar5=true;
				break;
			default:
				break;
			}
		}
		if(collider.tag=="AREA")
		{
			if(gameObject.tag==Global.TAG)
			{
				areaTrigger=true;
			}
		}
	}
	/// <summary>
	/// Entering AREA marks the player's car as inside it.
	/// </summary>
	void OnTriggerEnter(Collider collider)
	{
		if(collider.tag=="AREA")
		{
			if(gameObject.tag==Global.TAG)
			{
				areaTrigger=true;
			}
		}
	}
	/// <summary>
	/// Leaving any trigger clears this car's road flag, while roadTrigger is cleared only on
	/// leaving ROAD. Leaving FINISHLINE adds one to finishPoint for the player's car.
	/// </summary>
	void OnTriggerExit(Collider collider)
	{
		if(collider.tag=="AREA")
		{
			areaTrigger=false;
		}
		switch(gameObject.tag)
		{
		case "Car0":
			roadCar0=false;
			break;
		case "Car1":
			roadCar1=false;
			break;
		case "Car2":
			roadCar2=false;
			break;
		case "Car3":
			roadCar3=false;
			break;
		case "Car4":
			roadCar4=false;
			break;
		case "Car5":
			roadCar5=false;
			break;
		default:
			break;
		}
		if(collider.tag=="ROAD")
		{
			roadTrigger=false;
		}
		if(collider.tag=="FINISHLINE")
		{
			if(gameObject.tag==Global.TAG)
			{
				finishPoint++;
			}
		}
	}
	/// <summary>
	/// Acts only for the player's own car. Hitting a car or the floor plays an impact sound, takes
	/// 5 blood from the player and shakes the view. Hitting a car also takes 5 blood from that car;
	/// its first drop below 0 while its alive flag is set counts a kill worth 20 and retags the car
	/// NULL, so it no longer matches any car tag.
	/// </summary>
	void OnCollisionEnter(Collision collision)
	{
		if(gameObject.tag!=null&&gameObject.tag==Global.TAG)
		{
			if(collision.gameObject.tag=="Car0"
			   ||collision.gameObject.tag=="Car1"
			   ||collision.gameObject.tag=="Car2"
			   ||collision.gameObject.tag=="Car3"
			   ||collision.gameObject.tag=="Car4"
			   ||collision.gameObject.tag=="Car5"
			   ||collision.gameObject.tag=="Floor")
			{
				// The sound index changes only after the timer falls below -1, so the same impact
				// sound repeats across a run of hits.
				if(timPeopleVoiceInterval>-1)
				{
					timPeopleVoiceInterval-=Time.deltaTime;
				}else
				{
					indexPeopleVoiceInterval=UnityEngine.Random.Range(0,5);
					timPeopleVoiceInterval=0;
				}
				if(!audioS_Impact[indexPeopleVoiceInterval].isPlaying)
				{
					audioS_Impact[indexPeopleVoiceInterval].Play();
				}
				switch(Global.TAG)
				{
				case "Car0":
					Car0.blood-=5;
					shake[0].CrossFade("Shake2");
					break;
				case "Car1":
					Car1.blood-=5;
					shake[1].CrossFade("Shake2");
					break;
				case "Car2":
					Car2.blood-=5;
					shake[2].CrossFade("Shake2");
					break;
				case "Car3":
					Car3.blood-=5;
					shake[3].CrossFade("Shake2");
					break;
				case "Car4":
					Car4.blood-=5;
					shake[4].CrossFade("Shake2");
					break;
				case "Car5":
					Car5.blood-=5;
					shake[5].CrossFade("Shake2");
					break;
				default:
				break;
				}
			}
			if(collision.gameObject.tag=="Car0")
			{
				Car0.blood-=5;
				
				if(Car0.blood<0)
				{
					if(ifCar0Alive)
					{
						EndLine.enemyKilledNum+=1;
						collision.gameObject.tag="NULL";
						Global.MARK+=20;
						goldGet+=20;
						ifCar0Alive=false;
					}
				}
			}else if(collision.gameObject.tag=="Car1")
			{
				Car1.blood-=5;
				
				if(Car1.blood<0)
				{
					if(ifCar1Alive)
					{
						
						EndLine.enemyKilledNum+=1;
						collision.gameObject.tag="NULL";
						Global.MARK+=20;
						goldGet+=20;
						ifCar1Alive=false;
					}
				}
			}else if(collision.gameObject.tag=="Car2")
			{
				Car2.blood-=5;
				
				if(Car2.blood<0)
				{
					if(ifCar2Alive)
					{
						
						EndLine.enemyKilledNum+=1;
						collision.gameObject.tag="NULL";
						Global.MARK+=20;
						goldGet+=20;
						ifCar2Alive=false;
					}
				}
			}else if(collision.gameObject.tag=="Car3")
			{
				Car3.blood-=5;
				
				if(Car3.blood<0)
				{
					if(ifCar3Alive)
					{
						
						EndLine.enemyKilledNum+=1;
						collision.gameObject.tag="NULL";
						Global.MARK+=20;
						goldGet+=20;
						ifCar3Alive=false;
					}
				}
			}else if(collision.gameObject.tag=="Car4")
			{
				Car4.blood-=5;
				
				if(Car4.blood<0)
				{
					if(ifCar4Alive)
					{
						
						EndLine.enemyKilledNum+=1;
						collision.gameObject.tag="NULL";
						Global.MARK+=20;
						goldGet+=20;
						ifCar4Alive=false;
					}
				}
			}else if(collision.gameObject.tag=="Car5")
			{
				Car5.blood-=5;
				
				if(Car5.blood<0)
				{
					if(ifCar5Alive)
					{
						
						EndLine.enemyKilledNum+=1;
						collision.gameObject.tag="NULL";
						Global.MARK+=20;
						goldGet+=20;
						ifCar5Alive=false;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// After 3 seconds, sets this object's NavMeshAgent speed to 12.
	/// </summary>
	IEnumerator WaitFor()
	{
		yield return new WaitForSeconds(3);
		GetComponent<NavMeshAgent>().speed=12;
	}

	/// <summary>
	/// Runs once a second. Pitch or roll between 45 and 315 degrees, that is more than 45 degrees
	/// from level either way, counts as tipped: it stops the car and increments flyCount. A level
	/// reading resets the count.
	/// </summary>
	private void CheckIfFly()
	{

		if(transform.eulerAngles.x>45&&transform.eulerAngles.x<315||transform.eulerAngles.z>45&&transform.eulerAngles.z<315)
		{
			ifstop=true;
			flyCount++;
		}else
		{
			flyCount=0;
		}
	}

	/// <summary>
	/// Labels the options panel from Chinese and English texts.
	/// </summary>
	private void EnglishOrChinese()
	{

		Global.SetTextChineseOrEnglish(labelRestart,"重新开始","Restart");
		Global.SetTextChineseOrEnglish(labelTrainning,"训练模式","Trainning");
		Global._SetTextChineseOrEnglish(labelLanguage,"Language","语言切换");
		Global.SetTextChineseOrEnglish(labelContinue,"继续","Continue");
		Global.SetTextChineseOrEnglish(labelQuit,"退出","Quit");
		Global.SetTextChineseOrEnglish(labelOverOption,"选项","Option");
	}
	
	/// <summary>
	/// Result chime, skipped while one is still playing.
	/// </summary>
	private void PlayAudioDing()
	{
		if (!audio_Ding.isPlaying)
		{
			audio_Ding.PlayOneShot(audio_Ding.clip);
		}
	}
	//竞速结果显示
	IEnumerator showResult()
	{
		Global.SetTextChineseOrEnglish(resultNum,"数值","Number");
		Global.SetTextChineseOrEnglish(resultGold,"奖金","Prize");
		Global.SetTextChineseOrEnglish(resultState,"状态","Performence");
		Global.SetTextChineseOrEnglish(resultRank,"排名","Ranking");
		Global.SetTextChineseOrEnglish(resultKill,"战绩","Glory");
		Global.SetTextChineseOrEnglish(resultTime,"时间","Timings");
		Global.SetTextChineseOrEnglish(resultVIP,"会员","VIP");
		Global.SetTextChineseOrEnglish(resultEXP,"经验","EXP");

		yield return new WaitForSeconds(1);
		PlayAudioDing();
		rankNum.text=string.Empty+EndLine.playerRankNum;
		rankGold.text=string.Empty+EndLine.RaceGold;
		// Rank score: 1st place gives 3, 2nd gives 2, 3rd gives 1, any other place 0.
		switch(EndLine.playerRankNum)
		{
		case 1:

			ifRankBest=3;
			Global.SetTextChineseOrEnglish(rankState,"表现优秀","Excellent");
			break;
		case 2:
			ifRankBest=2;
			Global.SetTextChineseOrEnglish(rankState,"还算不错","Good");
			break;
		case 3:
			ifRankBest=1;
			Global.SetTextChineseOrEnglish(rankState,"仍需努力","Keep going");
			break;
		default:
			ifRankBest=0;
			Global.SetTextChineseOrEnglish(rankState,"仍需努力","Keep going");
			break;
		}
		yield return new WaitForSeconds(1);
		PlayAudioDing();
		killNum.text=string.Empty+EndLine.enemyKilledNum;
		killGold.text=string.Empty+EndLine.enemyKilledNum*EndLine.EnemyKilledGold;
		// Kill score: 5 or more kills give 3, 2 or more give 2, fewer give 1.
		if(EndLine.enemyKilledNum>=5)
		{
			ifKillBest=3;
			Global.SetTextChineseOrEnglish(killState,"表现优秀","Excellent");
		}else if(EndLine.enemyKilledNum>=2)
		{
			ifKillBest=2;
			Global.SetTextChineseOrEnglish(killState,"还算不错","Good");
		}else
		{
			ifKillBest=1;
			Global.SetTextChineseOrEnglish(killState,"仍需努力","Keep going");
		}
		yield return new WaitForSeconds(1);
		PlayAudioDing();
		timeNum.text=string.Empty+timeThis;
		// The time score needs Global.IFSUCCEED: under 58 seconds gives 3 and 168 coins, under 120
		// seconds gives 2 and 98, anything else 1 and 0. The coins are written to timeGold and
		// later parsed back from it for the total.
		if(timeThis<58&&Global.IFSUCCEED)
		{
			ifTimeBest=3;
			timeGold.text="168";
			Global.SetTextChineseOrEnglish(timeState,"表现优秀","Excellent");
		}else if(timeThis<120&&Global.IFSUCCEED)
		{
			ifTimeBest=2;
			timeGold.text="98";
			Global.SetTextChineseOrEnglish(timeState,"还算不错","Good");
		}else
		{
			ifTimeBest=1;
			timeGold.text="0";
			Global.SetTextChineseOrEnglish(timeState,"仍需努力","Keep going");
		}
		yield return new WaitForSeconds(1);
		// The sum runs from 2 (no placing, fewer than 2 kills, slow time) to 9; only 3+3+3 reaches
		// the grand slam.
		if(ifRankBest+ifKillBest+ifTimeBest<4)
		{
			Global.SetTextChineseOrEnglish(describeForMark,"可惜，你的竞技状态不怎么样，要继续努力啊。","That’s pity, you are not doing well , make it harder .");
		}else if(ifRankBest+ifKillBest+ifTimeBest<9)
		{
			Global.SetTextChineseOrEnglish(describeForMark,"恭喜你，你的竞技状态不错。","Congratulations, you did great. keep going.");
		}else if(ifRankBest+ifKillBest+ifTimeBest==9)
		{
			Global.MARK+=999;
			perfectGold=999;
			Global.SetTextChineseOrEnglish(describeForMark,"哇啊，你太了不起了，获得了大满贯，奖金999金币，请再接再厉啊！","WOW, you are awesome, you got grand slam and 999 coins ,keep going, man.");
			if(!audio_LevelUp.isPlaying)
			{
				audio_LevelUp.Play();
			}
		}
		yield return new WaitForSeconds(1);
		vipTotalNum.text=string.Empty+(int)Global.PLAYTIME;
		vipNum.text="0";
		vipLevel.text=string.Empty+Global.PLAYERLEVEL;
		expTotalNum.text=string.Empty+Global.EXP;
		expNum.text="0";
		// SetLevel runs before this race's EXP is added, so lastExp holds the previous level for
		// showRollResult to compare against.
		Global.SetLevel();
		expLevel.text=string.Empty+Global.EXPLEVEL;
		lastExp=Global.EXPLEVEL;
		// This race's EXP: race gold, plus kills times the gold per kill, plus time coins and the
		// grand-slam bonus. Example: race gold 50, 3 kills at 20 and 98 time coins make 208.
		StartCoroutine(showRollResult(expNum,0,EndLine.RaceGold+EndLine.enemyKilledNum*EndLine.EnemyKilledGold+int.Parse(timeGold.text)+perfectGold));
		yield return 0;
	}

	/// <summary>
	/// Counts the label up to num, one step per FixedUpdate: below 280 in steps of num*3/280 (about
	/// 94 steps), above 280 in steps of num/220 (about 220 steps). A num of exactly 280, or of 0 or
	/// less, shows no count. Example: num 140 counts in steps of 1.5. Afterwards it adds the total
	/// to Global.EXP, refreshes the level with a sound if it rose, saves and freezes time.
	/// </summary>
	IEnumerator showRollResult(UILabel ul,float index,float num)
	{
		if(num<280&&num>0)
		{
			// Start the rolling sound 3 seconds into its clip.
			audio_RollGold.time=3;
			index=0;
			while(index<=num)
			{
				yield return new WaitForFixedUpdate();
				ul.text=(int)index+string.Empty;
				if(!audio_RollGold.isPlaying)
				{
					audio_RollGold.Play();
				}
				index+=num*3/280;
			}
			ul.text=string.Empty+num;
		}else if(num>280)
		{
			index=0;
			while(index<=num)
			{
				yield return new WaitForFixedUpdate();
				ul.text=(int)index+string.Empty;
				if(!audio_RollGold.isPlaying)
				{
					audio_RollGold.Play();
				}
				index+=num/220;
			}
			ul.text=string.Empty+num;
		}
		
		yield return 0;
		Global.EXP+=EndLine.RaceGold+EndLine.enemyKilledNum*EndLine.EnemyKilledGold+int.Parse(timeGold.text)+perfectGold;
		expTotalNum.text=string.Empty+Global.EXP;
		Global.SetLevel();
		expLevel.text=string.Empty+Global.EXPLEVEL;
		if(Global.EXPLEVEL>lastExp)
		{
			if(!audio_LevelUp.isPlaying)
			{
				audio_LevelUp.Play();
			}
		}
		
		Global.WriteData();
		Time.timeScale=0;
	}
	//钉子 使小车减速
	private void NailMakeCarDown()
	{
		if(timNailSpeedDown>=0)
		{
			ifstop=true;
			carSpeedMax=0;
			ifup=false;
			ifdown=false;
		}else
		{
			ifstop=false;
		}
	}
	
	/// <summary>
	/// Scheduled once a second by Update while the nail lock runs.
	/// </summary>
	private void TimSlow()
	{
		timNailSpeedDown-=1;
	}

	/// <summary>
	/// Shows only the JQ model of the current level on the player's car. It hides all five of that
	/// car's models, then activates the model at index JQSTATE minus 1. A level outside 1 to 5
	/// changes nothing.
	/// </summary>
	private void ChangeWeaponJQ()
	{
		if(Global.TAG=="Car0")
		{
			if(Global.JQSTATE==1)
			{
				Car0JQHide();
				car0Jq[0].SetActive(true);
			}else if(Global.JQSTATE==2)
			{
				Car0JQHide();
				car0Jq[1].SetActive(true);
			}else if(Global.JQSTATE==3)
			{
				Car0JQHide();
				car0Jq[2].SetActive(true);
			}else if(Global.JQSTATE==4)
			{
				Car0JQHide();
				car0Jq[3].SetActive(true);
			}else if(Global.JQSTATE==5)
			{
				Car0JQHide();
				car0Jq[4].SetActive(true);
			}
		}else if(Global.TAG=="Car1")
		{
			if(Global.JQSTATE==1)
			{
				Car1JQHide();
				car1Jq[0].SetActive(true);
			}else if(Global.JQSTATE==2)
			{
				Car1JQHide();
				car1Jq[1].SetActive(true);
			}else if(Global.JQSTATE==3)
			{
				Car1JQHide();
				car1Jq[2].SetActive(true);
			}else if(Global.JQSTATE==4)
			{
				Car1JQHide();
				car1Jq[3].SetActive(true);
			}else if(Global.JQSTATE==5)
			{
				Car1JQHide();
				car1Jq[4].SetActive(true);
			}
		}else if(Global.TAG=="Car2")
		{
			if(Global.JQSTATE==1)
			{
				Car2JQHide();
				car2Jq[0].SetActive(true);
			}else if(Global.JQSTATE==2)
			{
				Car2JQHide();
				car2Jq[1].SetActive(true);
			}else if(Global.JQSTATE==3)
			{
				Car2JQHide();
				car2Jq[2].SetActive(true);
			}else if(Global.JQSTATE==4)
			{
				Car2JQHide();
				car2Jq[3].SetActive(true);
			}else if(Global.JQSTATE==5)
			{
				Car2JQHide();
				car2Jq[4].SetActive(true);
			}
		}else if(Global.TAG=="Car3")
		{
			if(Global.JQSTATE==1)
			{
				Car3JQHide();
				car3Jq[0].SetActive(true);
			}else if(Global.JQSTATE==2)
			{
				Car3JQHide();
				car3Jq[1].SetActive(true);
			}else if(Global.JQSTATE==3)
			{
				Car3JQHide();
				car3Jq[2].SetActive(true);
			}else if(Global.JQSTATE==4)
			{
				Car3JQHide();
				car3Jq[3].SetActive(true);
			}else if(Global.JQSTATE==5)
			{
				Car3JQHide();
				car3Jq[4].SetActive(true);
			}
		}else if(Global.TAG=="Car4")
		{
			if(Global.JQSTATE==1)
			{
				Car4JQHide();
				car4Jq[0].SetActive(true);
			}else if(Global.JQSTATE==2)
			{
				Car4JQHide();
				car4Jq[1].SetActive(true);
			}else if(Global.JQSTATE==3)
			{
				Car4JQHide();
				car4Jq[2].SetActive(true);
			}else if(Global.JQSTATE==4)
			{
				Car4JQHide();
				car4Jq[3].SetActive(true);
			}else if(Global.JQSTATE==5)
			{
				Car4JQHide();
				car4Jq[4].SetActive(true);
			}
		}else if(Global.TAG=="Car5")
		{
			if(Global.JQSTATE==1)
			{
				Car5JQHide();
				car5Jq[0].SetActive(true);
			}else if(Global.JQSTATE==2)
			{
				Car5JQHide();
				car5Jq[1].SetActive(true);
			}else if(Global.JQSTATE==3)
			{
				Car5JQHide();
				car5Jq[2].SetActive(true);
			}else if(Global.JQSTATE==4)
			{
				Car5JQHide();
				car5Jq[3].SetActive(true);
			}else if(Global.JQSTATE==5)
			{
				Car5JQHide();
				car5Jq[4].SetActive(true);
			}
		}
	}
	/// <summary>
	/// Same model switch for the ZL slot.
	/// </summary>
	private void ChangeWeaponZL()
	{
		if(Global.TAG=="Car0")
		{
			if(Global.ZLSTATE==1)
			{
				Car0ZLHide();
				car0ZL[0].SetActive(true);
			}else if(Global.ZLSTATE==2)
			{
				Car0ZLHide();
				car0ZL[1].SetActive(true);
			}else if(Global.ZLSTATE==3)
			{
				Car0ZLHide();
				car0ZL[2].SetActive(true);
			}else if(Global.ZLSTATE==4)
			{
				Car0ZLHide();
				car0ZL[3].SetActive(true);
			}else if(Global.ZLSTATE==5)
			{
				Car0ZLHide();
				car0ZL[4].SetActive(true);
			}
		}else if(Global.TAG=="Car1")
		{
			if(Global.ZLSTATE==1)
			{
				Car1ZLHide();
				car1ZL[0].SetActive(true);
			}else if(Global.ZLSTATE==2)
			{
				Car1ZLHide();
				car1ZL[1].SetActive(true);
			}else if(Global.ZLSTATE==3)
			{
				Car1ZLHide();
				car1ZL[2].SetActive(true);
			}else if(Global.ZLSTATE==4)
			{
				Car1ZLHide();
				car1ZL[3].SetActive(true);
			}else if(Global.ZLSTATE==5)
			{
				Car1ZLHide();
				car1ZL[4].SetActive(true);
			}
		}else if(Global.TAG=="Car2")
		{
			if(Global.ZLSTATE==1)
			{
				Car2ZLHide();
				car2ZL[0].SetActive(true);
			}else if(Global.ZLSTATE==2)
			{
				Car2ZLHide();
				car2ZL[1].SetActive(true);
			}else if(Global.ZLSTATE==3)
			{
				Car2ZLHide();
				car2ZL[2].SetActive(true);
			}else if(Global.ZLSTATE==4)
			{
				Car2ZLHide();
				car2ZL[3].SetActive(true);
			}else if(Global.ZLSTATE==5)
			{
				Car2ZLHide();
				car2ZL[4].SetActive(true);
			}
		}else if(Global.TAG=="Car3")
		{
			if(Global.ZLSTATE==1)
			{
				Car3ZLHide();
				car3ZL[0].SetActive(true);
			}else if(Global.ZLSTATE==2)
			{
				Car3ZLHide();
				car3ZL[1].SetActive(true);
			}else if(Global.ZLSTATE==3)
			{
				Car3ZLHide();
				car3ZL[2].SetActive(true);
			}else if(Global.ZLSTATE==4)
			{
				Car3ZLHide();
				car3ZL[3].SetActive(true);
			}else if(Global.ZLSTATE==5)
			{
				Car3ZLHide();
				car3ZL[4].SetActive(true);
			}
		}else if(Global.TAG=="Car4")
		{
			if(Global.ZLSTATE==1)
			{
				Car4ZLHide();
				car4ZL[0].SetActive(true);
			}else if(Global.ZLSTATE==2)
			{
				Car4ZLHide();
				car4ZL[1].SetActive(true);
			}else if(Global.ZLSTATE==3)
			{
				Car4ZLHide();
				car4ZL[2].SetActive(true);
			}else if(Global.ZLSTATE==4)
			{
				Car4ZLHide();
				car4ZL[3].SetActive(true);
			}else if(Global.ZLSTATE==5)
			{
				Car4ZLHide();
				car4ZL[4].SetActive(true);
			}
		}else if(Global.TAG=="Car5")
		{
			if(Global.ZLSTATE==1)
			{
				Car5ZLHide();
				car5ZL[0].SetActive(true);
			}else if(Global.ZLSTATE==2)
			{
				Car5ZLHide();
				car5ZL[1].SetActive(true);
			}else if(Global.ZLSTATE==3)
			{
				Car5ZLHide();
				car5ZL[2].SetActive(true);
			}else if(Global.ZLSTATE==4)
			{
				Car5ZLHide();
				car5ZL[3].SetActive(true);
			}else if(Global.ZLSTATE==5)
			{
				Car5ZLHide();
				car5ZL[4].SetActive(true);
			}
		}
	}
	/// <summary>
	/// Same model switch for the R slot.
	/// </summary>
	private void ChangeWeaponR()
	{
		if(Global.TAG=="Car0")
		{
			if(Global.RSTATE==1)
			{
				Car0RHide();
				car0R[0].SetActive(true);
			}else if(Global.RSTATE==2)
			{
				Car0RHide();
				car0R[1].SetActive(true);
			}else if(Global.RSTATE==3)
			{
				Car0RHide();
				car0R[2].SetActive(true);
			}else if(Global.RSTATE==4)
			{
				Car0RHide();
				car0R[3].SetActive(true);
			}else if(Global.RSTATE==5)
			{
				Car0RHide();
				car0R[4].SetActive(true);
			}
		}else if(Global.TAG=="Car1")
		{
			if(Global.RSTATE==1)
			{
				Car1RHide();
				car1R[0].SetActive(true);
			}else if(Global.RSTATE==2)
			{
				Car1RHide();
				car1R[1].SetActive(true);
			}else if(Global.RSTATE==3)
			{
				Car1RHide();
				car1R[2].SetActive(true);
			}else if(Global.RSTATE==4)
			{
				Car1RHide();
				car1R[3].SetActive(true);
			}else if(Global.RSTATE==5)
			{
				Car1RHide();
				car1R[4].SetActive(true);
			}
		}else if(Global.TAG=="Car2")
		{
			if(Global.RSTATE==1)
			{
				Car2RHide();
				car2R[0].SetActive(true);
			}else if(Global.RSTATE==2)
			{
				Car2RHide();
				car2R[1].SetActive(true);
			}else if(Global.RSTATE==3)
			{
				Car2RHide();
				car2R[2].SetActive(true);
			}else if(Global.RSTATE==4)
			{
				Car2RHide();
				car2R[3].SetActive(true);
			}else if(Global.RSTATE==5)
			{
				Car2RHide();
				car2R[4].SetActive(true);
			}
		}else if(Global.TAG=="Car3")
		{
			if(Global.RSTATE==1)
			{
				Car3RHide();
				car3R[0].SetActive(true);
			}else if(Global.RSTATE==2)
			{
				Car3RHide();
				car3R[1].SetActive(true);
			}else if(Global.RSTATE==3)
			{
				Car3RHide();
				car3R[2].SetActive(true);
			}else if(Global.RSTATE==4)
			{
				Car3RHide();
				car3R[3].SetActive(true);
			}else if(Global.RSTATE==5)
			{
				Car3RHide();
				car3R[4].SetActive(true);
			}
		}else if(Global.TAG=="Car4")
		{
			if(Global.RSTATE==1)
			{
				Car4RHide();
				car4R[0].SetActive(true);
			}else if(Global.RSTATE==2)
			{
				Car4RHide();
				car4R[1].SetActive(true);
			}else if(Global.RSTATE==3)
			{
				Car4RHide();
				car4R[2].SetActive(true);
			}else if(Global.RSTATE==4)
			{
				Car4RHide();
				car4R[3].SetActive(true);
			}else if(Global.RSTATE==5)
			{
				Car4RHide();
				car4R[4].SetActive(true);
			}
		}else if(Global.TAG=="Car5")
		{
			if(Global.RSTATE==1)
			{
				Car5RHide();
				car5R[0].SetActive(true);
			}else if(Global.RSTATE==2)
			{
				Car5RHide();
				car5R[1].SetActive(true);
			}else if(Global.RSTATE==3)
			{
				Car5RHide();
				car5R[2].SetActive(true);
			}else if(Global.RSTATE==4)
			{
				Car5RHide();
				car5R[3].SetActive(true);
			}else if(Global.RSTATE==5)
			{
				Car5RHide();
				car5R[4].SetActive(true);
			}
		}
	}
	
	//武器显示隐藏
	private void Car0JQHide()
	{
		for(int i=0;i<5;i++)
		{
			car0Jq[i].SetActive(false);
		}
	}
	private void Car1JQHide()
	{
		for(int i=0;i<5;i++)
		{
			car1Jq[i].SetActive(false);
		}
	}
	private void Car2JQHide()
	{
		for(int i=0;i<5;i++)
		{
			car2Jq[i].SetActive(false);
		}
	}
	private void Car3JQHide()
	{
		for(int i=0;i<5;i++)
		{
			car3Jq[i].SetActive(false);
		}
	}
	private void Car4JQHide()
	{
		for(int i=0;i<5;i++)
		{
			car4Jq[i].SetActive(false);
		}
	}
	private void Car5JQHide()
	{
		for(int i=0;i<5;i++)
		{
			car5Jq[i].SetActive(false);
		}
	}
	private void Car0ZLHide()
	{
		for(int i=0;i<5;i++)
		{
			car0ZL[i].SetActive(false);
		}
	}
	private void Car1ZLHide()
	{
		for(int i=0;i<5;i++)
		{
			car1ZL[i].SetActive(false);
		}
	}
	private void Car2ZLHide()
	{
		for(int i=0;i<5;i++)
		{
			car2ZL[i].SetActive(false);
		}
	}
	private void Car3ZLHide()
	{
		for(int i=0;i<5;i++)
		{
			car3ZL[i].SetActive(false);
		}
	}
	private void Car4ZLHide()
	{
		for(int i=0;i<5;i++)
		{
			car4ZL[i].SetActive(false);
		}
	}
	private void Car5ZLHide()
	{
		for(int i=0;i<5;i++)
		{
			car5ZL[i].SetActive(false);
		}
	}
	private void Car0RHide()
	{
		for(int i=0;i<5;i++)
		{
			car0R[i].SetActive(false);
		}
	}
	private void Car1RHide()
	{
		for(int i=0;i<5;i++)
		{
			car1R[i].SetActive(false);
		}
	}
	private void Car2RHide()
	{
		for(int i=0;i<5;i++)
		{
			car2R[i].SetActive(false);
		}
	}
	private void Car3RHide()
	{
		for(int i=0;i<5;i++)
		{
			car3R[i].SetActive(false);
		}
	}
	private void Car4RHide()
	{
		for(int i=0;i<5;i++)
		{
			car4R[i].SetActive(false);
		}
	}
	private void Car5RHide()
	{
		for(int i=0;i<5;i++)
		{
			car5R[i].SetActive(false);
		}
	}
	
	/// <summary>
	/// Invoke target, so YouTongShot can use IsInvoking to avoid overlapping throws.
	/// </summary>
	private void ThrowBooms()
	{
		StartCoroutine(throwBooms());
	}

	/// <summary>
	/// Drops six myBackBoom copies from youtongPoint, 0.3 seconds apart, 1.8 seconds in all.
	/// </summary>
	IEnumerator throwBooms()
	{
		for(int i=0;i<6;i++)
		{
			Instantiate(myBackBoom,youtongPoint.transform.position,youtongPoint.transform.rotation);
			yield return new WaitForSeconds(0.3f);
		}
	}

	private void ThrowNails()
	{
		StartCoroutine(throwNails());
	}
	/// <summary>
	/// Drops ten myBackNail copies from youtongPoint, 0.2 seconds apart, 2 seconds in all.
	/// </summary>
	IEnumerator throwNails()
	{
		for(int i=0;i<10;i++)
		{
			Instantiate(myBackNail,youtongPoint.transform.position,youtongPoint.transform.rotation);
			yield return new WaitForSeconds(0.2f);
		}
	}
	/// <summary>
	/// Waits for the end of the frame, when rendering is complete, then copies the whole screen
	/// into an RGB texture with no mipmaps.
	/// </summary>
	IEnumerator ScreenShot()
	{
		yield return new WaitForEndOfFrame();
		ScreenShotTexture=new Texture2D(Screen.width,Screen.height,TextureFormat.RGB24,false);
		ScreenShotTexture.ReadPixels(new Rect(0f,0f,Screen.width,Screen.height), 0, 0);
		ScreenShotTexture.Apply();
		Destroy(ScreenShotTexture);
	}
	/// <summary>
	/// Captures the screen like ScreenShot, writes it as MyImage.png under
	/// Application.persistentDataPath and passes that path to ScreenshotManager.SaveExisting.
	/// </summary>
	IEnumerator SaveAssetImage()
	{
		yield return new WaitForEndOfFrame();
		ScreenShotTexture=new Texture2D(Screen.width,Screen.height,TextureFormat.RGB24,false);
		ScreenShotTexture.ReadPixels(new Rect(0f,0f,Screen.width,Screen.height), 0, 0);
		ScreenShotTexture.Apply();
		byte[] bytes=ScreenShotTexture.EncodeToPNG();
		Destroy(ScreenShotTexture);
		string path=Application.persistentDataPath+"/MyImage.png";
		System.IO.File.WriteAllBytes(path,bytes);
		StartCoroutine(ScreenshotManager.SaveExisting(path,true));
	}
	/// <summary>
	/// Event handlers that only record that a save finished.
	/// </summary>
	void ScreenshotSaved()
	{
		saved=true;
	}
	void ImageSaved()
	{
		saved2=true;
	}
	/// <summary>
	/// Every 2 seconds, shows the gas and the two repair pickups within 200 units and hides those
	/// farther away.
	/// </summary>
	private void DisGasAndRepair()
	{
		if(Vector3.Distance(transform.position,gas.transform.position)>200)
		{
			gas.gameObject.SetActive(false);
		}else
		{
			gas.gameObject.SetActive(true);
		}
		if(Vector3.Distance(transform.position,repair1.transform.position)>200)
		{
			repair1.gameObject.SetActive(false);
		}else
		{
			repair1.gameObject.SetActive(true);
		}
		if(Vector3.Distance(transform.position,repair2.transform.position)>200)
		{
			repair2.gameObject.SetActive(false);
		}else
		{
			repair2.gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Starts three captures in the same frame: the texture grab, ScreenshotManager.Save and the
	/// PNG save.
	/// </summary>
	private void ShotScreenAndShare(GameObject g)
	{
		StartCoroutine(ScreenShot());
		StartCoroutine(ScreenshotManager.Save("MyScreenshot", "MyApp", true));
		StartCoroutine("SaveAssetImage");
		
	}
	
	/// <summary>
	/// Target of the 5-second save started in Start.
	/// </summary>
	private void WriteDate()
	{
		Global.WriteData();
	}
	
	private void SpeedDownSoundDelay()
	{
		if(!AudiospeedDown.isPlaying)
		{
			AudiospeedDown.Play();
		}
	}
	
	/// <summary>
	/// Random.Range(1,20) draws 1 to 19, and 5 to 9 each play one firing line, so a line plays
	/// about 5 times in 19.
	/// </summary>
	private void AudioPlayerFire()
	{
		switch(UnityEngine.Random.Range(1,20))
		{
		case 5:
			PlayAudio(audio_20a,audio_20a_C);
			break;
		case 6:
			PlayAudio(audio_13a,audio_13a_C);
			break;
		case 7:
			PlayAudio(audio_16a,audio_16a_C);
			break;
		case 8:
			PlayAudio(audio_17a,audio_17a_C);
			break;
		case 9:
			PlayAudio(audio_19a,audio_19a_C);
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// Draws 1 to 39, and 5 to 8 each play a hit line, so 4 chances in 39.
	/// </summary>
	private void AudioBeShot()
	{
		switch(UnityEngine.Random.Range(1,40))
		{
		case 5:
			PlayAudio(audio_7a,audio_7a_C);
			break;
		case 6:
			PlayAudio(audio_8a,audio_8a_C);
			break;
		case 7:
			PlayAudio(audio_12a,audio_12a_C);
			break;
		case 8:
			PlayAudio(audio_18a,audio_18a_C);
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// Plays the English or the Chinese source by Global.IFENGLISH and never restarts one that is
	/// already playing.
	/// </summary>
	private void PlayAudio(AudioSource audiosource,AudioSource audiosource_C)
	{
		if(Global.IFENGLISH)
		{
			if(!audiosource.isPlaying)
			{
				audiosource.Play();
			}
		}else
		{
			if(!audiosource_C.isPlaying)
			{
				audiosource_C.Play();
			}
		}
	}

	/// <summary>
	/// Every 5 seconds from the 10-second mark, outside test mode: while any CarN.ifBehind is true,
	/// a roll of 0 to 9 out of 0 to 99 (10 percent) starts the rocket warning that Update counts
	/// down.
	/// </summary>
	private void IfCanBeRocketShot()
	{
		if(!Global.IFTEST)
		{
			if(Car0.ifBehind||Car1.ifBehind||Car2.ifBehind||Car3.ifBehind||Car4.ifBehind||Car5.ifBehind)
			{
				int i=UnityEngine.Random.Range(0,100);
				if(i<10)
				{
					ifMissRocket=false;
					if(timNailSpeedDown<0)
					{
						buttonJump.SetActive(true);
					}
					Locked.SetActive(true);
					ifRocketBehindTimeDown=true;
				}
			}
		}
	}
	/// <summary>
	/// Places the rocket 15 units behind and 1 unit above the car, facing the car's direction.
	/// Parenting turns the local offset into a world position, and unparenting leaves the rocket
	/// free of the car.
	/// </summary>
	private void RocketBehind()
	{
		rocketBehind.transform.parent=transform;
		rocketBehind.transform.localPosition=new Vector3(0,1,-15);
		rocketBehind.transform.rotation=transform.rotation;
		rocketBehind.transform.parent=null;
		rocketBehind.SetActive(true);
		
	}
	/// <summary>
	/// Chooses the unlocked or the locked sprite name.
	/// </summary>
	private void ToShowLock(bool ifTrue,UISprite us,string name1,string name2)
	{
		if(ifTrue)
		{
			us.spriteName=name1;
		}else
		{
			us.spriteName=name2;
		}
	}
	public GameObject sixRocket;
	/// <summary>
	/// YT level 1: spawns sixRocket 30 units above the player's car centre as a child of the player
	/// and enables its SixRocket component. Then, for each other car collider within 8 units, it
	/// shows that car's BeRocketShot object for 1.5 seconds, starting 0.5 seconds later.
	/// </summary>
	private void SixRocketShot()
	{
		
		GameObject g=Instantiate(sixRocket) as GameObject;
		g.GetComponent<SixRocket>().enabled=true;
		switch(Global.TAG)
		{
		case "Car0":
			g.transform.position=new Vector3(Car0Centre.transform.position.x,Car0Centre.transform.position.y+30,Car0Centre.transform.position.z);
			break;
		case "Car1":
			g.transform.position=new Vector3(Car1Centre.transform.position.x,Car1Centre.transform.position.y+30,Car1Centre.transform.position.z);
			break;
		case "Car2":
			g.transform.position=new Vector3(Car2Centre.transform.position.x,Car2Centre.transform.position.y+30,Car2Centre.transform.position.z);
			break;
		case "Car3":
			g.transform.position=new Vector3(Car3Centre.transform.position.x,Car3Centre.transform.position.y+30,Car3Centre.transform.position.z);
			break;
		case "Car4":
			g.transform.position=new Vector3(Car4Centre.transform.position.x,Car4Centre.transform.position.y+30,Car4Centre.transform.position.z);
			break;
		case "Car5":
			g.transform.position=new Vector3(Car5Centre.transform.position.x,Car5Centre.transform.position.y+30,Car5Centre.transform.position.z);
			break;
		case "Car6":
			break;
		default:
			break;
		}
		g.transform.parent=gameObject.transform;
		//火箭筒弹，要在哪一辆车上仍死
		Collider[] col=Physics.OverlapSphere(transform.position,8);
		foreach(Collider c in col)
		{
			if(c.tag!=Global.TAG)
			{
				switch(c.tag)
				{
				case "Car0":
					
					StartCoroutine(setTrue(car0BeRocketShot,0.5f,1.5f));
					break;
				case "Car1":
					StartCoroutine(setTrue(car1BeRocketShot,0.5f,1.5f));
					break;
				case "Car2":
					StartCoroutine(setTrue(car2BeRocketShot,0.5f,1.5f));
					break;
				case "Car3":
					StartCoroutine(setTrue(car3BeRocketShot,0.5f,1.5f));
					break;
				case "Car4":
					StartCoroutine(setTrue(car4BeRocketShot,0.5f,1.5f));
					break;
				case "Car5":
					StartCoroutine(setTrue(car5BeRocketShot,0.5f,1.5f));
					break;
				default:
					break;
				}
			}
		}
	}
	/// <summary>
	/// Shows g after delayTime seconds and hides it endTime seconds later.
	/// </summary>
	IEnumerator setTrue(GameObject g,float delayTime,float endTime)
	{
		yield return new WaitForSeconds(delayTime);
		g.SetActive(true);
		yield return new WaitForSeconds(endTime);
		g.SetActive(false);
	}
	public GameObject car0BeRocketShot;
	public GameObject car1BeRocketShot;
	public GameObject car2BeRocketShot;
	public GameObject car3BeRocketShot;
	public GameObject car4BeRocketShot;
	public GameObject car5BeRocketShot;
	private int lastExp;
	public AudioSource audio_LevelUp;
	public AudioSource audio_RollGold;
	public AudioSource audio_Ding;
	
	/// <summary>
	/// Kill guards, cleared at the first kill so each car is counted once; static and reset in
	/// Start.
	/// </summary>
	public static bool ifCar0Alive;
	public static bool ifCar1Alive;
	public static bool ifCar2Alive;
	public static bool ifCar3Alive;
	public static bool ifCar4Alive;
	public static bool ifCar5Alive;

	public GameObject Shop;
	/// <summary>
	/// Opens the shop and freezes time.
	/// </summary>
	private void SetShopTrue()//货币购买
	{
		if(!Shop.activeSelf)
		{
			Shop.SetActive(true);
		}
		Time.timeScale=0;
	}
	/// <summary>
	/// Found by name in Start; its AudioSource plays the rocket loading sound.
	/// </summary>
	GameObject audio_SetUpRocket;
	public GameObject toLock;
	public GameObject confirmAgain;
	public UILabel toLockYes;
	public UILabel toLockNo;
	public UILabel labelToLock;
	/// <summary>
	/// Shows the unlock dialog with its confirm step hidden and freezes time.
	/// </summary>
	private void ToLock()
	{
		if(!toLock.activeSelf)
		{
			toLock.SetActive(true);
		}
		confirmAgain.SetActive(false);
		Time.timeScale=0;
	}
	/// <summary>
	/// Closes the unlock dialog and resumes time at 1.
	/// </summary>
	private void ToLockNo(GameObject g)
	{
		toLock.SetActive(false);
		Time.timeScale=1;
	}
	public GameObject VIPIsNotEnough;
	public UILabel vipIsNotEnough;
	/// <summary>
	/// Confirms an unlock for the item in RIGHTCORNERNUMBER (33 to 35 for R levels 3 to 5, 41 to 45
	/// for YT levels 1 to 5) if it is still locked. With enough Global.MONEY it deducts the price,
	/// sets the unlock flag, shows the unlocked icon and puts that level on the fire button;
	/// otherwise it opens the shop. Time resumes and data is saved on every path.
	/// </summary>
	private void ToLockYes(GameObject g)
	{
		if(Global.RIGHTCORNERNUMBER==33&&!Global.IFR3)
		{
			if(Global.MONEY>=Global.PRICER3)
			{
				ToLockWithMoney(Global.PRICER3);
				Global.IFR3=true;
				toLock.SetActive(false);
				lockR3.spriteName="R_3";
				rocketButton1.GetComponent<UIButton>().normalSprite="R_3";
			}else
			{
				Shop.SetActive(true);
				toLock.SetActive(false);
			}
		}else if(Global.RIGHTCORNERNUMBER==34&&!Global.IFR4)
		{
			if(Global.MONEY>=Global.PRICER4)
			{
				ToLockWithMoney(Global.PRICER4);
				Global.IFR4=true;
				toLock.SetActive(false);
				lockR4.spriteName="R_4";
				rocketButton1.GetComponent<UIButton>().normalSprite="R_4";
			}else
			{
				Shop.SetActive(true);
				toLock.SetActive(false);
			}
		}else if(Global.RIGHTCORNERNUMBER==35&&!Global.IFR5)
		{
			if(Global.MONEY>=Global.PRICER5)
			{
				ToLockWithMoney(Global.PRICER5);
				Global.IFR5=true;
				toLock.SetActive(false);
				lockR5.spriteName="R_5";
				rocketButton1.GetComponent<UIButton>().normalSprite="R_5";
			}else
			{
				Shop.SetActive(true);
				toLock.SetActive(false);
			}
		}else if(Global.RIGHTCORNERNUMBER==41&&!Global.IFYT1)
		{
			if(Global.MONEY>=Global.PRICEYT1)
			{
				ToLockWithMoney(Global.PRICEYT1);
				Global.IFYT1=true;
				toLock.SetActive(false);
				lockYT1.spriteName="YT_1";
				youtongButton1.GetComponent<UIButton>().normalSprite="YT_1";
			}else
			{
				Shop.SetActive(true);
				toLock.SetActive(false);
			}
		}else if(Global.RIGHTCORNERNUMBER==42&&!Global.IFYT2)
		{
			if(Global.MONEY>=Global.PRICEYT2)
			{
				ToLockWithMoney(Global.PRICEYT2);
				Global.IFYT2=true;
				toLock.SetActive(false);
				lockYT2.spriteName="YT_2";
				youtongButton1.GetComponent<UIButton>().normalSprite="YT_2";
			}else
			{
				Shop.SetActive(true);
				toLock.SetActive(false);
			}
		}else if(Global.RIGHTCORNERNUMBER==43&&!Global.IFYT3)
		{
			if(Global.MONEY>=Global.PRICEYT3)
			{
				ToLockWithMoney(Global.PRICEYT3);
				Global.IFYT3=true;
				toLock.SetActive(false);
				lockYT3.spriteName="YT_3";
				youtongButton1.GetComponent<UIButton>().normalSprite="YT_3";
			}else
			{
				Shop.SetActive(true);
				toLock.SetActive(false);
			}
		}else if(Global.RIGHTCORNERNUMBER==44&&!Global.IFYT4)
		{
			if(Global.MONEY>=Global.PRICEYT4)
			{
				ToLockWithMoney(Global.PRICEYT4);
				Global.IFYT4=true;
				toLock.SetActive(false);
				lockYT4.spriteName="YT_4";
				youtongButton1.GetComponent<UIButton>().normalSprite="YT_4";
			}else
			{
				Shop.SetActive(true);
				toLock.SetActive(false);
			}
		}else if(Global.RIGHTCORNERNUMBER==45&&!Global.IFYT5)
		{
			if(Global.MONEY>=Global.PRICEYT5)
			{
				ToLockWithMoney(Global.PRICEYT5);
				Global.IFYT5=true;
				toLock.SetActive(false);
				lockYT5.spriteName="YT_5";
				youtongButton1.GetComponent<UIButton>().normalSprite="YT_5";
			}else
			{
				Shop.SetActive(true);
				toLock.SetActive(false);
			}
		}
		Time.timeScale=1;
		Global.WriteData();
	}
	/// <summary>
	/// Takes the price from Global.MONEY; callers check the balance first.
	/// </summary>
	private void ToLockWithMoney(int money)
	{
		Global.MONEY-=money;
	}
	public GameObject testNail;
}
