/*
 * Drives the login scene, the two loading screens, the save path and several small level and
 * layout scripts through the test engine. Each test then checks Global statics, PlayerPrefs keys
 * or the loaded level name. Each test builds its own scene with Program.BuildLoginScreen or
 * Scene.Make, and the Login helper types a name and clicks the screen. Time moves only through
 * Frames, Engine.Run and RunUntil, so every assertion sees the scripts at a fixed frame count or
 * simulated duration.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Scenes 0, 1 and 3: login, the loading screens, save and quit, and the small level helpers.</summary>
public class LoginTests : GameTest
{
	/// <summary>
	/// Two frames run before the name is typed because the screen fills myName from the saved
	/// profile on start (see the saved-name test below), which would replace a name typed earlier;
	/// the click goes to the S0Login component itself.
	/// </summary>
	S0Login Login (string name)
	{
		S0Login login = Program.BuildLoginScreen ();
		Frames (2);
		login.myName.text = name;
		Click (login);
		return login;
	}

	[Fact]
	public void FirstLoginCreatesProfileInTrainingModeAndLoadsTheLoadingScreen ()
	{
		Login ("Ryan");
		// With no NOFIRSTTIME key, logging in seeds a training profile: MARK 3000, IFTEST on,
		// starting stocks for Njq1 and Nzl5, and NOFIRSTTIME written so the next login takes the
		// returning path.
		Assert.Equal (3000, Global.MARK);
		Assert.True (Global.IFTEST);
		Assert.Equal ("Ryan", PlayerPrefs.GetString ("NAME"));
		Assert.Equal (3000, PlayerPrefs.GetInt ("MARK"));
		Assert.Equal (200, PlayerPrefs.GetInt ("Njq1"));
		Assert.Equal (1600, PlayerPrefs.GetInt ("Nzl5"));
		Assert.True (PlayerPrefs.HasKey ("NOFIRSTTIME"));
		// The level switch happens some frames after the click, so RunUntil polls for it rather
		// than asserting straight away.
		RunUntil (() => Application.loadedLevelName == "1_0_2");
		Assert.Empty (Engine.Errors);
	}

	[Fact]
	public void ReturningLoginReadsTheProfileBack ()
	{
		// Any NOFIRSTTIME value marks a returning player, whose saved keys are read back into
		// Global instead of the training defaults.
		PlayerPrefs.SetInt ("NOFIRSTTIME", 2);
		PlayerPrefs.SetInt ("MARK", 4500);
		PlayerPrefs.SetInt ("MONEY", 12);
		PlayerPrefs.SetInt ("Njq3", 77);
		PlayerPrefs.SetString ("IFCAR4", "YES");
		// DAYNUMBER set to today keeps the stored SHARECOUNT of 4; the next test sets another day.
		PlayerPrefs.SetInt ("DAYNUMBER", System.DateTime.Now.Day);
		PlayerPrefs.SetInt ("SHARECOUNT", 4);
		Login ("Ryan");
		Assert.Equal (4500, Global.MARK);
		Assert.Equal (12, Global.MONEY);
		Assert.Equal (77, Global.Njq3);
		Assert.True (Global.IFCAR4);
		// IFCAR5 was never written, so a car flag with no key reads back false.
		Assert.False (Global.IFCAR5);
		Assert.Equal (4, Global.SHARECOUNT);
		Assert.False (Global.IFTEST);
		RunUntil (() => Application.loadedLevelName == "1_0_2");
	}

	[Fact]
	public void ShareCountResetsOnAnotherDay ()
	{
		PlayerPrefs.SetInt ("NOFIRSTTIME", 2);
		// Day % 28 + 1 is always a valid day and never today: day 5 gives 6, day 28 gives 1, day
		// 31 gives 4.
		PlayerPrefs.SetInt ("DAYNUMBER", System.DateTime.Now.Day % 28 + 1);
		PlayerPrefs.SetInt ("SHARECOUNT", 4);
		Login ("Ryan");
		// On a new day the share count is reset to 10 rather than kept at 4.
		Assert.Equal (10, Global.SHARECOUNT);
	}

	[Fact]
	public void LoginScreenShowsSavedNameGivesWebsiteBonusOnceAndOpensDialogs ()
	{
		// Seeds a returning profile without logging in, so the website bonus and the saved name
		// can be checked on the bare login screen.
		PlayerPrefs.SetString ("NAME", "Old");
		PlayerPrefs.SetInt ("NOFIRSTTIME", 2);
		PlayerPrefs.SetInt ("MARK", 1000);
		PlayerPrefs.SetInt ("MONEY", 25);
		PlayerPrefs.SetInt ("Njq1", 40);
		S0Login login = Program.BuildLoginScreen ();
		Frames (1);
		Assert.Equal ("Old", login.myName.text);
		Assert.Equal ("登  陆", login.labelLogin.text);

		// Two clicks but one bonus: MARK goes 1000 to 1300 and the second click adds nothing.
		Click (login.website);
		Click (login.website);
		Assert.Equal (1300, Global.MARK);
		// The bonus is saved at once, and the other profile keys keep their seeded values.
		Assert.Equal (1300, PlayerPrefs.GetInt ("MARK"));
		Assert.Equal ("Old", PlayerPrefs.GetString ("NAME"));
		Assert.Equal (25, PlayerPrefs.GetInt ("MONEY"));
		Assert.Equal (40, PlayerPrefs.GetInt ("Njq1"));
		// The engine records opened pages in Application.OpenedUrls, which lets the test see the
		// link was followed.
		Assert.Contains ("http://www.qudagames.com", Application.OpenedUrls);

		Click (login.back);
		Assert.False (login.about.gameObject.activeSelf);

		// Hiding the option panel first means only the pause click can have shown it.
		login.gameOption.gameObject.SetActive (false);
		Click (login.pause);
		Assert.True (login.gameOption.gameObject.activeSelf);
		Assert.True (login.GetComponent<APaymentHelperDemo> ().enabled);

		// Escape is held for two frames; the saved MARK must still carry the 1300 bonus
		// afterwards.
		Input.SetKey (KeyCode.Escape, true);
		Frames (2);
		Assert.Equal (1300, PlayerPrefs.GetInt ("MARK"));
	}

	[Fact]
	public void WebsiteBonusBeforeAnyProfileOnlyRaisesMark ()
	{
		S0Login login = Program.BuildLoginScreen ();
		Frames (1);
		// With no saved NAME the field keeps the screen's default text.
		Assert.Equal ("用户名", login.myName.text);
		Click (login.website);
		// Without a profile the bonus raises Global.MARK from 0 to 300 and writes no WEBSITE key.
		Assert.Equal (300, Global.MARK);
		Assert.False (PlayerPrefs.HasKey ("WEBSITE"));
	}

	[Fact]
	public void CameraPansWithTiltAndArrows ()
	{
		S0Login login = Program.BuildLoginScreen ();
		// The four limit transforms box the camera at plus or minus 10 on each axis.
		login.upCam.position = new Vector3 (0, 10, 0);
		login.downCam.position = new Vector3 (0, -10, 0);
		login.leftCam.position = new Vector3 (-10, 0, 0);
		login.rightCam.position = new Vector3 (10, 0, 0);
		// A tilt with negative x and y must pan the camera down and left within 50 frames, and the
		// music volume must stay at 0.2 or more.
		Input.acceleration = new Vector3 (-0.5f, -0.9f, 0);
		Frames (50);
		Vector3 p = login.cam.transform.position;
		Assert.True (p.y < -1 && p.x < -1, "tilt down-left moves the camera down and left: " + p);
		Assert.True (login.cam.audio.volume >= 0.2f);
	}

	[Fact]
	public void LoadingScreenFillsTheBarAndActivatesTheGarage ()
	{
		// Training mode is set before the loading screen starts, since its first frame reads it.
		Global.IFTEST = true;
		S0_2Temp loading = Scene.Make<S0_2Temp> ("Loading");
		Frames (1);
		// In training the loading screen sets TESTMARK to 9999 and Nzl5 to 1600 on its first
		// frame.
		Assert.Equal (9999, Global.TESTMARK);
		Assert.Equal (1600, Global.Nzl5);
		Frames (60);
		// After 61 frames nothing has loaded yet (an empty level name), while the label shows a
		// whole percentage and the bar is past 0.48.
		Assert.Equal ("", Application.loadedLevelName);
		Assert.True (loading.label.gameObject.activeSelf);
		Assert.Matches ("^[0-9]+%$", loading.label.text);
		Assert.True (loading.barAppear.fillAmount > 0.48f);
		RunUntil (() => Application.loadedLevelName == "2_ChoiceCar");
		// Assert.False uses Unity's bool conversion: the screen object is gone once the garage
		// level has loaded.
		Assert.False (loading);
	}

	[Theory]
	[InlineData (false, 2, "5_SnowMountain", 1)]
	[InlineData (false, 3, "6_City", 1)]
	[InlineData (false, 7, "4_dead race scene", 1)]
	[InlineData (true, 2, "0_Teach", 1)]
	public void RaceLoadingScreenLoadsTheChosenMapOrTheTutorial (bool training, int map, string level, int testState)
	{
		Global.IFTEST = training;
		// TESTSTATE starts at 5 so a change made by the loading screen shows, and an untouched
		// value proves the race path leaves it alone.
		Global.TESTSTATE = 5;
		S2_MapChoice.mapNum = map;
		Scene.Make<S2_4Temp> ("Loading");
		RunUntil (() => Application.loadedLevelName == level);
		Assert.Equal (training ? testState : 5, Global.TESTSTATE);
	}

	[Fact]
	public void HomeKeySavesThenAsksTheExitDialog ()
	{
		Global.MARK = 1234;
		Global.NAME = "Ryan";
		Scene.Make<S0_2Temp> ("Loading");
		// Home is held for five frames, yet the profile must be saved and the exit dialog
		// requested exactly once.
		Input.SetKey (KeyCode.Home, true);
		Frames (5);
		Assert.Equal (1234, PlayerPrefs.GetInt ("MARK"));
		Assert.Equal (1, APaymentHelperDemo.ExitDialogs);
	}

	[Fact]
	public void SavingIsSkippedInTrainingMode ()
	{
		// In training mode WriteData writes nothing, so MARK never reaches PlayerPrefs.
		Global.IFTEST = true;
		Global.MARK = 99;
		Global.WriteData ();
		Assert.False (PlayerPrefs.HasKey ("MARK"));
	}

	[Fact]
	public void LevelLabelsAndHelpers ()
	{
		Global.PLAYERLEVEL = 3;
		Global.EXPLEVEL = 12;
		VIPandExp labels = Scene.Make<VIPandExp> ("Labels");
		Frames (1);
		Assert.Equal ("3", labels.vip.text);
		Assert.Equal ("12", labels.exp.text);
		// The labels copy PLAYERLEVEL and EXPLEVEL, and the training notice is hidden after about
		// 3 s.
		Engine.Run (3.1f);
		Assert.False (labels.testNotice.gameObject.activeSelf);

		// PlayTime adds elapsed seconds to PLAYTIME, moving 7199 past 7199.9 in a second, and
		// derives PLAYERLEVEL from it: 1 just below 7200, 11 at 100000, 22 at 300000.
		Global.PLAYTIME = 7199;
		Scene.Make<PlayTime> ("PlayTime");
		Engine.Run (1f);
		Assert.True (Global.PLAYTIME > 7199.9f);
		Assert.Equal (1, Global.PLAYERLEVEL);
		Global.PLAYTIME = 100000;
		Engine.Run (0.1f);
		Assert.Equal (11, Global.PLAYERLEVEL);
		Global.PLAYTIME = 300000;
		Engine.Run (0.1f);
		Assert.Equal (22, Global.PLAYERLEVEL);

		// The finished notice is still shown after 1 s and hidden by 2.1 s.
		XXIsFinished notice = Scene.Make<XXIsFinished> ("Finished");
		Engine.Run (1f);
		Assert.True (notice.gameObject.activeSelf);
		Engine.Run (1.1f);
		Assert.False (notice.gameObject.activeSelf);

		// LOGO hides itself unless Global.IFLOGO is set before it starts.
		LOGO hidden = Scene.Make<LOGO> ("Logo");
		Frames (1);
		Assert.False (hidden.gameObject.activeSelf);
		Global.IFLOGO = true;
		LOGO logo = Scene.Make<LOGO> ("Logo2");
		Frames (1);
		Assert.True (logo.gameObject.activeSelf);

		// On a 1024 by 768 screen both RightCorner and SetRightBottom give a 0.8 scale.
		Screen.width = 1024;
		Screen.height = 768;
		RightCorner corner = Scene.Make<RightCorner> ("Corner");
		GameObject bottom = new GameObject ("Bottom");
		Global.SetRightBottom (bottom);
		Frames (1);
		Assert.Equal (0.8f, corner.transform.localScale.x, 3);
		Assert.Equal (0.8f, bottom.transform.localScale.x, 3);

		// The background scales to 600 / 140 from the corner cubes at x 600 and a sprite height of
		// 200.
		S0_ScaleBG bg = Scene.Make<S0_ScaleBG> ("BG");
		bg.cubeRT.position = new Vector3 (600, 300, 0);
		bg.cubeRB.position = new Vector3 (600, -300, 0);
		bg.bg.height = 200;
		Frames (1);
		Assert.Equal (600f / 140, bg.transform.localScale.x, 3);
	}

	[Theory]
	[InlineData (950, 9)]
	[InlineData (2999, 19)]
	[InlineData (3000, 20)]
	[InlineData (14999, 39)]
	[InlineData (40000, 52)]
	[InlineData (70000, 60)]
	public void SetLevelFollowsTheExpSteps (int exp, int level)
	{
		Global.EXP = exp;
		Global.SetLevel ();
		Assert.Equal (level, Global.EXPLEVEL);
	}
}
