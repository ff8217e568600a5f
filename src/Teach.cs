/*
 * Drives an on-screen tutorial pointer. Each frame it reads the shared static pointState, picks
 * the matching caption and target marker, moves this object onto that marker, and mirrors the
 * finger and label to face the right way. PointState, SetPointPosition and TeachDirection must run
 * in that order so the move and flip use values set in the same frame. This class itself only
 * resets pointState in Start and jumps it from 0 to 8 on tilt or A/D. Any other change has to come
 * through the public static field.
 */
using UnityEngine;

public class Teach : MonoBehaviour {



	/// <summary>
	/// Values 1 to 18 match the pointState numbers. PointState sets case n to the member whose
	/// value is n, so state 11 selects buyBullet and therefore buyBulletPoint.
	/// </summary>
	private enum PointPosition{
		pause = 1,
		map = 2,
		hide = 3,
		goOn = 4,
		downSpeed = 5,
		buy = 6,
		start = 7,
		gunRocket = 8,
		gunZhuanLun = 9,
		gunJiQiang = 10,
		buyBullet = 11,
		addBullet = 12,
		buyQuit = 13,
		changeMap = 14,
		changeLevel = 15,
		confirm = 16,
		share = 17,
		buyGold = 18,
	}
	public  UISprite finger;
	public UILabel label;
	public Transform orgPoint;
	public Transform centerPoint;
	public Transform pausePoint;
	public Transform mapPoint;
	public Transform changeMapPoint;
	public Transform changeLevelPoint;
	public Transform confirmPoint;
	public Transform hidePoint;
	public Transform goOnPoint;
	public Transform downSpeedPoint;
	public Transform buyPoint;
	public Transform buyBulletPoint;
	public Transform addBulletPoint;
	public Transform buyGoldPoint;
	public Transform buyQuitPoint;
	public Transform startPoint;
	public Transform gunRocketPoint;
	public Transform gunZhuanLunPoint;
	public Transform gunJiQiangPoint;
	public Transform sharePoint;

	/// <summary>
	/// The step.
	/// </summary>


	public static int step = 1;
	/// <summary>
	/// Target used by SetPointPosition. It starts at the default value 0, which no case matches, so
	/// the pointer stays at orgPoint until pointState first reaches 1 or more. State 0 leaves it
	/// unchanged.
	/// </summary>
	private PointPosition point;
	/// <summary>
	/// Static, so one value is shared by every instance and readable from any script. 0 is the
	/// opening tilt hint and 1 to 18 are the pointed steps. Values above 18 match no case and leave
	/// caption, target and direction as they were.
	/// </summary>
	public static int pointState=0;
	/// <summary>
	/// These constants expose selected enum values as plain ints so they can be compared with
	/// pointState. For example, POINT_EASY is 15 and POINT_END is 17.
	/// </summary>
	public const int POINT_LOCALTION2 = (int)PointPosition.map;
	public const int POINT_LOCALTION_END = (int)PointPosition.changeMap;
	public const int POINT_EASY = (int)PointPosition.changeLevel;
	public const int POINT_EASY_END = (int)PointPosition.confirm;
	public const int POINT_CHOICEMODE = (int)PointPosition.hide;
	public const int POINT_END = (int)PointPosition.share;

	/// <summary>
	/// The left and right.
	/// </summary>
	public GameObject leftAndRight;

	/// <summary>
	/// When true, TeachDirection mirrors the finger and label horizontally. Every case of
	/// PointState sets this flag.
	/// </summary>
	private bool ifLeft = true;

	private float tim = 2;
	/// <summary>
	/// Resets the shared state to the tilt hint each time this component starts and parks the
	/// pointer at orgPoint.
	/// </summary>
	void Start () {
		transform.position = centerPoint.position;
		pointState = 0;
		transform.position = orgPoint.position;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// The left/right hint object is shown only while the state is 0, and it is hidden again as
		// soon as the state moves on.
		if (pointState == 0) {
			leftAndRight.SetActive (true);
				} else {
			leftAndRight.SetActive (false);
		}
		// Tilting beyond 0.3 on the x axis either way, or holding A or D, counts as trying to
		// switch cars. Only from state 0 does this skip ahead to state 8, the rocket-gun step, and
		// refill the finger sprite so it shows.
		if (Input.acceleration.x < -0.3 
			|| Input.acceleration.x > 0.3 
			|| Input.GetKey (KeyCode.A)
			|| Input.GetKey (KeyCode.D)) {
			if (pointState == 0) {
				pointState = 8;
				finger.fillAmount = 1;
			}
		}

		// PointState sets point and ifLeft, which SetPointPosition and TeachDirection then apply
		// in this frame.
		PointState ();

		SetPointPosition();

		TeachDirection ();
	    
		Debug.Log ("*** "+pointState);
	}

	/// <summary>
	/// Picks the caption by Global.IFENGLISH. When it is false, the first argument is shown in
	/// normal style; when true, the second is shown in bold.
	/// </summary>
	private  void SetText(string str1,string str2){
		if (!Global.IFENGLISH) {
			label.fontStyle = FontStyle.Normal;
			label.text = str1;
		} else {
			label.fontStyle = FontStyle.Bold;
			label.text = str2;
				}
	}

	void PointState(){
		switch (pointState) {
		// State 0 sets no point, so the pointer keeps its previous target while the tilt hint is
		// shown.
		case 0:
			SetText ("请您左右倾斜手机切换战车，通过滑动屏幕来旋转视角",
							"Change car by tilting your phone and rotate camera by swipe the scene");
			ifLeft = false;

			break;
		case 1:
			point = PointPosition.pause;
			SetText ("点这里可以重新开始，帮助，切换语言", "To restart game, get help or change language");
			ifLeft = true;
			break;
		case 2:
			point = PointPosition.map;
			SetText ("点这里可以了解关卡信息", "To show all of game level");
			ifLeft = true;

			break;
		case 3:
			point = PointPosition.hide;
			SetText ("点这里可以全屏展示您的战车", "To show your car in full screen mode");
			ifLeft =true;
			
			break;
		case 4:
			point = PointPosition.goOn;
			SetText ("点击这里继续游戏", "To Continue");
			ifLeft = true;
			break;
		case 5:
			point = PointPosition.downSpeed;
			SetText ("点这里可以减速", "To slow down your car");
			ifLeft = true;
			break;
		case 6:
			point = PointPosition.buy;
			SetText ("点这里可以打开购买窗口", " To show purchase window");
			ifLeft = false;
			break;

		case 7:
			point = PointPosition.start;
			SetText ("点这里开始游戏挑战", "To start the game ");
			ifLeft = false;
			break;
		case 8:
			point = PointPosition.gunRocket;
			SetText ("点这里可以为您的战车装备火箭炮", " Place rocket launcher on your car");
			ifLeft = false;
			break;
		case 9:
			point = PointPosition.gunZhuanLun;
			SetText ("点这里可以为您的战车装备转轮机枪", "Place minigun on your car");
			ifLeft = false;
			break;
		case 10:
			point = PointPosition.gunJiQiang;
			SetText ("点这里可以为您的战车装备单管机枪", "Place machine gun on your car");
			ifLeft = false;
			break;
		case 11:

			point = PointPosition.buyBullet;
			SetText ("点这里可以购买弹药,红，黄，蓝，绿分别代表弹匣数1,2,3,4", " buy ammunition right here ,color red,yellow,blue,green means 1,2,3,4 clips");
			ifLeft = true;

			break;
		case 12:
			point = PointPosition.addBullet;
			SetText ("点这里可以增加购买弹匣的数量", "To add clips number that you wanna buy");
			ifLeft = true;
			break;
		case 13:
			point = PointPosition.buyQuit;
			SetText ("点这里可以退出商店", "To quit the store window");
			ifLeft = true;
			break;
		case 14:
			point = PointPosition.changeMap;
			SetText ("点这里可以切换关卡地图", "To change the game level");
			ifLeft = false;
			break;
		case 15:
			point = PointPosition.changeLevel;
			SetText ("点这里可以调节游戏难度", "To change the AI level");
			ifLeft = true;
			break;
		case 16:
			point = PointPosition.confirm;
			SetText ("点这里可以保存修改设置", "To save the settings");
			ifLeft = true;
			break;
		case 17:
			point = PointPosition.share;
			SetText ("点击右上角，可以分享游戏截图并获得虚拟金币", "To share the picture and words and get 30 gold coins");
			ifLeft = false;
			break;

		case 18:
			point = PointPosition.buyGold;
			SetText ("点击这里可以购买游戏钻石", "To buy virtual diamond");
			ifLeft = true;
			break;
		}

	}
	
	// 根据teach的显示状态，设置标志位置
	void SetPointPosition(){
		// Copies the world position of the marker Transform for the current point, so each
		// reachable step needs its marker assigned in the inspector.
		switch (point) {
		case PointPosition.pause:
			transform.position = pausePoint.position;
			break;
		case PointPosition.map:
			transform.position = mapPoint.position;
			break;
		case PointPosition.hide:
			transform.position = hidePoint.position;
			break;
		case PointPosition.goOn:
			transform.position = goOnPoint.position;
			break;
		case PointPosition.downSpeed:
			transform.position = downSpeedPoint.position;
			break;
		case PointPosition.buy:
			transform.position = buyPoint.position;
			break;
		case PointPosition.start:
			transform.position = startPoint.position;
			break;
		case PointPosition.gunRocket:
			transform.position = gunRocketPoint.position;
			break;
		case PointPosition.gunZhuanLun:
			transform.position = gunZhuanLunPoint.position;
			break;
		case PointPosition.gunJiQiang:
			transform.position = gunJiQiangPoint.position;
			break;
		case PointPosition.buyBullet:
			transform.position = buyBulletPoint.position;
			break;
		case PointPosition.addBullet:
			transform.position = addBulletPoint.position;
			break;
		case PointPosition.buyQuit:
			transform.position = buyQuitPoint.position;
			break;
		case PointPosition.changeMap:
			transform.position = changeMapPoint.position;
			break;
		case PointPosition.changeLevel:
			transform.position = changeLevelPoint.position;
			break;
		case PointPosition.confirm:
			transform.position = confirmPoint.position;
			break;
		case PointPosition.share:
			transform.position = sharePoint.position;
			break;
		case PointPosition.buyGold:
			transform.position = buyGoldPoint.position;
			break;
		}
	}
	// 根据ifleft的值设置标志的样式
	void TeachDirection(){
		// A -1 x scale flips the finger and label to point the other way, and Vector3.one restores
		// the normal orientation. Both are set again every frame.
		if (ifLeft) {
			finger.transform.localScale = new Vector3 (-1, 1, 1);
			label.transform.localScale = new Vector3 (-1, 1, 1);
		} else {
			finger.transform.localScale = Vector3.one;
			label.transform.localScale = Vector3.one;
				}
	}
}
