/*
 * Exercises the garage scene through its scripts alone. Garage loads the level by name, builds
 * each script's object, wires up the fields the scene would set, and runs two frames. Each test
 * first sets Global statics, then drives the scene the way a player would: held keys, tilt, NGUI
 * clicks and presses, and frames of 0.02 s. It then checks Global fields, saved preferences,
 * widget state and the loaded level name. The base GameTest restores every static and gives each
 * test an empty data folder, so these values never carry from one test to the next.
 */
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>Scene 2, "2_ChoiceCar": cars, weapons, shop, map, options, screenshots, the start of the race, the tutorial pointer.</summary>
public class GarageTests : GameTest
{
	S2_ChangeCar change;
	S2_ShowMessage message;
	S2PutYourGun guns;
	S2_SHOP shop;
	S2_MapChoice maps;
	S2_ModeChange mode;
	S2_GO go;
	Teach teach;

	/// <summary>The garage as its scene holds it, loaded as Unity loads it.</summary>
	void Garage (bool training = false)
	{
		// These globals are set before the level loads and the scripts are built, so the scripts'
		// first frames already see them. Tests that need other starting values set them before
		// calling Garage.
		Global.VERSIONSTATE = 1;
		Global.IFTEST = training;
		// The name must be a line of Scenes.txt. Otherwise IndexOf logs an error, LoadLevel gets
		// -1 and nothing loads.
		Application.LoadLevel ("2_ChoiceCar");
		// The start button gets a BoxCollider because the tutorial test checks whether that
		// collider is enabled.
		change = Scene.Make<S2_ChangeCar> ("Garage", c => c.startButton = new GameObject ("Start", typeof (BoxCollider)));
		message = Scene.Make<S2_ShowMessage> ("Message");
		guns = Scene.Make<S2PutYourGun> ("Guns");
		shop = Scene.Make<S2_SHOP> ("Shop", s => {
			Scene.Fill (s);
			s.inputNum.text = s.inputNumWithMoney.text = "1";
		});
		maps = Scene.Make<S2_MapChoice> ("Maps", m => {
			m.sceneBall = new GameObject ("SceneBall", typeof (MeshRenderer));
			m.mainCam = new GameObject ("MainCamera", typeof (TBDragOrbit));
		});
		mode = Scene.Make<S2_ModeChange> ("Mode");
		go = Scene.Make<S2_GO> ("GO", g => {
			g.myCamera = new GameObject ("Camera", typeof (AudioSource), typeof (TBDragOrbit), typeof (Rigidbody), typeof (BoxCollider));
			g.mypic = new GameObject ("Picture", typeof (UISprite), typeof (TweenAlpha)).GetComponent<UISprite> ();
			g.mypic.GetComponent<TweenAlpha> ().enabled = false;
		});
		teach = Scene.Make<Teach> ("Finger");
		// Two frames let every script run its start-up before the test begins clicking.
		Frames (2);
	}

	[Fact]
	public void ChooseCarWithKeysTiltAndButtonsAndUnlockWithDiamonds ()
	{
		Global.MONEY = 20;
		Garage ();
		// Holding the key for one frame and then releasing it gives the scripts a single press and
		// a single release.
		Input.SetKey (KeyCode.Alpha4, true);
		Frames (1);
		Input.SetKey (KeyCode.Alpha4, false);
		Frames (2);
		Assert.Equal (4, Global.CARNUMBER);
		Assert.Equal (4, Global.RIGHTCORNERNUMBER);
		Assert.True (change.Car4.activeSelf);
		Assert.False (change.Car2.activeSelf);
		Assert.True (change.ToUnlock.activeSelf);
		Assert.False (change.startButton.activeSelf);
		Assert.Equal ("是否使用12 钻石解锁这辆车", change.buyCar.text);

		Click (change.yesUnlock);
		Assert.True (Global.IFCAR4);
		// The prompt asks for 12 diamonds, so the 20 held drop to 8 and the unlock is saved as
		// "YES".
		Assert.Equal (8, Global.MONEY);
		Assert.True (change.startButton.activeSelf);
		Assert.Equal ("YES", PlayerPrefs.GetString ("IFCAR4"));

		Click (change.btnRightCar);
		Frames (1);
		Assert.Equal (5, Global.CARNUMBER);
		// Car 5 costs more than the 8 diamonds left, so the unlock prompt closes and the shop
		// opens instead.
		Click (change.yesUnlock);
		Assert.False (Global.IFCAR5);
		Assert.True (change.shopMenu.activeSelf);
		Assert.False (change.ToUnlock.activeSelf);

		// A 0.5 tilt held for 1.1 s takes the choice from 5 to 0. Pressing left from 0 then gives
		// 5, so the choice wraps around.
		Input.acceleration = new Vector3 (0.5f, 0, 0);
		Engine.Run (1.1f);
		Input.acceleration = Vector3.zero;
		Assert.Equal (0, Global.CARNUMBER);
		Click (change.btnLeftCar);
		Frames (1);
		Assert.Equal (5, Global.CARNUMBER);
	}

	[Fact]
	public void StatsShowTheSelectedCarOrGun ()
	{
		Global.IFENGLISH = true;
		Garage ();
		// The stats panel reads RIGHTCORNERNUMBER on the next frame, so setting it after load
		// shows car 0's stats.
		Global.RIGHTCORNERNUMBER = 0;
		Frames (1);
		Assert.Equal ("[e3ecff]IRON FORTRESS[-]", message.labelName.text);
		Assert.Equal ("[aabcfe]HEALTH  : 2400[-]", message.label1.text);
		Click (guns.Bjiqiang1);
		Frames (1);
		Assert.Equal ("[ff6c01]JAGUAR CLAW[-]", message.labelName.text);
		Assert.Equal ("[fff719]PRICE       : 100 $[-]", message.label4.text);
	}

	[Fact]
	public void MountWeaponsUnlockAdvancedOnesAndVipGate ()
	{
		Global.CARNUMBER = 2;
		Global.MONEY = 10;
		Garage ();
		// With car 2 chosen, the third machine gun sets JQSTATE 3 and corner number 13, and shows
		// only that gun's model on the car.
		Click (guns.Bjiqiang3);
		Assert.Equal (3, Global.JQSTATE);
		Assert.Equal (500, Global.CURRENTNUM);
		Assert.Equal (13, Global.RIGHTCORNERNUMBER);
		Assert.True (guns.Gjiqiang2_3.activeSelf);
		Assert.False (guns.Gjiqiang2_1.activeSelf);
		Click (guns.Bzhuanlun2);
		Assert.Equal (2, Global.ZLSTATE);

		Frames (1);
		Assert.Equal ("R_3_Lock", guns.lockR3.spriteName);
		Click (guns.Brocket3);
		Assert.True (guns.toUnlock.activeSelf);
		Assert.Equal ("是否使用6 钻石解锁这把枪", guns.buyGun.text);
		Click (guns.yesUnlock);
		Assert.True (Global.IFR3);
		// The rocket unlock asks for 6 diamonds, so the 10 held drop to 4. The next frame swaps
		// the locked sprite for the open one.
		Assert.Equal (4, Global.MONEY);
		Frames (1);
		Assert.Equal ("R_3", guns.lockR3.spriteName);
		Click (guns.Brocket3);
		Assert.Equal (3, Global.RSTATE);
		Assert.True (guns.Grocket2_3.activeSelf);

		// Rocket 5 costs more than the 4 diamonds left, so confirming opens the shop and leaves it
		// locked.
		Click (guns.Brocket5);
		Click (guns.yesUnlock);
		Assert.False (Global.IFR5);
		Assert.True (guns.shopMenu.activeSelf);

		int special = Global.YTSTATE;
		// The popup shares the guns script's vipNotEnough object. Clicking the locked special gun
		// shows it without changing YTSTATE, and clicking the popup hides it again.
		VipIsNotEnough popup = Scene.Make<VipIsNotEnough> ("Vip", v => v.vipNotEnough = guns.vipNotEnough);
		guns.vipNotEnough.SetActive (false);
		Click (guns.Byoutong1);
		Assert.True (guns.vipNotEnough.activeSelf);
		Assert.Equal (special, Global.YTSTATE);
		Frames (1);
		Assert.StartsWith ("您需要会员等级达到30", popup.vipIsNotEnough.text);
		Click (popup);
		Assert.False (guns.vipNotEnough.activeSelf);

		// Once the level and the unlock flag are already met, the second special gun mounts
		// without any prompt.
		Global.EXPLEVEL = 10;
		Global.IFYT2 = true;
		Click (guns.Byoutong2);
		Assert.Equal (2, Global.YTSTATE);
		Assert.False (guns.toUnlock.activeSelf);
	}

	[Fact]
	public void BuyAmmoClipsWithGoldAndDiamonds ()
	{
		Global.MARK = 1000;
		Global.MONEY = 5;
		Global.NAME = "Ryan";
		Garage ();
		Click (shop.buy);
		Assert.True (shop.shop.gameObject.activeSelf);
		Click (guns.Bjiqiang1);
		Click (shop.add);
		Frames (1);
		// The count set to "1" in Garage becomes 2 after one add, and two clips show a price of
		// 200 gold.
		Assert.Equal ("2", shop.inputNum.text);
		Assert.Equal ("200", shop.outputGold.text);
		int clips = Global.DXJQ1;
		Click (shop.buyBullet);
		// Buying two clips takes 1000 gold down to 800, and the new value is saved under "MARK".
		Assert.Equal (800, Global.MARK);
		Assert.Equal (clips + 2, Global.DXJQ1);
		Frames (1);
		Assert.Equal ("800", shop.gold.text);
		Assert.Equal (800, PlayerPrefs.GetInt ("MARK"));

		Click (shop.buyBulletWithMoney);
		// The diamond count field still holds "1", so this buys one clip for 2 diamonds: 5 drop to
		// 3 and the clips reach clips + 3.
		Assert.Equal (3, Global.MONEY);
		Assert.Equal (clips + 3, Global.DXJQ1);
		Click (shop.buyBullet);
		Assert.Equal (clips + 3, Global.DXJQ1);
		Assert.Equal (800, Global.MARK);

		Click (shop.buyQuit);
		Assert.False (shop.shop.gameObject.activeSelf);
	}

	[Fact]
	public void AnEmptyGunTakesAClipWhenOneIsBought ()
	{
		Global.MARK = 1000;
		Garage ();
		Click (guns.Bzhuanlun1);
		Global.Nzl1 = 0;
		Global.DXZL1 = 4;
		Frames (1);
		Click (shop.buyBullet);
		// The gun was emptied, so the bought clip goes straight into it: the spare count stays at
		// 4 and the rounds refill to NZL1.
		Assert.Equal (4, Global.DXZL1);
		Assert.Equal (Global.NZL1, Global.Nzl1);
	}

	[Fact]
	public void BuyingDiamondsEndsUnpaid ()
	{
		Global.MONEY = 3;
		Garage ();
		Click (shop.buy1);
		Assert.True (shop.confirmAgain.gameObject.activeSelf);
		// The first pack sets the price to 6 and asks for confirmation. Confirming sends one
		// request through the first payment helper and closes the dialog.
		Assert.Equal (6, Global.PAYMONEY);
		Frames (1);
		Assert.Contains ("此次收费6元", shop.confirmAgainLabel.text);
		Click (shop.confirmAgainYes);
		Assert.Equal (1, S2_SHOP.buyState);
		Assert.Equal (1, APaymentHelperDemo.Requests);
		Assert.False (shop.confirmAgain.gameObject.activeSelf);
		Click (shop.buy6);
		Click (shop.confirmAgainYes);
		Assert.Equal (2, S2_SHOP.buyState);
		Assert.Equal (20, Global.PAYMONEY);
		Assert.Equal (2, APaymentHelperDemo.Requests);
		// With VERSIONSTATE 2, the purchase goes through the store example window instead. No
		// payment ever completes, so ten frames later the diamonds are still 3.
		Global.VERSIONSTATE = 2;
		Click (shop.buy6);
		Assert.Equal (1, Soomla.Store.Example.ExampleWindow.Requests);
		Frames (10);
		Assert.Equal (3, Global.MONEY);
	}

	[Fact]
	public void TrainingShopUsesTestMoney ()
	{
		Garage (true);
		// The dialog is hidden first to show that the training buy never opens it. It adds 100
		// test money and sends no payment request.
		shop.confirmAgain.gameObject.SetActive (false);
		int money = Global.TESTMONEY;
		Click (shop.buy1);
		Assert.Equal (money + 100, Global.TESTMONEY);
		Assert.Equal (0, APaymentHelperDemo.Requests);
		Assert.False (shop.confirmAgain.gameObject.activeSelf);
	}

	[Fact]
	public void ChooseMapAndDifficultyAndToggleTheView ()
	{
		Garage ();
		// The map starts at 3. Right gives 4, right again wraps to 1, and left from 1 wraps back
		// to 4.
		Assert.Equal (3, S2_MapChoice.mapNum);
		Frames (1);
		Assert.Same (maps.mCity, maps.sceneBall.renderer.material);
		Assert.Same (maps.camTarget, maps.cam.targetTexture);
		Click (maps.rightButton);
		Frames (1);
		Assert.Equal (4, S2_MapChoice.mapNum);
		Assert.Same (maps.mNothing, maps.sceneBall.renderer.material);
		Assert.True (maps.mapCenter.gameObject.activeSelf);
		Click (maps.rightButton);
		Assert.Equal (1, S2_MapChoice.mapNum);
		Click (maps.leftButton);
		Assert.Equal (4, S2_MapChoice.mapNum);

		Click (maps.levelRight);
		Click (maps.levelRight);
		Click (maps.levelRight);
		Frames (1);
		Assert.Equal (5, Global.EASYORHARD);
		Assert.Equal ("困难", maps.easyOrHard.text);
		Click (maps.levelLeft);
		Frames (1);
		Assert.Equal ("普通", maps.easyOrHard.text);

		Quaternion view = maps.cam.transform.rotation;
		// A drag turns the map preview camera. A press turns off the main camera's orbit until it
		// is released.
		maps.mapShow.SendMessage ("OnDrag", new Vector2 (30, 0));
		Assert.NotEqual (view, maps.cam.transform.rotation);
		maps.mapShow.SendMessage ("OnPress", true);
		Assert.False (maps.mainCam.GetComponent<TBDragOrbit> ().enabled);
		maps.mapShow.SendMessage ("OnPress", false);
		Assert.True (maps.mainCam.GetComponent<TBDragOrbit> ().enabled);

		Click (mode);
		Frames (1);
		Assert.Equal ("MODE1", mode.uiSprite.spriteName);
		Assert.Equal (90f, mode.c.transform.localEulerAngles.y, 2);
		Click (mode);
		Frames (1);
		Assert.Equal ("MODE2", mode.uiSprite.spriteName);
		Assert.Equal (90f, mode.mapShow.transform.localEulerAngles.y, 2);
	}

	[Fact]
	public void GarageOptions ()
	{
		Global.MARK = 100;
		Global.NAME = "Ryan";
		Garage ();
		Click (change.pause);
		Assert.True (change.gameOption.gameObject.activeSelf);
		Click (change.continu);
		Assert.False (change.gameOption.gameObject.activeSelf);

		Click (change.language);
		Assert.True (Global.IFENGLISH);
		Assert.Equal ("Start", change.labelStart.text);
		Assert.Equal ("语言切换", change.labelLanguage.text);

		Click (change.website);
		Click (change.website);
		// Two clicks on the website button raise 100 to 400 and save the new value.
		Assert.Equal (400, Global.MARK);
		Assert.Equal (400, PlayerPrefs.GetInt ("MARK"));
		Click (change.back);
		Assert.False (change.about.gameObject.activeSelf);

		Click (change.quit);
		Assert.Equal (1, APaymentHelperDemo.ExitDialogs);

		Global.MARK = 50;
		// Restart saves the current gold along with the starting values, then loads level "1_0_2"
		// over the following frames.
		Click (change.restart);
		Assert.Equal (50, PlayerPrefs.GetInt ("MARK"));
		Assert.Equal (100, PlayerPrefs.GetInt ("Njq1"));
		Assert.True (PlayerPrefs.HasKey ("NOFIRSTTIME"));
		RunUntil (() => Application.loadedLevelName == "1_0_2");
	}

	[Fact]
	public void TrainingModeOptionSavesAndReloadsInTraining ()
	{
		Global.MARK = 70;
		Garage ();
		Click (change.share);
		Assert.True (Global.IFTEST);
		Assert.Equal (70, PlayerPrefs.GetInt ("MARK"));
		RunUntil (() => Application.loadedLevelName == "1_0_2");
	}

	[Fact]
	public void ScreenshotAndShareSavesImages ()
	{
		// A 64×48 screen keeps the captured image small.
		Screen.width = 64;
		Screen.height = 48;
		Garage ();
		Click (change.shotAndShare);
		Frames (3);
		Assert.Empty (Engine.Errors);
		AssertScreenshotSaved ();
		Assert.True (Flag (change, "saved"));
		Assert.True (Flag (change, "saved2"));
	}

	static bool Flag (object o, string name)
	{
		// Reads a private instance bool by name. A wrong name makes GetField return null, so the
		// test fails with an exception instead of false.
		return (bool)o.GetType ().GetField (name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue (o);
	}

	[Fact]
	public void StartTheRaceDrivesIntoTheStartAndLoadsTheRaceLoader ()
	{
		Garage ();
		// Key 3 chooses car 3, which the race start must then drive.
		Input.SetKey (KeyCode.Alpha3, true);
		Frames (1);
		Input.SetKey (KeyCode.Alpha3, false);
		// The start trigger sits at the camera point, 20 units ahead of the camera. The camera
		// carries a Rigidbody, so the physics stub reports the overlap between them.
		GameObject start = new GameObject ("StartCollider", typeof (BoxCollider), typeof (S2_StartCollider));
		start.GetComponent<BoxCollider> ().isTrigger = true;
		start.transform.position = go.cameraPoint.position = new Vector3 (0, 0, 20);
		go.myCamera.transform.position = Vector3.zero;
		Frames (1);
		Click (go);
		Assert.Equal (0, Global.SHOTRANGEMIN);
		Assert.Equal (-30, Global.THROWRANGEMIN);
		Assert.False (S2_ChangeCar.ifTrue);
		Assert.True (go.StartGo.isPlaying);
		// 3000 frames gives 60 s of game time to reach the trigger.
		RunUntil (() => S2_StartCollider.ifCollider, 3000);
		Assert.Same (go.car3, go.car);
		// Four seconds later the chosen car is moving forward. About two more seconds start the
		// picture fade before the race loader level "3_2_4" loads.
		Engine.Run (4f);
		Assert.True (go.ifSpeed);
		Assert.True (go.car3.transform.position.z > 0);
		Engine.Run (2.1f);
		Assert.True (go.mypic.GetComponent<TweenAlpha> ().enabled);
		RunUntil (() => Application.loadedLevelName == "3_2_4");
	}

	[Fact]
	public void TutorialPointerWalksItsStepsAsTheButtonsAreUsed ()
	{
		Garage (true);
		Assert.Equal (0, Teach.pointState);
		// In training, the start button's collider stays disabled until the tutorial reaches its
		// last step.
		Assert.False (change.startButton.GetComponent<BoxCollider> ().enabled);
		Input.SetKey (KeyCode.D, true);
		Frames (1);
		Input.SetKey (KeyCode.D, false);
		// Pressing D jumps the pointer to step 8, the rocket hint, and it is placed at the rocket
		// button.
		Assert.Equal (8, Teach.pointState);
		Frames (1);
		Assert.Equal ("点这里可以为您的战车装备火箭炮", teach.label.text);
		Assert.Equal (teach.gunRocketPoint.position, teach.transform.position);

		// Each tutorial step clicks the button the pointer shows, runs one frame and checks the
		// next step number. The order below is the order the tutorial requires.
		void Step (GameObject button, int next)
		{
			Click (button);
			Frames (1);
			Assert.Equal (next, Teach.pointState);
		}
		Step (guns.Brocket1, 9);
		Step (guns.Bzhuanlun1, 10);
		Step (guns.Bjiqiang1, 6);
		Step (shop.buy, 11);
		Step (shop.buyBullet, 12);
		Step (shop.add, 18);
		Step (shop.buy1, 13);
		Step (shop.buyQuit, 2);
		Step (maps.mapChoice, 14);
		Step (maps.rightButton, 15);
		Step (maps.levelRight, 16);
		Step (maps.confirm, 3);
		Step (mode.gameObject, 17);
		Step (change.shotAndShare, 1);
		Step (change.pause, 4);
		Step (change.continu, 7);
		// After the language switch, the next frame shows the final English hint, and the start
		// button can now be clicked.
		Global.IFENGLISH = true;
		Frames (1);
		Assert.Equal ("To start the game ", teach.label.text);
		Assert.True (change.startButton.GetComponent<BoxCollider> ().enabled);
	}
}
