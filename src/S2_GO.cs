/*
 * Plays the start of a race: Start and CarMove pick the car object from Global.CARNUMBER, and
 * OnClick begins the camera glide and start sound while it stops car selection. When
 * S2_StartCollider.ifCollider turns true, Update starts CarMove once, which plays that car's
 * sound, then drives the car forward, opens the doors, fades in an image and loads the next level.
 * Update also fades the camera audio in or out and moves the car and doors each frame.
 */
using UnityEngine;
using System.Collections;

public class S2_GO : MonoBehaviour {
    public GameObject car,car0,car1,car2,car3,car4,car5;
	float speed;
	public GameObject rightDoor;
	public GameObject leftDoor;
	int rotateSpeed ;
	/// <summary>
	/// Set false as soon as CarMove starts, so the countdown runs once.
	/// </summary>
	public bool ifGO = true;
	public Transform cameraPoint;
	public GameObject myCamera;
	public bool ifSpeed;
	public AudioSource[] toBegin = new AudioSource[6];
	public UISprite mypic;
	bool ifClick;
	public GameObject scene;
	public AudioSource StartGo;
	bool ifStart;
	public bool ifCameraDown;
	float timCameraDown;
	public GameObject EmptyTeach;
	public GameObject rightBottomScale;
	public GameObject empty;

	void Awake(){
		Global.SetRightBottom(rightBottomScale);//右下角物品栏自适应
		if(Global.IFTEST == false){//不是训练模式的时候隐藏训练面板提示
			EmptyTeach.SetActive(false);
		}
		Global.WriteData();
	}
	void Start () {
		ifStart = false;
		ifCameraDown = false;
		Screen.sleepTimeout = -1;//让手机长亮不黑屏
		switch (Global.CARNUMBER) {//通过上个场景读取所存储的静态变量数值，来确定最后哪辆车可以游戏中投入使用
		case 0:
			car = car0;
			break;
		case 1:
			car = car1; 
			break;
		case 2:
			car = car2;
			break;
		case 3:
			car = car3; 
			break;
		case 4:
			car = car4;
			break;
		case 5:
			car = car5; 
			break;
		}
	}
	void Update () {
		if(S2_StartCollider.ifCollider&&ifGO){
			StartCoroutine(CarMove());//开始倒计时准备运动
			ifGO = false;
		}
		// At 0.01 per second, raising the volume from 0 to the 0.05 limit takes about five
		// seconds; after CarMove sets ifCameraDown it falls at the same rate.
		if(!ifCameraDown && myCamera.audio.volume < 0.05f){//游戏开始的时候镜头倒下的时候准备声音降低，传镜头里面的audio的值给camera的volume准备开始倒下，他们的做法是别的声音持续降低，camera的音乐声音开始响并变高
			myCamera.audio.volume += Time.deltaTime*0.01f;
		}
		if(ifCameraDown && myCamera.audio.volume > 0.001f){
			myCamera.audio.volume -= Time.deltaTime*0.01f;
		}
		if (ifClick) {
			// Each frame moves a deltaTime-scaled share of the remaining distance toward
			// cameraPoint, so the camera eases in and slows as it nears.
			myCamera.GetComponent<TBDragOrbit>().enabled = false;
//由于camera有个动画从上倾斜着落的动画，所以落下的时候方向寻找要得到
			myCamera.transform.forward = Vector3.Lerp(myCamera.transform.forward,cameraPoint.transform.forward,Time.deltaTime*1);
			myCamera.transform.position = Vector3.Lerp(myCamera.transform.position,cameraPoint.transform.position,Time.deltaTime*0.5f);	
		}
		
		
		if(ifSpeed){
			// Speed grows by 2 per second, so two seconds after ifSpeed turns on the car moves at
			// 4 units per second.
			speed += 2*Time.deltaTime;
			car.transform.Translate(Vector3.forward*speed*Time.deltaTime);
		}
		// rotateSpeed is 0 until CarMove sets it to 40, so the doors stay still before then.
		rightDoor.transform.Rotate(Vector3.forward*rotateSpeed*Time.deltaTime);
		leftDoor.transform.Rotate(Vector3.back*rotateSpeed*Time.deltaTime);
	}
	
	
	void OnClick(){
		Global.SHOTRANGEMIN = 0;
		Global.THROWRANGEMIN = -30;
		Global.WriteData();
		S2_ChangeCar.ifTrue = false;
		ifClick = true;//开始播放动画
		if(StartGo.isPlaying == false && ifStart == false){//点击go后游戏场景镜头下倾
			StartGo.Play();
			ifStart = true;
		}
		if(Global.IFTEST){
			empty.SetActive(false);
		}
	}
	IEnumerator CarMove(){
		// Picked again because Global.CARNUMBER may have changed after Start while selection was
		// still open.
		switch (Global.CARNUMBER) {
		case 0:
			car = car0;
			break;
		case 1:
			car = car1; 
			break;
		case 2:
			car = car2;
			break;
		case 3:
			car = car3; 
			break;
		case 4:
			car = car4;
			break;
		case 5:
			car = car5; 
			break;
		}
		
		// The car's start sound plays only if none of the six is already playing.
		if(toBegin[0].isPlaying == false&&toBegin[1].isPlaying == false&&toBegin[2].isPlaying == false&&toBegin[3].isPlaying == false&&toBegin[4].isPlaying == false&&toBegin[5].isPlaying == false){
			ifCameraDown = true;
			if(Global.CARNUMBER == 0){
				toBegin[0].Play();
			}
			if(Global.CARNUMBER == 1){
				toBegin[1].Play();
			}
			if(Global.CARNUMBER == 2){
				toBegin[2].Play();
			}
			if(Global.CARNUMBER == 3){
				toBegin[3].Play();
			}
			if(Global.CARNUMBER == 4){
				toBegin[4].Play();
			}
			if(Global.CARNUMBER == 5){
				toBegin[5].Play();
			}
		}
		yield return new WaitForSeconds(1.8f);
		yield return new WaitForSeconds(2);
		// The car starts moving 3.8 seconds in; the image fades in and the doors open 2 seconds
		// later.
		ifSpeed = true;
		yield return new WaitForSeconds(2);
		mypic.GetComponent<TweenAlpha>().enabled = true;//图片慢慢显示出来
		rotateSpeed = 40;
		yield return new WaitForSeconds (1);
		// The next level loads only once its data is fully available, and one second after the
		// doors begin to open.
		if (Application.GetStreamProgressForLevel ("3_2_4") >= 1) {
						Application.LoadLevelAsync ("3_2_4"); //由于织入了异步加载场景，所以会导致时间减短
				}
	}
	void WriteDate(){
		Global.WriteData();
	}
}
