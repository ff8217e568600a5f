/*
 * Runs the login scene. It fills UI labels in Chinese or English, drifts the camera with device
 * tilt or arrow keys, and fades in the camera's audio. On login it loads saved progress from
 * PlayerPrefs into the static Global fields, then streams in level "1_0_2". On a first login it
 * instead seeds default values into PlayerPrefs and sets Global.IFTEST, which the loading scene
 * reads to fill in test values. The key "NOFIRSTTIME" is the marker each login path checks to tell
 * a returning player from a new one.
 */
using UnityEngine;
using System.Collections;
using System;

public class S0Login : MonoBehaviour {
	public GameObject back;
	public GameObject website;
	public UISprite about;
	public UILabel myName;
	string oldName;
	public GameObject myLight;
	/// <summary>
	/// Camera whose AudioSource is faded in by Update and whose position eases toward the four
	/// target transforms below.
	/// </summary>
	public GameObject cam;
	public Transform upCam;
	public Transform downCam;
	public Transform leftCam;
	public Transform rightCam;
	public GameObject pause;
	public UISprite gameOption;
	public AudioSource peopleVoice;
	public static string account;
	public static string psw;
	public UILabel labelAccount;
	public UILabel labelLogin;
	public UILabel labelName;
	public UILabel labelBack;
	public UILabel labelAbout;
	
	void Awake () {

		// Fixed at 1 here, so IFENGLISH is set false and EnglishOrNot uses its first label set.
		Global.VERSIONSTATE = 1;
		if (Global.VERSIONSTATE == 1) {
			Global.IFENGLISH = false;
		}
		else if (Global.VERSIONSTATE == 2) {
			Global.IFENGLISH = true;
		}
		Global.IFTEST = false;
	}

	void Start () {
		// Shows a name saved by an earlier login; otherwise shows a placeholder in the active
		// language.
		if (PlayerPrefs.HasKey ("NAME")) {
			myName.text = PlayerPrefs.GetString ("NAME");
		}
		else {
			Global.SetTextChineseOrEnglish (myName, "用户名", "Your Name");
		}
		oldName = myName.text;

		UIEventListener.Get (back).onClick = Back;
		UIEventListener.Get (website).onClick = WebSite;
		StartCoroutine (PeopleVoice ());
		UIEventListener.Get (pause).onClick = Pause;
		// Keeps the screen from dimming while the scene waits for input.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	void Update () {
		if (Input.GetKeyDown (KeyCode.Home)) {
			StartCoroutine (HomeToEnd ());
		}

		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				StartCoroutine (HomeToEnd ());
			}
		}
		// Adds 0.2 per second, so from silence the volume reaches 0.2 in about one second and then
		// stops rising (it can end slightly above 0.2).
		if (cam.audio.volume < 0.2f) {
			cam.audio.volume += Time.deltaTime * 0.2f;
		}
		// Each target check is independent, so in one frame the camera can ease toward both a
		// vertical and a horizontal target. With no key held, y above -0.4 picks up and y below
		// -0.4 picks down, while an x of exactly 0 moves neither way. Moving by a Time.deltaTime
		// fraction makes the drift slow as the camera nears its target.
		if (Input.acceleration.y > -0.4f || Input.GetKey (KeyCode.UpArrow)) {
			cam.transform.position = Vector3.Slerp (cam.transform.position, upCam.position, Time.deltaTime);
		}
		if (Input.acceleration.y < -0.4f || Input.GetKey (KeyCode.DownArrow)) {
			cam.transform.position = Vector3.Lerp (cam.transform.position, downCam.position, Time.deltaTime);
		}
		if (Input.acceleration.x < 0 || Input.GetKey (KeyCode.LeftArrow)) {
			cam.transform.position = Vector3.Lerp (cam.transform.position, leftCam.position, Time.deltaTime);
		}
		if (Input.acceleration.x > 0 || Input.GetKey (KeyCode.RightArrow)) {
			cam.transform.position = Vector3.Lerp (cam.transform.position, rightCam.position, Time.deltaTime);
		}
		// Turns the light 6 degrees per second around its local z axis.
		myLight.transform.Rotate (Vector3.forward * Time.deltaTime * 6);
		// Called every frame, so label text follows any change to the language flags at runtime.
		EnglishOrNot ();

		// Editor only: holding Escape wipes all PlayerPrefs on every frame it is held, so the next
		// login takes the first-time branch.
		if (Application.isEditor && Input.GetKey (KeyCode.Escape)) {
			PlayerPrefs.DeleteAll ();
			Debug.Log ("数据清空了");
        }
	}
	/// <summary>
	/// Picks one of two label text sets by VERSIONSTATE and passes each label its Chinese and
	/// English text. With any other state the labels keep their current text.
	/// </summary>
	void EnglishOrNot () {
		if (Global.VERSIONSTATE == 1) {
			Global.SetTextChineseOrEnglish (labelAccount, "用户", "Account");
			Global.SetTextChineseOrEnglish (labelLogin, "登  陆", "Login");
			Global.SetTextChineseOrEnglish (labelBack, "返回", "Back");
			Global.SetTextChineseOrEnglish (labelAbout, "瑞恩是一名尽职的大货车司机，在一次意外车祸中之后，瑞恩的精神受到了决大的创伤，开始嗜酒和赌博，在糜烂的生活中欠下巨额赌债，为了偿还巨额赌债，瑞恩铤而走险，接受了暴力机车赛事委员会的合同，他将在枪林弹雨中飙车博命，重获自由或折戟赛道，看你的了。", "Our game includes dozens weapons, cars, maps and game strategy, we are going to keep updating our games regularly, please keep eyes on us.");
		}
		else if (Global.VERSIONSTATE == 2) {
			Global.SetTextChineseOrEnglish (labelAccount, "用户", "Account");
			Global.SetTextChineseOrEnglish (labelLogin, "登  陆", "Login");
			Global.SetTextChineseOrEnglish (labelBack, "返回", "Back");
			Global.SetTextChineseOrEnglish (labelAbout, "铁甲战车是一款内容丰富的竞速游戏，包括多样的武器，战车和战略系统，为了更好的了解我们的游戏，请访问我们的官方网站\n[73fe13]www.qudagames.com\n[ffffff]首次访问可获得免费300虚拟金币。", "Our game includes dozens weapons, cars, maps and game strategy, to understand game better. Please visit our website[73fe13]\nwww.qudagames.com\n[ffffff]First time visit will get 300 gold for free.");
		}
	}
	/// <summary>
	/// Login handler, run on a click on this object. It stores the entered name, loads or seeds
	/// saved progress, writes it through Global.WriteData, then starts the next level.
	/// </summary>
	void OnClick () {
		Global.NAME = myName.text;
		PlayerPrefs.SetString ("NAME", myName.text);

		if (PlayerPrefs.HasKey ("NOFIRSTTIME")) {
			Global.MARK = PlayerPrefs.GetInt ("MARK");
			Global.MONEY = PlayerPrefs.GetInt ("MONEY");
			Global.EXP = PlayerPrefs.GetInt ("EXP");
			Global.EXPLEVEL = PlayerPrefs.GetInt ("EXPLEVEL");
			Global.PLAYTIME = PlayerPrefs.GetFloat ("PLAYTIME");

			// Ownership flags are set only when their key exists and are never cleared here, so a
			// flag already true in Global stays true.
			if (PlayerPrefs.HasKey ("IFCAR0")) {
				Global.IFCAR0 = true;
			}
			if (PlayerPrefs.HasKey ("IFCAR4")) {
				Global.IFCAR4 = true;
			}
			if (PlayerPrefs.HasKey ("IFCAR5")) {
				Global.IFCAR5 = true;
			}
			if (PlayerPrefs.HasKey ("IFR3")) {
				Global.IFR3 = true;
			}
			if (PlayerPrefs.HasKey ("IFR4")) {
				Global.IFR4 = true;
			}
			if (PlayerPrefs.HasKey ("IFR5")) {
				Global.IFR5 = true;
			}
			if (PlayerPrefs.HasKey ("IFYT1")) {
				Global.IFYT1 = true;
			}
			if (PlayerPrefs.HasKey ("IFYT2")) {
				Global.IFYT2 = true;
			}
			if (PlayerPrefs.HasKey ("IFYT3")) {
				Global.IFYT3 = true;
			}
			if (PlayerPrefs.HasKey ("IFYT4")) {
				Global.IFYT4 = true;
			}
			if (PlayerPrefs.HasKey ("IFYT5")) {
				Global.IFYT5 = true;
			}

			Global.DAYNUMBER = PlayerPrefs.GetInt ("DAYNUMBER");

			// Only the day of the month is compared. A saved 14 with today the 15th resets
			// SHARECOUNT to 10 and saves 15; a saved 15 keeps the stored count.
			if (DateTime.Now.Day == Global.DAYNUMBER) {
				Global.SHARECOUNT = PlayerPrefs.GetInt ("SHARECOUNT");
			}
			else {
				Global.DAYNUMBER = DateTime.Now.Day;
				PlayerPrefs.SetInt ("DAYNUMBER", Global.DAYNUMBER);
				Global.SHARECOUNT = 10;
			}

			Global.Njq1 = PlayerPrefs.GetInt("Njq1");
			Global.Njq2 = PlayerPrefs.GetInt("Njq2");
			Global.Njq3 = PlayerPrefs.GetInt("Njq3");
			Global.Njq4 = PlayerPrefs.GetInt("Njq4");
			Global.Njq5 = PlayerPrefs.GetInt("Njq5");
			Global.Nzl1 = PlayerPrefs.GetInt("Nzl1");
			Global.Nzl2 = PlayerPrefs.GetInt("Nzl2");
			Global.Nzl3 = PlayerPrefs.GetInt("Nzl3");
			Global.Nzl4 = PlayerPrefs.GetInt("Nzl4");
			Global.Nzl5 = PlayerPrefs.GetInt("Nzl5");
			Global.Nr1 = PlayerPrefs.GetInt("Nr1");
			Global.Nr2 = PlayerPrefs.GetInt("Nr2");
			Global.Nr3 = PlayerPrefs.GetInt("Nr3");
			Global.Nr4 = PlayerPrefs.GetInt("Nr4");
			Global.Nr5 = PlayerPrefs.GetInt("Nr5");
			Global.Nyt1 = PlayerPrefs.GetInt("Nyt1");
			Global.Nyt2 = PlayerPrefs.GetInt("Nyt2");
			Global.Nyt3 = PlayerPrefs.GetInt("Nyt3");
			Global.Nyt4 = PlayerPrefs.GetInt("Nyt4");
			Global.Nyt5 = PlayerPrefs.GetInt("Nyt5");
			Global.DXJQ1 = PlayerPrefs.GetInt("DXJQ1");
			Global.DXJQ2 = PlayerPrefs.GetInt("DXJQ2");
			Global.DXJQ3 = PlayerPrefs.GetInt("DXJQ3");
			Global.DXJQ4 = PlayerPrefs.GetInt("DXJQ4");
			Global.DXJQ5 = PlayerPrefs.GetInt("DXJQ5");
			Global.DXZL1 = PlayerPrefs.GetInt("DXZL1");
			Global.DXZL2 = PlayerPrefs.GetInt("DXZL2");
			Global.DXZL3 = PlayerPrefs.GetInt("DXZL3");
			Global.DXZL4 = PlayerPrefs.GetInt("DXZL4");
			Global.DXZL5 = PlayerPrefs.GetInt("DXZL5");
			Global.DXR1 = PlayerPrefs.GetInt("DXR1");
			Global.DXR2 = PlayerPrefs.GetInt("DXR2");
			Global.DXR3 = PlayerPrefs.GetInt("DXR3");
			Global.DXR4 = PlayerPrefs.GetInt("DXR4");
			Global.DXR5 = PlayerPrefs.GetInt("DXR5");
			Global.DXYT1 = PlayerPrefs.GetInt("DXYT1");
			Global.DXYT2 = PlayerPrefs.GetInt("DXYT2");
			Global.DXYT3 = PlayerPrefs.GetInt("DXYT3");
			Global.DXYT4 = PlayerPrefs.GetInt("DXYT4");
			Global.DXYT5 = PlayerPrefs.GetInt("DXYT5");
		}
		else {
			// Written first, so every later login, and GetNum, take the loading branch.
			PlayerPrefs.SetInt("NOFIRSTTIME", 2);

			Global.DAYNUMBER = DateTime.Now.Day;
			PlayerPrefs.SetInt("DAYNUMBER", Global.DAYNUMBER);
			Global.SHARECOUNT = 10;

			// Only MARK and MONEY are assigned in Global here; the item values below go to
			// PlayerPrefs alone. Setting Global.IFTEST makes the loading scene fill Global with
			// its test values.
			Global.MARK = 3000;
			Global.MONEY = 0;
			PlayerPrefs.SetInt("MARK", Global.MARK);
			PlayerPrefs.SetInt("MONEY", Global.MONEY);
			PlayerPrefs.SetInt("Njq1", 200);
			PlayerPrefs.SetInt("Njq2", 300);
			PlayerPrefs.SetInt("Njq3", 500);
			PlayerPrefs.SetInt("Njq4", 800);
			PlayerPrefs.SetInt("Njq5", 1000);
			PlayerPrefs.SetInt("Nzl1", 480);
			PlayerPrefs.SetInt("Nzl2", 600);
			PlayerPrefs.SetInt("Nzl3", 800);
			PlayerPrefs.SetInt("Nzl4", 1200);
			PlayerPrefs.SetInt("Nzl5", 1600);
			PlayerPrefs.SetInt("Nr1", 0);
			PlayerPrefs.SetInt("Nr2", 0);
			PlayerPrefs.SetInt("Nr3", 0);
			PlayerPrefs.SetInt("Nr4", 0);
			PlayerPrefs.SetInt("Nr5", 0);
			PlayerPrefs.SetInt("Nyt1", 0);
			PlayerPrefs.SetInt("Nyt2", 0);
			PlayerPrefs.SetInt("Nyt3", 0);
			PlayerPrefs.SetInt("Nyt4", 0);
			PlayerPrefs.SetInt("Nyt5", 0);

			Global.WriteData();

			Global.IFTEST = true;
		}
		Global.WriteData ();
		// The level load starts only once the level's data is fully streamed (progress 1); before
		// that, the click does nothing beyond saving. Exceptions from the load are discarded.
		if (Application.GetStreamProgressForLevel ("1_0_2") >= 1) {
			try {
				Application.LoadLevelAsync ("1_0_2");
			} catch {
				
			}
		}
	}
	
	/// <summary>
	/// Opens the options panel and enables the payment helper component on this same object.
	/// </summary>
	void Pause (GameObject g) {
		gameOption.gameObject.SetActive (true);
		this.gameObject.GetComponent<APaymentHelperDemo>().enabled = true;
	}
	void Back (GameObject g) {
		about.gameObject.SetActive (false);
	}
	/// <summary>
	/// The 300 MARK bonus depends on a saved profile. With one (NOFIRSTTIME present), MARK is
	/// reloaded, raised (e.g. 3000 to 3300) and saved, and the WEBSITE key is stored so later
	/// clicks pay nothing. Without a profile, only Global.MARK is raised and no key is stored, so
	/// each click adds another 300 in memory.
	/// </summary>
	void WebSite (GameObject g) {
		Application.OpenURL ("http://www.qudagames.com");
		if (!PlayerPrefs.HasKey ("WEBSITE")) {
			if (PlayerPrefs.HasKey ("NOFIRSTTIME")) {
				Global.MARK = PlayerPrefs.GetInt ("MARK");
				Global.MARK += 300;
				PlayerPrefs.SetString ("WEBSITE", "CALNETEC");
				PlayerPrefs.SetInt ("MARK", Global.MARK);
			}
			else {
				Global.MARK += 300;
			}
		}
		else {
		}
	}
	/// <summary>
	/// Waits three seconds after the scene starts, then plays the voice clip unless it is already
	/// playing.
	/// </summary>
	IEnumerator PeopleVoice () {
		yield return new WaitForSeconds (3f);
		if (!peopleVoice.isPlaying) {
			peopleVoice.Play ();
		}
	}
	/// <summary>
	/// Static variant of the login load. It reads MARK, the ownership flags and the item counts,
	/// but not MONEY, EXP, EXPLEVEL, PLAYTIME or the share counters. Its first-time branch seeds
	/// lower item defaults than OnClick and saves whatever Global.MARK currently holds.
	/// </summary>
	public static void GetNum () {
		Debug.Log ("我读取的 IFCAR4 ："+PlayerPrefs.HasKey ("IFCAR4"));
		if (PlayerPrefs.HasKey ("NOFIRSTTIME")) {
			//加载本地存储数值
			Global.MARK = PlayerPrefs.GetInt ("MARK");
			if (PlayerPrefs.HasKey ("IFCAR0")) {
				Global.IFCAR0 = true;
			}
			if (PlayerPrefs.HasKey ("IFCAR4")) {
				Global.IFCAR4 = true;
			}
			if (PlayerPrefs.HasKey ("IFCAR5")) {
				Global.IFCAR5 = true;
			}
			if (PlayerPrefs.HasKey ("IFR3")) {
				Global.IFR3 = true;
			}
			if (PlayerPrefs.HasKey ("IFR4")) {
				Global.IFR4 = true;
			}
			if (PlayerPrefs.HasKey ("IFR5")) {
				Global.IFR5 = true;
			}
			if (PlayerPrefs.HasKey ("IFYT1")) {
				Global.IFYT1 = true;
			}
			if (PlayerPrefs.HasKey ("IFYT2")) {
				Global.IFYT2 = true;
			}
			if (PlayerPrefs.HasKey ("IFYT3")) {
				Global.IFYT3 = true;
			}
			if (PlayerPrefs.HasKey ("IFYT4")) {
				Global.IFYT4 = true;
			}
			if (PlayerPrefs.HasKey ("IFYT5")) {
				Global.IFYT5 = true;
			}
			Global.Njq1 = PlayerPrefs.GetInt("Njq1");
			Global.Njq2 = PlayerPrefs.GetInt("Njq2");
			Global.Njq3 = PlayerPrefs.GetInt("Njq3");
			Global.Njq4 = PlayerPrefs.GetInt("Njq4");
			Global.Njq5 = PlayerPrefs.GetInt("Njq5");
			Global.Nzl1 = PlayerPrefs.GetInt("Nzl1");
			Global.Nzl2 = PlayerPrefs.GetInt("Nzl2");
			Global.Nzl3 = PlayerPrefs.GetInt("Nzl3");
			Global.Nzl4 = PlayerPrefs.GetInt("Nzl4");
			Global.Nzl5 = PlayerPrefs.GetInt("Nzl5");
			Global.Nr1 = PlayerPrefs.GetInt("Nr1");
			Global.Nr2 = PlayerPrefs.GetInt("Nr2");
			Global.Nr3 = PlayerPrefs.GetInt("Nr3");
			Global.Nr4 = PlayerPrefs.GetInt("Nr4");
			Global.Nr5 = PlayerPrefs.GetInt("Nr5");
			Global.Nyt1 = PlayerPrefs.GetInt("Nyt1");
			Global.Nyt2 = PlayerPrefs.GetInt("Nyt2");
			Global.Nyt3 = PlayerPrefs.GetInt("Nyt3");
			Global.Nyt4 = PlayerPrefs.GetInt("Nyt4");
			Global.Nyt5 = PlayerPrefs.GetInt("Nyt5");
			Global.DXJQ1 = PlayerPrefs.GetInt("DXJQ1");
			Global.DXJQ2 = PlayerPrefs.GetInt("DXJQ2");
			Global.DXJQ3 = PlayerPrefs.GetInt("DXJQ3");
			Global.DXJQ4 = PlayerPrefs.GetInt("DXJQ4");
			Global.DXJQ5 = PlayerPrefs.GetInt("DXJQ5");
			Global.DXZL1 = PlayerPrefs.GetInt("DXZL1");
			Global.DXZL2 = PlayerPrefs.GetInt("DXZL2");
			Global.DXZL3 = PlayerPrefs.GetInt("DXZL3");
			Global.DXZL4 = PlayerPrefs.GetInt("DXZL4");
			Global.DXZL5 = PlayerPrefs.GetInt("DXZL5");
			Global.DXR1 = PlayerPrefs.GetInt("DXR1");
			Global.DXR2 = PlayerPrefs.GetInt("DXR2");
			Global.DXR3 = PlayerPrefs.GetInt("DXR3");
			Global.DXR4 = PlayerPrefs.GetInt("DXR4");
			Global.DXR5 = PlayerPrefs.GetInt("DXR5");
			Global.DXYT1 = PlayerPrefs.GetInt("DXYT1");
			Global.DXYT2 = PlayerPrefs.GetInt("DXYT2");
			Global.DXYT3 = PlayerPrefs.GetInt("DXYT3");
			Global.DXYT4 = PlayerPrefs.GetInt("DXYT4");
			Global.DXYT5 = PlayerPrefs.GetInt("DXYT5");
		}
        else {
			PlayerPrefs.SetInt("NOFIRSTTIME", 2);
			//初始值：
			PlayerPrefs.SetInt("MARK", Global.MARK);
			PlayerPrefs.SetInt("Njq1", 100);
			PlayerPrefs.SetInt("Njq2", 200);
			PlayerPrefs.SetInt("Njq3", 300);
			PlayerPrefs.SetInt("Njq4", 400);
			PlayerPrefs.SetInt("Njq5", 500);
			PlayerPrefs.SetInt("Nzl1", 400);
			PlayerPrefs.SetInt("Nzl2", 600);
			PlayerPrefs.SetInt("Nzl3", 800);
			PlayerPrefs.SetInt("Nzl4", 1000);
			PlayerPrefs.SetInt("Nzl5", 1200);
			PlayerPrefs.SetInt("Nr1", 0);
			PlayerPrefs.SetInt("Nr2", 0);
			PlayerPrefs.SetInt("Nr3", 0);
			PlayerPrefs.SetInt("Nr4", 0);
			PlayerPrefs.SetInt("Nr5", 0);
			PlayerPrefs.SetInt("Nyt1", 0);
			PlayerPrefs.SetInt("Nyt2", 0);
			PlayerPrefs.SetInt("Nyt3", 0);
			PlayerPrefs.SetInt("Nyt4", 0);
			PlayerPrefs.SetInt("Nyt5", 0);
		}
		// Like OnClick, starts the level only when it is fully streamed, but without catching
		// exceptions.
		if (Application.GetStreamProgressForLevel ("1_0_2") >= 1) {
			Application.LoadLevelAsync ("1_0_2");
		}
	}

	void WriteDate () {
		Global.WriteData ();
	}

	/// <summary>
	/// Saves state through Global.WriteData and calls the payment helper's exit UI before a
	/// three-second wait.
	/// </summary>
	IEnumerator HomeToEnd () {
		Global.WriteData ();
		APaymentHelperDemo.onExitUI ();
		yield return new WaitForSeconds (3f);
	}
}
