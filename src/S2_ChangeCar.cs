/*
 * Drives the car selection screen, which shows one of six cars (carState 0 to 5) and publishes the
 * pick through Global.CARNUMBER for the race. While ifTrue holds, Update takes tilt and number
 * keys, the arrow buttons step the choice, and ShowCar activates the matching car model. IFLOCKED
 * runs after every change and swaps the start button for an unlock dialog when the car is one of
 * the buyable ones not yet owned. The same screen also hosts the pause menu, the language toggle,
 * the screenshot capture and the tutorial steps that gate the start button in training mode.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class S2_ChangeCar : MonoBehaviour{
    public UISprite about;
	public GameObject back,website,pause,share,language,restart,continu,quit;
	public GameObject shotAndShare;
	public UISprite gameOption;
	public UISprite _option;
	public UISprite _share,_language,_restart,_continu,_quit;
	public GameObject Car,Car1,Car2,Car3,Car4,Car5;
	public UISprite buy,buy1,buy2,buy3,buyGold,buyBullet,shop,start;
	public UILabel num,mark;
	/// <summary>
	/// Every path that changes this wraps or sets it within 0 to 5, and it starts at 2 if
	/// Global.TAG matches no case.
	/// </summary>
	int carState = 2;
	
	Texture2D ScreenShotTexture;
	bool saved = false;
	bool saved2 = false;
	public static string myPath;
	/// <summary>
	/// Cooldown for tilt steering: it counts down each frame and a tilt acts only once it is below
	/// zero, then resets to 1, so holding a tilt moves at most one car per second.
	/// </summary>
	float tim = 1;
	static Dictionary<string, int> gv;
	/// <summary>
	/// S2_GO.OnClick sets this false when the race begins, which freezes input, the shown car and
	/// the published Global.CARNUMBER; Start turns it back on.
	/// </summary>
	public static bool ifTrue = true;

	public GameObject startButton;
	//204新增
	public GameObject ToUnlock;
	public GameObject yesUnlock;
	public GameObject noUnlock;
	public UILabel buyCar;
	public UILabel buyYes;
	public UILabel buyNo;
	/// <summary>
	/// Written only by IFLOCKED when a locked car is offered and read by YesUnlock, so it holds the
	/// price of the car the dialog last named.
	/// </summary>
	int curCarPrice;

	
	public UILabel labelStart;////开始游戏
	public UILabel labelGameOption;//游戏选项
	public UILabel labelRestart;//重新开始
	public UILabel labelTrainning;//训练模式
	public UILabel labelLanguage;//语言切换
	public UILabel labelContinue;//继续
	public UILabel labelQuit;//退出
	public UILabel labelBuy;//买
	public UILabel labelBuy1;
	public UILabel labelBuy2;
	public UILabel labelBuy3;
	public UILabel labelBuy4;
	public UILabel labelGameStore;//游戏商城
	public UILabel labelConfirm;//确认
	public UILabel labelLevel;
	
	public GameObject shopMenu;
	//	240新增
	public UILabel vipNotEngouh;
	public UILabel testNotice;
	
	public GameObject btnLeftCar,btnRightCar;
	
	void Start () {
		// In training mode the start button cannot be pressed until the tutorial reaches step 7,
		// which Update checks every frame.
		if(Global.IFTEST){//192新增，判断是否为训练模式
			startButton.GetComponent<BoxCollider>().enabled = false;
		}else{
			startButton.GetComponent<BoxCollider>().enabled = true;
		}
		// These handlers only set the saved and saved2 flags when ScreenshotManager reports a
		// save.
		ScreenshotManager.ScreenshotFinishedSaving += ScreenshotSaved;
        ScreenshotManager.ImageFinishedSaving += ImageSaved;
		UIEventListener.Get(back).onClick = Back;
		UIEventListener.Get(website).onClick = WebSite;
		UIEventListener.Get(pause).onClick = Pause;
		UIEventListener.Get(share).onClick = Share;//分享
		UIEventListener.Get(language).onClick = Language;
		UIEventListener.Get(restart).onClick = Restart;
		UIEventListener.Get(continu).onClick = Continue;
		UIEventListener.Get(quit).onClick = Quit;
		UIEventListener.Get(shotAndShare).onClick = ShotAndShare;
		UIEventListener.Get(yesUnlock).onClick = YesUnlock;
		UIEventListener.Get(noUnlock).onClick = NoUnlock;
		UIEventListener.Get(btnLeftCar).onClick = ToLeftCar;
		UIEventListener.Get(btnRightCar).onClick = ToRightCar;
		
		EnglishOrChinese();//中英文切换
		ifTrue = true;
		Car.SetActive(false);
		Car1.SetActive(false);
		Car2.SetActive(false);
		Car3.SetActive(false);
		Car4.SetActive(false);
		Car5.SetActive(false);
		
		// Restores the car chosen before from Global.TAG and runs IFLOCKED at once, so a locked
		// starting car opens the unlock dialog right away.
		switch(Global.TAG){
		case "Car0":
			carState = 0;
			IFLOCKED();
			break;
		case "Car1":
			carState = 1;
			IFLOCKED();
			break;
		case "Car2":
			carState = 2;
			IFLOCKED();
			break;
		case "Car3":
			carState = 3;
			IFLOCKED();
			break;
		case "Car4":
			carState = 4;
			IFLOCKED();
			break;
		case "Car5":
			carState = 5;
			IFLOCKED();
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Home)) {
			StartCoroutine(HomeToEnd());
		}
		if (Application.platform == RuntimePlatform.Android) {//判定是否为安卓平台
			if (Input.GetKeyDown (KeyCode.Escape)) { //手机界面返回键
				StartCoroutine(HomeToEnd());
			}
		}//if(Application.platform == RuntimePlatform.Android)
		// Step 7 is reached from Continue after the Pause step, which ends the tutorial gate on
		// the start button.
		if(Teach.pointState == 7){
			startButton.GetComponent<BoxCollider>().enabled = true; 
		}
		if(ifTrue){
			tim -= Time.deltaTime;
			// A sideways tilt past 0.3 steps the choice and wraps around; for example, tilting
			// right on car 5 shows car 0.
			if(Input.acceleration.x > 0.3f&&tim<0){	
				if(carState < 5){
				carState ++;
				}else{
					carState = 0;
				}
				tim =1 ;
				IFLOCKED();
				Global.RIGHTCORNERNUMBER = carState;
				Global.CURRENTPRICE = 0;
			}
			if(Input.acceleration.x < -0.3f&&tim<0){
				if(carState > 0){
				carState --;
				}else{
					carState = 5;
				}
				tim =1 ;
				IFLOCKED();
				Global.RIGHTCORNERNUMBER = carState;
				Global.CURRENTPRICE = 0;
			}
			
			// Number keys pick a car directly and act on key release, not on press.
			if(Input.GetKeyUp(KeyCode.Alpha1)){
				carState = 1;
				IFLOCKED();
				Global.RIGHTCORNERNUMBER = carState;
				Global.CURRENTPRICE = 0;
			}
			if(Input.GetKeyUp(KeyCode.Alpha2)){
				carState = 2;
				IFLOCKED();
				Global.RIGHTCORNERNUMBER = carState;
				Global.CURRENTPRICE = 0;
			}
			if(Input.GetKeyUp(KeyCode.Alpha3)){
				carState = 3;
				IFLOCKED();
				Global.RIGHTCORNERNUMBER = carState;
				Global.CURRENTPRICE = 0;
			}
			if(Input.GetKeyUp(KeyCode.Alpha4)){
				carState = 4;
				IFLOCKED();
				Global.RIGHTCORNERNUMBER = carState;
				Global.CURRENTPRICE = 0;
			}
			if(Input.GetKeyUp(KeyCode.Alpha5)){
				carState = 5;
				IFLOCKED();
				Global.RIGHTCORNERNUMBER = carState;
				Global.CURRENTPRICE = 0;
			}
			if(Input.GetKeyUp(KeyCode.Alpha0)){
				carState = 0;
				IFLOCKED();
				Global.RIGHTCORNERNUMBER = carState;
				Global.CURRENTPRICE = 0;
			}
			// ChangeCar runs inside this coroutine before its first yield, so the shown model
			// follows carState in the same frame.
			StartCoroutine(ShowCar());
			Global.CARNUMBER = carState;
		}
	}
	/// <summary>
	/// In training mode this does nothing, so the start button keeps its earlier state and no car
	/// is locked. Otherwise only cars 0, 4 and 5 can be locked; each is checked against its own
	/// ownership flag and price, and every other car shows the start button.
	/// </summary>
	void IFLOCKED(){
		if (Global.IFTEST == false) {
			Global.SetTextChineseOrEnglish(buyYes, "购买", "Yes");
			Global.SetTextChineseOrEnglish(buyNo, "取消", "No");

			if (carState == 0) {
				if (Global.IFCAR0 == false) {
					startButton.SetActive (false);//按钮消失
					ToUnlock.SetActive (true);//想要解锁弹出框出现
					curCarPrice = Global.PRICECAR0;
					if (Global.IFENGLISH == false) {
						buyCar.text = "是否使用" + Global.PRICECAR0 + " 钻石解锁这辆车";
						buyCar.fontStyle = FontStyle.Normal;
					} else {
						buyCar.text = "Unlock this car will cost you " + Global.PRICECAR0 + " diamonds";
						buyCar.fontStyle = FontStyle.Bold;//字体加粗
					}
				} else {
					startButton.SetActive (true);
					ToUnlock.SetActive (false);
				}
			} else if (carState == 4) {
				if (Global.IFCAR4 == false) {
					startButton.SetActive (false);//按钮消失
					ToUnlock.SetActive (true);//想要解锁弹出框出现
					curCarPrice = Global.PRICECAR4;
					if (Global.IFENGLISH == false) {
						buyCar.text = "是否使用" + Global.PRICECAR4 + " 钻石解锁这辆车";
						buyCar.fontStyle = FontStyle.Normal;
					} else {
						buyCar.text = "Unlock this car will cost you " + Global.PRICECAR4 + " diamonds";
						buyCar.fontStyle = FontStyle.Bold;//字体加粗
					}
				} else {
					startButton.SetActive (true);
					ToUnlock.SetActive (false);
				}
			} else if (carState == 5) {
				if (Global.IFCAR5 == false) {
					startButton.SetActive (false);//按钮消失
					ToUnlock.SetActive (true);//想要解锁弹出框出现
					curCarPrice = Global.PRICECAR5;
					if (Global.IFENGLISH == false) {
						buyCar.text = "是否使用" + Global.PRICECAR5 + " 钻石解锁这辆车";
						buyCar.fontStyle = FontStyle.Normal;
					} else {
						buyCar.text = "Unlock this car will cost you " + Global.PRICECAR5 + " diamonds";
						buyCar.fontStyle = FontStyle.Bold;//字体加粗
					}
				} else {
					startButton.SetActive (true);
					ToUnlock.SetActive (false);
				}
			} else {
				startButton.SetActive (true);
				ToUnlock.SetActive (false);
			}
		}
	}
	void YesUnlock(GameObject g){
		// For example, MONEY 500 and a price of 300 leave 200, mark the car owned, restore the
		// start button and save at once.
		if (Global.MONEY >= curCarPrice) {
			if (carState == 0 && Global.IFCAR0 == false) {
				Global.IFCAR0 = true;
			} else if (carState == 4 && Global.IFCAR4 == false) {
				Global.IFCAR4 = true;
			} else if (carState == 5 && Global.IFCAR5 == false) {
				Global.IFCAR5 = true;
			}
			Global.MONEY -= curCarPrice;
			ToUnlock.SetActive (false);
			startButton.SetActive (true);
			Global.WriteData ();
		} else {
			// If money is short the dialog closes and the shop opens in its place, and the car
			// stays locked.
			shopMenu.SetActive (true);
			ToUnlock.SetActive (false);
		}
	}
	void NoUnlock(GameObject g){
		ToUnlock.SetActive (false);
	}
//UPDATE中STATECAR递增传值
	void ChangeCar(){
		// Leaves exactly one car model active; a value outside 0 to 5 changes nothing.
		switch(carState)
		{
		case 0:{
				Car.SetActive(true);
				Car1.SetActive(false);
				Car2.SetActive(false);
				Car3.SetActive(false);
				Car4.SetActive(false);
				Car5.SetActive(false);
				break;
			}
		case 1:
			{
				Car.SetActive(false);
				Car1.SetActive(true);
				Car2.SetActive(false);
				Car3.SetActive(false);
				Car4.SetActive(false);
				Car5.SetActive(false);
				break;
			}
		case 2:
			{
				Car.SetActive(false);
				Car1.SetActive(false);
				Car2.SetActive(true);
				Car3.SetActive(false);
				Car4.SetActive(false);
				Car5.SetActive(false);
				break;
			}
		case 3:
			{
				Car.SetActive(false);
				Car1.SetActive(false);
				Car2.SetActive(false);
				Car3.SetActive(true);
				Car4.SetActive(false);
				Car5.SetActive(false);
				break;
			}
		case 4:
			{
				Car.SetActive(false);
				Car1.SetActive(false);
				Car2.SetActive(false);
				Car3.SetActive(false);
				Car4.SetActive(true);
				Car5.SetActive(false);
				break;
			}
		case 5:
			{
				Car.SetActive(false);
				Car1.SetActive(false);
				Car2.SetActive(false);
				Car3.SetActive(false);
				Car4.SetActive(false);
				Car5.SetActive(true);
				break;
			}
		default:
			{
				break;
			}
		}
			
	}
	
	IEnumerator ShowCar(){
		ChangeCar();
		yield return 0;
	}
	
	void EnglishOrChinese(){//中英文切换
		Global.SetTextChineseOrEnglish(labelStart,"开始游戏","Start");
		Global.SetTextChineseOrEnglish(labelGameOption,"游戏选项","Game Option");
		Global.SetTextChineseOrEnglish(labelRestart,"重新开始","Restart");
		Global.SetTextChineseOrEnglish(labelTrainning,"训练模式","Trainning");
		Global._SetTextChineseOrEnglish(labelLanguage,"Language","语言切换");
		Global.SetTextChineseOrEnglish(labelContinue,"继续","Continue");
		Global.SetTextChineseOrEnglish(labelQuit,"退出","Quit");
		Global.SetTextChineseOrEnglish(labelBuy,"买","Buy");
		Global.SetTextChineseOrEnglish(labelBuy1,"买","Buy");
		Global.SetTextChineseOrEnglish(labelBuy2,"买","Buy");
		Global.SetTextChineseOrEnglish(labelBuy3,"买","Buy");
		Global.SetTextChineseOrEnglish(labelBuy4,"买","Buy");
		Global.SetTextChineseOrEnglish(labelGameStore,"游戏商城","Game Store");
		Global.SetTextChineseOrEnglish(labelConfirm,"确认","Confirm");
		Global.SetTextChineseOrEnglish(labelLevel,"难度","AI:");
		
		// The notice only appears in training mode; in normal play its object is hidden.
		if(Global.IFTEST){
			Global.SetTextChineseOrEnglish(testNotice,"当前训练模式下的虚拟货币将不被保存","All of virtual currency in training mode would not be saved.");
		}else{
			testNotice.gameObject.SetActive(false);
		}
	}
//	126新增交互
	void Pause(GameObject g){
		gameOption.gameObject.SetActive(true);
		// Tutorial step 1 (set by ShotAndShare) moves to step 4 here, which Continue then expects.
		if(Global.IFTEST && Teach.pointState == 1){
				Teach.pointState = 4;
		}
	}
	void Share(GameObject g){
		// Saves first, then switches to training mode and loads build index 1.
		Global.WriteData();
		Global.IFTEST = true;
		Application.LoadLevelAsync (1);
	}
	void ShotAndShare(GameObject g){
		// Starts the tutorial chain: from the end point to 1 here, then 4 in Pause, then 7 in
		// Continue, which unlocks the start button.
		if(Global.IFTEST && Teach.pointState == Teach.POINT_END){
				Teach.pointState = 1;
		}
		
		StartCoroutine(ScreenShot());
		StartCoroutine(ScreenshotManager.Save("ArmoredRacer", "MyApp", true));
		StartCoroutine("SaveAssetImage");
	}
	
	IEnumerator ScreenShot()
    {
        // We should only read the screen after all rendering is complete
        yield return new WaitForEndOfFrame();
 
        // Create a texture the size of the screen, RGB24 format
        ScreenShotTexture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
        // This capture is freed right after Apply; the file that is kept comes from
        // SaveAssetImage.
        ScreenShotTexture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        ScreenShotTexture.Apply();
        Destroy(ScreenShotTexture);
    }
	
	IEnumerator SaveAssetImage()
    {
        // We should only read the screen after all rendering is complete
        yield return new WaitForEndOfFrame();
        
        //Create a texture the size of the screen, RGB24 format
        ScreenShotTexture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
        ScreenShotTexture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        ScreenShotTexture.Apply();
        
        // The PNG bytes are taken before Destroy, since the texture is gone after it.
        byte[] bytes = ScreenShotTexture.EncodeToPNG();
        Destroy(ScreenShotTexture);
		
		// The file name is fixed, so each capture overwrites the one before.
		string destination = Application.persistentDataPath + "/MyImage.png";
		
		System.IO.File.WriteAllBytes(destination, bytes);
	
		// The written file is then passed to ScreenshotManager to save as an existing image.
		StartCoroutine(ScreenshotManager.SaveExisting(destination, true));
    }
	
	 void ScreenshotSaved()
    {
        saved = true;
    }
 
    void ImageSaved()
    {
        saved2 = true;
    }
	void Language(GameObject g){ //中英文切换
		// Flips the language flag and relabels every text at once, so the change shows without
		// reloading.
		if(Global.IFENGLISH == false){
			Global.IFENGLISH = true;
		}else{
			Global.IFENGLISH = false;
		}	
		EnglishOrChinese();
	}
	void Restart(GameObject g){
		// Leaving training mode skips WriteData, which keeps training currency from being saved,
		// as testNotice tells the player.
		if(Global.IFTEST){
				Global.IFTEST = false;
		}else{
			Global.WriteData();
		}
		
		
		S0Login.GetNum();
	}
	
	void Continue(GameObject g){
		if(Global.IFTEST && Teach.pointState == 4){
				Teach.pointState = 7;
			}
		gameOption.gameObject.SetActive(false);
	}
	void Quit(GameObject g){
		StartCoroutine(HomeToEnd());
	}
	void Back(GameObject g){
		about.gameObject.SetActive(false);
	}
	void WebSite(GameObject g){
		Application.OpenURL("http://www.qudagames.com");
		// A PlayerPrefs key marks the reward as given, so the 300 points are added only on the
		// first visit.
		if(PlayerPrefs.HasKey("WEBSITE")==false){
			Global.MARK += 300;
			PlayerPrefs.SetString("WEBSITE","CALNETEC");
		}
		Global.WriteData();
	}
	
	
	void ToLeftCar(GameObject g){
		if(ifTrue){
			// Arrow buttons wrap the same way as tilt, with no cooldown, and do nothing once
			// selection is frozen.
			if(carState > 0){
				carState --;
			}else{
				carState = 5;
			}
			Global.RIGHTCORNERNUMBER = carState;
			IFLOCKED();
		}
	}
	
	void ToRightCar(GameObject g){
		if(ifTrue){
			if(carState < 5){
					carState ++;
			}else{
					carState = 0;
			}
			Global.RIGHTCORNERNUMBER = carState;
			IFLOCKED();
		}
	}
	
	IEnumerator HomeToEnd(){
		// Progress is saved before the exit UI is called.
		Global.WriteData();
		APaymentHelperDemo.onExitUI();
		yield return new WaitForSeconds(3);
	}
}
