/*
 * Walks the race tutorial through every step, once with Chinese hints and once with English. The
 * test checks that Global.TESTSTATE rises from 1 to 12 and then to 100, that pausing triggers set
 * Time.timeScale to 0 and the matching button sets it back to 1, and that the shared hint label
 * shows each step's text. Enter places a trigger box on the player car and hands it the test's
 * label; DriveOn moves the car out of that box again. The steps run in a single fixed order, each
 * asserting the next state. A second test checks that the guide disables itself outside training.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The race tutorial, "0_Teach": its triggers pause the game and hint, the player's buttons move it on.</summary>
public class TutorialTests : GameTest
{
	/// <summary>
	/// Holds the loaded scene's cars, the player car and its driver.
	/// </summary>
	RaceScene race;
	/// <summary>
	/// This one label is shared by every trigger, so each step's hint replaces the last one.
	/// </summary>
	UILabel label;

	/// <summary>The player drives into a tutorial trigger: a trigger box of T where the car is, sharing the hint label.</summary>
	T Enter<T> (Action<T> setup = null) where T : Component
	{
		T trigger = Scene.Make<T> (typeof (T).Name, t => {
			t.gameObject.AddComponent<BoxCollider> ().isTrigger = true;
			// Only a public field named label of type UILabel receives the shared label; triggers
			// without such a field are left alone.
			var f = typeof (T).GetField ("label");
			if (f != null && f.FieldType == typeof (UILabel)) f.SetValue (t, label);
			if (setup != null) setup (t);
		});
		// Putting the box on the car makes them overlap, and the short run lets the trigger fire.
		trigger.transform.position = race.Player.transform.position;
		Engine.Run (0.04f);
		return trigger;
	}

	/// <summary>Moves the car on past the last trigger, so that it leaves it.</summary>
	void DriveOn ()
	{
		// Moves the car 20 units along its facing; for example, a car at z=0 facing +z ends at
		// z=20, which is outside the box.
		race.Player.transform.position += race.Player.transform.forward * 20;
		Engine.Run (0.04f);
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void TheRaceTutorialWalksEveryStepToTheEnd (bool english)
	{
		// Picks the expected hint for the language under test.
		string Hint (string zh, string en) { return english ? en : zh; }
		Global.IFENGLISH = english;
		Global.CARNUMBER = 3;
		// IFTEST is set in the setup callback, so the loading screen sends the game to 0_Teach
		// instead of a normal race.
		Scene.Make<S2_4Temp> ("Loading", s => Global.IFTEST = true);
		RunUntil (() => Application.loadedLevelName == "0_Teach");
		Assert.Equal (1, Global.TESTSTATE);
		race = new RaceScene ("0_Teach");
		label = new GameObject ("Hint", typeof (UILabel)).GetComponent<UILabel> ();
		TeachRace guide = Scene.Make<TeachRace> ("Guide", g => {
			g.car2 = race.Cars [2].transform;
			g.car3 = race.Cars [3].transform;
		});
		TeachGameOver notice = Scene.Make<TeachGameOver> ("Notice");
		ClearLabel close = Scene.Make<ClearLabel> ("Close");
		// Gives the race 7.2 s to start before any trigger is entered.
		Engine.Run (7.2f);
		Assert.True (S4BG.ifRace && guide.enabled);
		// Enemy cars 0 and 2 stay hidden until later steps; the gun step is the one that brings
		// car 2 in.
		Assert.False (race.Cars [2].activeSelf || race.Cars [0].activeSelf);
		Assert.True (race.Player.activeSelf);
		AndroidPlayer me = race.Driver;

		TeachTurnLeft turn = Enter<TeachTurnLeft> ();
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (Hint ("偏转手机或点击画面左边的蓝色按钮，控制汽车的转向", " tilting phone or click left blue icon to Trun your car around "), label.text);
		Assert.True (turn.leftAndRight.activeSelf);
		// Pressing the hinted button both advances the state and unpauses the game.
		Press (me.buttonTurnLeft, true);
		Assert.Equal (2, Global.TESTSTATE);
		Assert.Equal (1f, Time.timeScale);
		Press (me.buttonTurnLeft, false);
		DriveOn ();
		Assert.False (turn.gameObject.activeSelf);

		Enter<TeachSlowDown> ();
		Assert.Equal (Hint ("您可以双击减速按钮使战车完全停下来", "To stop your car by double click"), label.text);
		me.downButton.SendMessage ("OnDoubleClick");
		Assert.Equal (3, Global.TESTSTATE);
		// After stopping, the hint changes by itself to the restart text, and a single click
		// drives on.
		RunUntil (() => label.text == Hint ("您可以单击减速来取消停车状态，继续行驶", "To restart your car"));
		Click (me.downButton);

		Enter<TeachSpeedUp> ();
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (Hint ("您可以点击氮气加速按钮，来提高战车速度", "To boost your car"), label.text);
		Press (me.upButton, true);
		Assert.Equal (4, Global.TESTSTATE);
		Press (me.upButton, false);
		Engine.Run (3f);

		Enter<TeachGunJQ> (t => { t.car2 = race.Cars [2]; t.car3 = race.Cars [3]; });
		Assert.Equal (5, Global.TESTSTATE);
		Assert.True (race.Cars [2].activeSelf && race.Cars [2].GetComponent<NavMeshAgent> ().enabled);
		Press (me.jiqiangButton1, true);
		Assert.Equal (6, Global.TESTSTATE);
		Press (me.jiqiangButton1, false);
		Engine.Run (1.5f);
		// After the gun step, car 2's agent runs 2 faster than AndroidPlayer.carSpeed.
		Assert.Equal (AndroidPlayer.carSpeed + 2, race.Cars [2].GetComponent<NavMeshAgent> ().speed);

		Enter<TeachGunZL> ();
		Assert.Equal (Hint ("前方出现敌人, 您可以使用转轮机枪攻击他", "Attck the enemy by minigun"), label.text);
		Press (me.zhuanlunButton1, true);
		Press (me.zhuanlunButton1, false);
		Assert.Equal (7, Global.TESTSTATE);
		Enter<TeachGunR> ();
		Click (me.rocketButton1);
		Assert.Equal (8, Global.TESTSTATE);
		Enter<TeachChangeWeapon> ();
		Assert.Equal (0f, Time.timeScale);
		Click (me.youtongOut);
		Assert.Equal (9, Global.TESTSTATE);
		Assert.Equal (1f, Time.timeScale);

		TeachSelectElectity select = Enter<TeachSelectElectity> ();
		Assert.Equal (Hint ("点击高压电枪，装备高压电枪", " Place high voltage weapon here"), label.text);
		Click (me.youtongButton5);
		Assert.Equal (10, Global.TESTSTATE);
		// After 1.6 s the hint moves on to firing, and the select trigger hides itself.
		Engine.Run (1.6f);
		Assert.Equal (Hint ("发射高压电击枪（30米距离内），烤焦前方敌人", "Attck the enemy ahead by high voltage (within 30 meter)"), label.text);
		Assert.False (select.gameObject.activeSelf);

		Enter<TeachLocked> ();
		Assert.Equal (11, Global.TESTSTATE);
		Engine.Run (0.1f);
		Assert.True (me.Locked.activeSelf && me.buttonJump.activeSelf);
		DriveOn ();
		// Leaving the lock trigger, rather than entering it, moves the state from 11 to 12.
		Assert.Equal (12, Global.TESTSTATE);
		Engine.Run (1.1f);
		// About a second later the game pauses for the dodge hint, and the jump button resumes it.
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (Hint ("战车已被锁定，点击画面左边红色按钮躲闪", "Dodge the rocket by red icon in the left side"), label.text);
		Click (me.buttonJump);
		Assert.Equal (1f, Time.timeScale);

		TeachNail nails = Enter<TeachNail> ();
		Assert.True (nails.Nail.activeSelf);
		Assert.Equal (Hint ("前方的钉子会让您的战车停在原地5秒钟，请避开它", "dodge those road studs to save your 5 seconds"), label.text);
		TeachBoom booms = Enter<TeachBoom> ();
		Assert.True (booms.Boom.activeSelf);
		Enter<TeachGas> ();
		Assert.Equal (Hint ("点击前方带气罐的加气站，可以补充氮气值", "Click gas station to refill your nitrogen tank"), label.text);
		Enter<TeachRepair> ();
		Assert.Equal (Hint ("点击前方带扳手的维修厂，可以恢复生命值", "Click repair factory to repair your car"), label.text);

		// The close button toggles empty: the first click shows it and the second click hides it.
		Click (close);
		Assert.True (close.empty.activeSelf);
		Teachover over = Enter<Teachover> ();
		Assert.Equal (Hint ("追击和摧毁前面的陪练敌人", "Destroy the enemy "), label.text);
		Engine.Run (1.6f);
		// The final trigger sets the end state 100 after 1.6 s.
		Assert.Equal (100, Global.TESTSTATE);
		Assert.Equal (Hint ("或退出训练模式,来一场真正的厮杀", "or quit the training mode"), label.text);
		Engine.Run (3f);
		Assert.False (over.show.activeSelf);
		Click (close);
		Assert.False (close.empty.activeSelf);

		Assert.True (notice.gameObject.activeSelf);
		// Negative health for car 3 ends the game, which hides the notice and then shows the
		// finish text.
		Car3.blood = -1;
		Engine.Run (3.5f);
		Assert.True (EnemyMes.GAMEOVER);
		Assert.False (notice.gameObject.activeSelf);
		Engine.Run (1f);
		Assert.Equal (Hint ("教学完成，3秒后回到游戏", "training mode is finished, let's get a real fight"), race.Wrecks.label.text);
		// Finishing returns the game to login and clears the training flag.
		RunUntil (() => Application.loadedLevelName == "0_Login");
		Assert.False (Global.IFTEST);
		AssertNoErrors ();
	}

	[Fact]
	public void TheTutorialGuideStandsDownOutsideTraining ()
	{
		race = new RaceScene ();
		TeachRace guide = Scene.Make<TeachRace> ("Guide");
		// In a race scene created without 0_Teach, the guide turns itself off when it is made.
		Assert.False (guide.enabled);
	}
}
