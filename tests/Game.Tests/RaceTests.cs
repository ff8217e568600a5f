/*
 * Exercises the race level built by RaceScene: S4_Init and the S4BG countdown, the player's
 * controls and weapons, the six AI cars, trigger hazards and stations, wrecks in EnemyMes, laps in
 * EndLine and the results screen. Most tests start with Race, which runs the countdown, then Park
 * and Stop so positions can be placed exactly. The helpers Volume, FinishLine and Hud make trigger
 * and HUD objects with their car fields set by reflection. Assertions read the static state the
 * scripts share, such as Global, AndroidPlayer, the per-car blood fields, S4BG.ifRace and
 * EnemyMes.GAMEOVER, after fixed simulated durations.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The race scenes: setup, driving, weapons, enemies, hazards, stations, laps and results.</summary>
public class RaceTests : GameTest
{
	[Fact]
	public void SetupAndCountdownStartTheRace ()
	{
		// Car 3 with gun 2 must give tag "Car3", the player script only on car 3 and Jiqiang32
		// shown while Jiqiang31 stays hidden.
		Global.CARNUMBER = 3;
		Global.JIQIANGNUMBER = 2;
		RaceScene race = new RaceScene ();
		Assert.Equal ("Car3", Global.TAG);
		Assert.True (race.Driver.enabled);
		Assert.False (race.Cars [0].GetComponent<AndroidPlayer> ().enabled);
		Assert.True (race.Init.Jiqiang32.activeSelf);
		Assert.False (race.Init.Jiqiang31.activeSelf);
		Assert.Equal (20, Global.GAS);
		Engine.Run (3.1f);
		// After 3.1 s each of the first four CAR0GUN rows has a gun set and the countdown shows 3.
		Assert.Equal (4, Enumerable.Range (0, 4).Count (i => Enumerable.Range (0, 5).Any (k => Global.CAR0GUN [i, k])));
		Assert.Equal ("3", race.Countdown.beginTime.text);
		// At 4.1 s the engine sounds are on and the countdown shows 2, but the race has not begun;
		// by 7.1 s ifRace is on and every agent drives.
		Engine.Run (1f);
		Assert.True (race.Cars [0].GetComponent<AudioSource> ().enabled);
		Assert.Equal ("2", race.Countdown.beginTime.text);
		Assert.False (S4BG.ifRace);
		Engine.Run (3f);
		Assert.True (S4BG.ifRace);
		Assert.True (race.Cars.All (c => c.GetComponent<NavMeshAgent> ().enabled));
		Engine.Run (3f);
		Assert.True (race.Cars [0].transform.position.z > 1, "the AI cars drive their waypoints");
		AssertNoErrors ();
	}

	/// <summary>A race with the player's car picked and the countdown run: S4BG.ifRace is on.</summary>
	RaceScene Race (int car = 3)
	{
		// 7.2 s is just past the 7.1 s at which the setup test first sees the race running.
		Global.CARNUMBER = car;
		RaceScene race = new RaceScene ();
		Engine.Run (7.2f);
		Assert.True (S4BG.ifRace);
		return race;
	}

	[Fact]
	public void DriveWithKeysTiltAndButtonsBoostSpendsGasBrakeAndStop ()
	{
		RaceScene race = Race ();
		AndroidPlayer me = race.Driver;
		Transform car = race.Player.transform;
		// Untouched, the car cruises at 34 to 36 and covers 30 to 40 units a second, consistent
		// with speed in units per second.
		Engine.Run (4f);
		Assert.InRange (AndroidPlayer.carSpeed, 34, 36);
		float z = car.position.z;
		Engine.Run (1f);
		Assert.InRange (car.position.z - z, 30, 40);

		// Holding boost for 3.2 s burns 4 gas (20 to 16) and lifts speed to 46 to 48.
		Press (me.upButton, true);
		Engine.Run (3.2f);
		Assert.Equal (16, Global.GAS);
		Assert.InRange (AndroidPlayer.carSpeed, 46, 48);
		Press (me.upButton, false);

		// One second on D turns the car about 45 degrees; a tilt of -0.5 for a second turns it
		// back past zero to 345 to 355.
		Input.SetKey (KeyCode.D, true);
		Engine.Run (1f);
		Input.SetKey (KeyCode.D, false);
		Assert.InRange (car.eulerAngles.y, 40, 50);
		Input.acceleration = new Vector3 (-0.5f, 0, 0);
		Engine.Run (1f);
		Input.acceleration = Vector3.zero;
		Assert.InRange (car.eulerAngles.y, 345, 355);

		Press (me.downButton, true);
		Engine.Run (2f);
		Press (me.downButton, false);
		Assert.True (AndroidPlayer.carSpeed < 20, "braking slows the car: " + AndroidPlayer.carSpeed);
		Assert.True (me.AudiospeedDown.isPlaying);

		// A double tap stops the car within 6 s; a single click then starts it again.
		me.downButton.SendMessage ("OnDoubleClick");
		Engine.Run (6f);
		Assert.Equal (0, AndroidPlayer.carSpeed);
		Click (me.downButton);
		Engine.Run (1f);
		Assert.True (AndroidPlayer.carSpeed > 0);

		// The camera follows car 3's camera point and stays within 12 units of the car.
		SmoothFollow follow = race.Init._camera.GetComponent<SmoothFollow> ();
		Assert.Same (race.Init.cameraPointCar3, follow.target);
		Assert.True (Vector3.Distance (follow.transform.position, car.position) < 12, "the camera follows the car");
		AssertNoErrors ();
	}

	[Fact]
	public void GunsSpendAmmoHitACarLockItAndOpenTheShopWhenEmpty ()
	{
		RaceScene race = Race ();
		AndroidPlayer me = race.Driver;
		Transform target = race.Cars [1].transform;
		race.Park ();
		// The target stands 30 ahead; a one second burst must set JQSTATE to 1, use 4 to 6 rounds,
		// lower Car1.blood and lock its Centre as the rocket target.
		target.position = race.Player.transform.position + new Vector3 (0, 0, 30);
		int blood = Car1.blood, rounds = Global.Njq1;
		Press (me.jiqiangButton1, true);
		Engine.Run (1f);
		Assert.Equal (1, Global.JQSTATE);
		Assert.InRange (rounds - Global.Njq1, 4, 6);
		Assert.True (Car1.blood < blood, "the bullets lower Car1's blood");
		Assert.Same (me.Car1Centre, AndroidPlayer.daodanTarget);
		Press (me.jiqiangButton1, false);

		// Half a second on the spinner uses 4 to 6 of its rounds.
		int spun = Global.Nzl1;
		Press (me.zhuanlunButton1, true);
		Engine.Run (0.5f);
		Press (me.zhuanlunButton1, false);
		Assert.InRange (spun - Global.Nzl1, 4, 6);

		// With no rounds left, firing opens the Shop and pauses the game with timeScale 0.
		Global.DXJQ1 = 1;
		Global.Njq1 = 0;
		Press (me.jiqiangButton1, true);
		Engine.Run (0.3f);
		Assert.True (me.Shop.activeSelf);
		Assert.Equal (0f, Time.timeScale);
		AssertNoErrors ();
	}

	/// <summary>Parks the rivals, puts car n 30 units ahead of the player and locks it with a short burst.</summary>
	static void LockAhead (RaceScene race, int n)
	{
		// The rival is placed along the player's forward rather than a fixed axis, since the car
		// may have turned; 0.4 s of fire and 0.3 s to settle are enough to lock it.
		race.Park ();
		race.Cars [n].transform.position = race.Player.transform.position + race.Player.transform.forward * 30;
		Press (race.Driver.jiqiangButton1, true);
		Engine.Run (0.4f);
		Press (race.Driver.jiqiangButton1, false);
		Engine.Run (0.3f);
		Assert.Same (typeof (AndroidPlayer).GetField ("Car" + n + "Centre").GetValue (race.Driver), AndroidPlayer.daodanTarget);
	}

	[Fact]
	public void RocketHomesOnTheLockedCarAndDamagesIt ()
	{
		RaceScene race = Race ();
		LockAhead (race, 4);
		// With two of DXR1 and one of Nr1, the first click launches daodans[1], takes DXR1 to 1
		// and costs Car4 500 blood within a second.
		Global.DXR1 = 2;
		Global.Nr1 = 1;
		int blood = Car4.blood;
		Click (race.Driver.rocketButton1);
		Assert.Equal (1, Global.DXR1);
		Assert.True (race.Driver.daodans [1].gameObject.activeSelf);
		Engine.Run (1f);
		Assert.Equal (blood - 500, Car4.blood);

		Stop (race);
		// The rival is placed 23 ahead of the stopped car; this shot takes Nr1 to 0, and the click
		// after that opens the Shop.
		race.Cars [4].transform.position = race.Player.transform.position + race.Player.transform.forward * 23;
		blood = Car4.blood;
		Click (race.Driver.rocketButton1);
		Assert.Equal (0, Global.Nr1);
		Engine.Run (1f);
		Assert.Equal (blood - 500, Car4.blood);
		Click (race.Driver.rocketButton1);
		Assert.True (race.Driver.Shop.activeSelf);
		AssertNoErrors ();
	}

	[Theory]
	[InlineData (1)]
	[InlineData (2)]
	[InlineData (3)]
	[InlineData (4)]
	[InlineData (5)]
	public void SpecialSlotLevelsReleaseTheirEffect (int level)
	{
		Global.YTSTATE = level;
		// Each level's unlock flag, DXYT charge and N stock are set by reflection so one test body
		// covers all five levels.
		typeof (Global).GetField ("IFYT" + level).SetValue (null, true);
		typeof (Global).GetField ("DXYT" + level).SetValue (null, 2);
		typeof (Global).GetField ("Nyt" + level).SetValue (null, 1);
		RaceScene race = Race ();
		race.Park ();
		Stop (race);
		Transform me = race.Player.transform, rival = race.Cars [4].transform;
		// Levels 1 and 5 fire ahead, so the rival stands 12 ahead; the others drop from the rear
		// hatch, so it stands 5 behind.
		rival.position = me.position + me.forward * (level == 1 || level == 5 ? 12 : -5);
		int blood = Car4.blood;
		Assert.Equal ("YT_" + level, race.Driver.youtongButton1.GetComponent<UIButton> ().normalSprite);

		Click (race.Driver.youtongButton1);
		// Level 1 gets 9 s for its six-warhead rocket to finish; the charge must drop from 2 to 1,
		// and level 3's nail slows the rival instead of hurting it.
		Engine.Run (level == 1 ? 9f : 4f);
		Assert.Equal (1, (int)typeof (Global).GetField ("DXYT" + level).GetValue (null));
		if (level == 3) Assert.True (Car4.timSpeedDown >= 5, "a nail slows the rival");
		else Assert.True (Car4.blood < blood, "level " + level + " damages the rival: " + Car4.blood);
		if (level == 1) Assert.True (AndroidPlayer.ifRocketSixOver);
		AssertNoErrors ();
	}

	[Fact]
	public void SpecialSlotWithoutChargesOpensTheShopAndALockedLevelAsksForDiamonds ()
	{
		Global.YTSTATE = 3;
		Global.EXPLEVEL = 12;
		RaceScene race = Race ();
		// A locked level opens the unlock prompt; once unlocked but with no stock it opens the
		// Shop.
		Click (race.Driver.youtongButton1);
		Assert.True (race.Driver.toLock.activeSelf);
		Assert.Equal ("是否使用3 钻石解锁这把枪", race.Driver.labelToLock.text);
		Global.IFYT3 = true;
		Global.Nyt3 = 0;
		// timeScale is reset because the unlock prompt pauses the game.
		Time.timeScale = 1;
		Click (race.Driver.youtongButton1);
		Assert.True (race.Driver.Shop.activeSelf);
	}

	[Fact]
	public void SpecialLevelOneNeedsVipOrExpLevelToUnlock ()
	{
		Global.YTSTATE = 1;
		Global.EXP = 500;
		RaceScene race = Race ();
		// VIPIsNotEnough is hidden first so the click alone must show it; at EXP 500 level 1
		// cannot be bought with diamonds.
		race.Driver.VIPIsNotEnough.SetActive (false);
		Click (race.Driver.youtongButton1);
		Assert.True (race.Driver.VIPIsNotEnough.activeSelf);
		Assert.False (race.Driver.toLock.activeSelf && race.Driver.labelToLock.text.Length > 0);
	}

	[Fact]
	public void WeaponLevelPickerAndUnlockWithDiamondsDuringTheRace ()
	{
		Global.MONEY = 10;
		Global.NAME = "Ryan";
		RaceScene race = Race ();
		AndroidPlayer me = race.Driver;
		Global.Nr1 = 1;
		Click (me.rocketButton1);
		Assert.True (me.daodans [1].gameObject.activeSelf);
		// The picker shows rocket level 3 but not gun level 3; choosing it sets RSTATE 3 and a
		// "_Lock" sprite.
		Click (me.rocketOut);
		Assert.True (me.weaponBox.activeSelf);
		Assert.True (me.rocketButton3.activeSelf);
		Assert.False (me.jiqiangButton3.activeSelf);
		Click (me.rocketButton3);
		Assert.Equal ("R_3_Lock", me.rocketButton1.GetComponent<UIButton> ().normalSprite);
		Assert.Equal (3, Global.RSTATE);

		// A locked level pauses, shows the 6-diamond cost and fires nothing; Yes takes MONEY from
		// 10 to 4, unlocks and saves IFR3, and resumes.
		Click (me.rocketButton1);
		Assert.True (me.toLock.activeSelf);
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal ("是否使用6 钻石解锁这把枪", me.labelToLock.text);
		Assert.False (me.daodans [2].gameObject.activeSelf, "a locked level fires no rocket");
		Click (me.toLockYes);
		Assert.True (Global.IFR3);
		Assert.Equal (4, Global.MONEY);
		Assert.Equal ("R_3", me.rocketButton1.GetComponent<UIButton> ().normalSprite);
		Assert.Equal ("R_3", me.lockR3.spriteName);
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal ("YES", PlayerPrefs.GetString ("IFR3"));

		// Level 5 with only 4 diamonds left is not unlocked; Yes opens the Shop instead.
		Click (me.rocketOut);
		Click (me.rocketButton5);
		Click (me.rocketButton1);
		Click (me.toLockYes);
		Assert.False (Global.IFR5);
		Assert.True (me.Shop.activeSelf);

		// Gun level 4 shows car 3's model at car3Jq[3], index level minus one.
		Click (me.jiqiangOut);
		Click (me.jiqiangButton4);
		Assert.Equal (4, Global.JQSTATE);
		Assert.True (me.car3Jq [3].activeSelf);
		Assert.False (me.car3Jq [0].activeSelf);
		me.toLock.SetActive (true);
		Click (me.toLockNo);
		Assert.False (me.toLock.activeSelf);
		AssertNoErrors ();
	}

	/// <summary>Stops the player's car with a double tap on the brake.</summary>
	static void Stop (RaceScene race)
	{
		// Four seconds is enough for a double tap to bring the car to a stop.
		race.Driver.downButton.SendMessage ("OnDoubleClick");
		Engine.Run (4f);
		Assert.Equal (0, AndroidPlayer.carSpeed);
	}

	[Fact]
	public void RocketFromBehindWarningAndTheJumpDodge ()
	{
		// PLAYERLEVEL 60 is set before the race; the test then waits for the rocket warning.
		Global.PLAYERLEVEL = 60;
		RaceScene race = Race ();
		AndroidPlayer me = race.Driver;
		race.Park ();
		Stop (race);
		Transform chaser = race.Cars [1].transform;
		// Car1's own AI is switched off and it is put 50 behind the stopped player.
		chaser.GetComponent<Car1> ().enabled = false;
		chaser.position = race.Player.transform.position - race.Player.transform.forward * 50;
		RunUntil (() => me.Locked.activeSelf, 3000);
		Assert.True (me.buttonJump.activeSelf);
		int blood = Car3.blood;
		// Jumping at the warning must set ifMissRocket, launch rocketBehind and clear the warning
		// with no damage taken.
		Click (me.buttonJump);
		Engine.Run (1f);
		Assert.True (AndroidPlayer.ifMissRocket);
		Assert.True (me.rocketBehind.activeSelf);
		Assert.False (me.Locked.activeSelf);
		Assert.Equal (blood, Car3.blood);

		// Without a jump, the next warning ends with 300 blood lost.
		RunUntil (() => me.Locked.activeSelf, 3000);
		Engine.Run (3f);
		Assert.Equal (blood - 300, Car3.blood);
		AssertNoErrors ();
	}

	[Fact]
	public void GasAndRepairStationsRefillGasAndBlood ()
	{
		RaceScene race = Race ();
		race.Park ();
		Stop (race);
		Transform me = race.Player.transform;
		REPAIR repair = race.Player.GetComponent<REPAIR> ();
		Global.GAS = 12;

		// The gas station sits on the player; within 0.1 s its button appears with the gas sprite.
		GasTrigger gasStation = Scene.Make<GasTrigger> ("gas", g => {
			g.repair = new GameObject ("RepairButton", typeof (UISprite), typeof (ButtonRepariAndGas)).GetComponent<UISprite> ();
			Scene.Fill (g.repair.GetComponent<ButtonRepariAndGas> ());
			g.gameObject.AddComponent<BoxCollider> ().isTrigger = true;
		});
		gasStation.repair.gameObject.SetActive (false);
		gasStation.transform.position = me.position;
		repair.gasPoint.tag = "Gas";
		repair.gasPoint.position = me.position + me.forward * 10;
		Engine.Run (0.1f);
		Assert.True (gasStation.repair.gameObject.activeSelf);
		Assert.Equal ("N2+New", gasStation.repair.spriteName);
		// The click records "Gas" as the trigger and hides the button; in 14 s gas goes 12 to 20
		// and the car parks within 5 of gasPoint.
		Click (gasStation.repair);
		Assert.Equal ("Gas", REPAIR.triggerTag);
		Assert.False (gasStation.repair.gameObject.activeSelf);
		Engine.Run (14f);
		Assert.Equal (20, Global.GAS);
		Assert.True (Vector3.Distance (me.position, repair.gasPoint.position) <= 5);

		Car3.blood = Car3.Blood - 100;
		// The repair station reuses the gas station's button, which switches to the repair sprite,
		// and 5 s restores the 100 blood missing.
		RepairTrigger repairStation = Scene.Make<RepairTrigger> ("repair2", r => r.gameObject.AddComponent<BoxCollider> ().isTrigger = true);
		repairStation.transform.position = me.position;
		repair.repairPoint2.tag = "Repair2";
		repair.repairPoint2.position = me.position - me.forward * 10;
		repairStation.repair = gasStation.repair;
		Engine.Run (0.1f);
		Assert.Equal ("Repair+", gasStation.repair.spriteName);
		Assert.True (gasStation.repair.gameObject.activeSelf);
		Click (gasStation.repair);
		Assert.Equal ("Repair2", REPAIR.triggerTag);
		Engine.Run (5f);
		Assert.Equal (Car3.Blood, Car3.blood);
		// A brake click restarts the car, which must then leave the repair point.
		Click (race.Driver.downButton);
		Engine.Run (2f);
		Assert.True (Vector3.Distance (me.position, repair.repairPoint2.position) > 10, "the car drives away after a refill");
		AssertNoErrors ();
	}

	[Fact]
	public void GasStationLaneTakesTheCarInAndOut ()
	{
		RaceScene race = Race ();
		race.Park ();
		Stop (race);
		Transform me = race.Player.transform;
		// The lane volume is 30 wide around the player, with InPoint 10 and OutPoint 30 ahead.
		GAS lane = Volume<GAS> ("Lane", me.position, 30);
		lane.InPoint.position = me.position + new Vector3 (0, 0, 10);
		lane.OutPoint.position = me.position + new Vector3 (0, 0, 30);
		// By 2.1 s the car is at the pump with the driver disabled, still there at 5.6 s, and at
		// OutPoint by 8.6 s with the agent off and control back.
		Engine.Run (2.1f);
		Assert.True (Vector3.Distance (me.position, lane.InPoint.position) <= 1.01f);
		Assert.False (race.Driver.enabled);
		Engine.Run (3.5f);
		Assert.True (Vector3.Distance (me.position, lane.InPoint.position) <= 1.01f, "held at the pump for 5 s");
		Engine.Run (3f);
		Assert.True (Vector3.Distance (me.position, lane.OutPoint.position) < 2f);
		Assert.False (race.Player.GetComponent<NavMeshAgent> ().enabled);
		Assert.True (race.Driver.enabled);

		me.position = lane.transform.position;
		// OutPoint 12 ahead lies inside the 30-wide lane (half width 15), so the car ends inside
		// it and control stays off until the car is moved 50 away.
		lane.OutPoint.position = lane.transform.position + new Vector3 (0, 0, 12);
		Engine.Run (2.1f);
		Assert.True (Vector3.Distance (me.position, lane.InPoint.position) <= 1.01f, "a second visit stops at the pump too");
		Engine.Run (6f);
		Assert.True (Vector3.Distance (me.position, lane.OutPoint.position) < 2f);
		Assert.False (race.Driver.enabled);
		me.position = lane.transform.position + new Vector3 (0, 0, 50);
		Engine.Run (0.1f);
		Assert.True (race.Driver.enabled, "leaving the lane gives the driver control back");
		AssertNoErrors ();
	}

	/// <summary>A trigger volume with a tag and a T on it, its fields filled, centred on the given point.</summary>
	static T Volume<T> (string tag, Vector3 at, float size = 6) where T : Component
	{
		T t = Scene.Make<T> (tag, c => {
			c.tag = tag;
			// An existing BoxCollider on T's object is reused instead of adding a second one.
			BoxCollider box = c.gameObject.GetComponent<BoxCollider> () ?? c.gameObject.AddComponent<BoxCollider> ();
			box.isTrigger = true;
			box.size = Vector3.one * size;
		});
		t.transform.position = at;
		return t;
	}

	[Fact]
	public void NailsSlowThePlayerAndWallsBreakUnderFire ()
	{
		RaceScene race = Race ();
		race.Park ();
		Stop (race);
		Transform me = race.Player.transform;
		BUFF buff = Scene.Make<BUFF> ("Buff");
		// Assert.False uses Unity's bool conversion: the nail is gone after touching the car.
		Nail nail = Volume<Nail> ("Car4Nail", me.position, 1);
		Engine.Run (0.1f);
		Assert.False (nail);
		// The nail slows for 4 s, plays Ouch, fills the slow bar and shows 4 s left; after 5 s the
		// timer is negative and the label empty.
		Assert.Equal (4f, AndroidPlayer.timNailSpeedDown, 1);
		Assert.True (GameObject.Find ("SpecialAudio/Ouch").audio.isPlaying);
		Assert.Equal (1f, buff.buffSlow.fillAmount);
		Assert.Equal ("4", buff.timSlow.text);
		Assert.StartsWith ("You Are Locked For", race.Driver.slowBuff.text);
		Engine.Run (5f);
		Assert.True (AndroidPlayer.timNailSpeedDown < 0);
		Assert.Equal ("", buff.timSlow.text);

		// The wall stands 20 ahead; the hint volume on the player shows the break-wall prompt.
		GameObject wall = new GameObject ("Break_Wall000", typeof (BoxCollider)) { tag = "Wall0" };
		wall.GetComponent<BoxCollider> ().size = new Vector3 (10, 4, 6);
		wall.transform.position = me.position + me.forward * 20;
		BreakWall walls = Scene.Make<BreakWall> ("Walls", w => {
			w.tag = "Wall0";
			w.wall0 = wall;
			w.gameObject.AddComponent<MeshRenderer> ();
			w.audioWallBreak = Scene.Make<AudioWallBoom> ("WallSound", a => a.wallBreak = a.gameObject.AddComponent<AudioSource> ()).wallBreak;
		});
		ToBreakWall hint = Volume<ToBreakWall> ("ToBreakWall", me.position, 4);
		Engine.Run (0.1f);
		Assert.True (hint.toBreak.gameObject.activeSelf);
		Assert.Equal ("攻击前面的墙，可以打开一条通路", hint.toBreak.text);
		// The hint is hidden before firing so the check that BreakWall hides toBreakWall is not
		// masked.
		hint.gameObject.SetActive (false);
		// With 5 blood a one second burst breaks the wall, which hides it, flashes the material
		// red and plays a sound clone that is removed within 1.1 s.
		BreakWall.blood0 = 5;
		Press (race.Driver.jiqiangButton1, true);
		Engine.Run (1f);
		Press (race.Driver.jiqiangButton1, false);
		Assert.True (BreakWall.blood0 <= 0);
		Assert.False (wall.activeSelf);
		Assert.False (walls.toBreakWall.gameObject.activeSelf);
		Assert.True (walls.renderer.material.color.r > 0.6f, "a hit flashes the wall red");
		Assert.NotNull (GameObject.Find ("WallSound(Clone)"));
		Engine.Run (1.1f);
		Assert.Null (GameObject.Find ("WallSound(Clone)"));
		AssertNoErrors ();
	}

	[Fact]
	public void HelicopterAreaRoadBombsAndDeathArea ()
	{
		RaceScene race = Race ();
		race.Park ();
		Stop (race);
		Transform me = race.Player.transform;
		TriggerArea1 area = Scene.Make<TriggerArea1> ("Area", a => {
			for (int n = 0; n < 6; n++) typeof (TriggerArea1).GetField ("Car" + n).SetValue (a, race.Cars [n]);
			a.UH34 = new GameObject ("UH34");
		});
		UH34Shot gun = Scene.Make<UH34Shot> ("UH34Gun", g => {
			for (int n = 0; n < 6; n++) typeof (UH34Shot).GetField ("car" + n).SetValue (g, race.Cars [n]);
			g.transform.parent = area.UH34.transform;
		});
		// The helicopter is hidden until a car enters the area.
		Engine.Run (0.1f);
		Assert.False (area.UH34.activeSelf);
		int blood = Car3.blood;
		// Entering AREA sets areaTrigger, shows the helicopter and lets it shoot the player;
		// turning the zone off clears the flag.
		GameObject zone = Volume<TriggerArea1> ("AREA", me.position, 10).gameObject;
		Engine.Run (1f);
		Assert.True (AndroidPlayer.areaTrigger);
		Assert.True (area.UH34.activeSelf);
		Assert.True (Car3.blood < blood, "the helicopter shoots the player");
		zone.SetActive (false);
		Engine.Run (0.1f);
		Assert.False (AndroidPlayer.areaTrigger);

		// The car is restarted before the Death trigger is placed on it.
		Click (race.Driver.downButton);
		Engine.Run (2f);
		blood = Car3.blood;
		GameObject death = new GameObject ("Death", typeof (BoxCollider)) { tag = "Death" };
		death.GetComponent<BoxCollider> ().isTrigger = true;
		death.transform.position = me.position;
		Engine.Run (5f);
		Assert.True (AndroidPlayer.ifDeathArea);
		// Road bombs cost blood in steps of 200, so the loss is a nonzero multiple of 200.
		Assert.True (Car3.blood <= blood - 200, "road bombs go off in the death area");
		Assert.Equal (0, (blood - Car3.blood) % 200);

		GameObject road = new GameObject ("Road", typeof (BoxCollider)) { tag = "ROAD" };
		road.GetComponent<BoxCollider> ().isTrigger = true;
		road.transform.position = me.position;
		Engine.Run (0.1f);
		// A ROAD trigger sets roadTrigger and the flag for car 3, the player, and clears it on
		// leaving.
		Assert.True (AndroidPlayer.roadTrigger && AndroidPlayer.roadCar3);
		road.SetActive (false);
		Engine.Run (0.1f);
		Assert.False (AndroidPlayer.roadTrigger);
		AssertNoErrors ();
	}

	[Fact]
	public void RoadEdgeRoadsideShootersAndPads ()
	{
		RaceScene race = Race ();
		race.Park ();
		Transform me = race.Player.transform;
		Engine.Run (3f);
		int speed = AndroidPlayer.carSpeed;
		// NoGo 3 ahead of a cruising car cuts 8 to 12 speed within 0.04 s and shows the
		// stay-on-the-road notice for about a second.
		NoGo edge = Volume<NoGo> ("NoGo", me.position + me.forward * 3);
		Engine.Run (0.04f);
		Assert.InRange (AndroidPlayer.carSpeed, speed - 12, speed - 8);
		Assert.True (edge.knockTheWall.gameObject.activeSelf);
		Assert.Equal ("请沿着路走", edge.knockTheWall.text);
		Engine.Run (1.1f);
		Assert.False (edge.knockTheWall.gameObject.activeSelf);
		Stop (race);

		// Within 3 s the roadside shooter fires four or more bullets aimed within 1 degree of car
		// 3, and the launcher fires.
		OtherShot shooter = Volume<OtherShot> ("Shooter", me.position, 10);
		OtherRocket launcher = Volume<OtherRocket> ("Launcher", me.position, 10);
		Engine.Run (3f);
		Assert.True (shooter.bullet.Count (b => b.activeSelf) >= 4);
		Assert.True (Vector3.Angle (shooter.shotPoint.forward, shooter.carCapture [3].position - shooter.shotPoint.position) < 1);
		Assert.True (launcher.rocket.activeSelf);

		shooter.gameObject.SetActive (false);
		launcher.gameObject.SetActive (false);
		// SOSO 15 ahead, when shot, plays "Shake2" on the player's entry shake[3] and at least one
		// sound past the first.
		ForSOSO soso = Volume<ForSOSO> ("SOSO", me.position + me.forward * 15, 4);
		Press (race.Driver.jiqiangButton1, true);
		Engine.Run (0.5f);
		Press (race.Driver.jiqiangButton1, false);
		Assert.Equal ("Shake2", soso.shake [3].Playing);
		Assert.True (soso.audioS_soso.Skip (1).Any (a => a.isPlaying));

		// A pad tagged with the player's car stays active, while one for another car is switched
		// off.
		SetCarDishOFF own = Volume<SetCarDishOFF> ("Car3", me.position, 2);
		SetCarDishOFF other = Volume<SetCarDishOFF> ("Car2", me.position, 2);
		Engine.Run (0.1f);
		Assert.True (own.gameObject.activeSelf);
		Assert.False (other.gameObject.activeSelf);
		AssertNoErrors ();
	}

	[Theory]
	[InlineData (0)]
	[InlineData (1)]
	[InlineData (2)]
	[InlineData (3)]
	[InlineData (4)]
	[InlineData (5)]
	public void EnemyCarsDriveShootThrowAndSidestep (int n)
	{
		// The player drives car 3 unless car 3 is the rival under test, then car 0.
		RaceScene race = Race (n == 3 ? 0 : 3);
		GameObject rival = race.Cars [n];
		Component ai = rival.GetComponent (RaceScene.AiTypes [n]);
		Engine.Run (2f);
		Assert.True (rival.transform.position.z > 20, "the rival drives its waypoints");
		// Each car's blood is a static field on its AI type, so the player's blood is read through
		// AiTypes[CARNUMBER].
		Func<int> blood = () => (int)RaceScene.AiTypes [Global.CARNUMBER].GetField ("blood").GetValue (null);

		race.Park ();
		Stop (race);
		Transform me = race.Player.transform;
		rival.transform.position = me.position + me.forward * 15;
		rival.transform.rotation = me.rotation;
		// THROWRANGEMIN 1 lets a rival 15 ahead attack; the test waits for its thunder beam,
		// checks the player loses blood over 4 s, then waits for a dropped boom.
		Global.THROWRANGEMIN = 1;
		GameObject thunder = (GameObject)ai.GetType ().GetField ("myThunder").GetValue (ai);
		RunUntil (() => thunder.activeSelf, 2000);
		int before = blood ();
		Engine.Run (4f);
		Assert.True (blood () < before, "the thunder beam hurts the player");
		RunUntil (() => GameObject.FindGameObjectsWithTag (rival.tag + "Boom").Length > 0, 2000);

		// SHOTRANGEMIN 26 with the rival 20 behind; the test waits until the player loses blood.
		Global.SHOTRANGEMIN = 26;
		rival.transform.position = me.position - me.forward * 20;
		before = blood ();
		RunUntil (() => blood () < before, 1000);

		// A rival 3 units to the player's side must move more than 1 unit further in x within a
		// second.
		rival.transform.position = me.position - me.right * 3;
		float x = rival.transform.position.x;
		Engine.Run (1f);
		Assert.True (rival.transform.position.x < x - 1, "the rival steps away from the player");
		AssertNoErrors ();
	}

	[Fact]
	public void DestroyedRivalsAreWreckedAndWinningByCombatEndsTheRace ()
	{
		RaceScene race = Race (2);
		EnemyMes wrecks = race.Wrecks;
		// A destroyed rival burns, then within 1.6 s is deactivated at zero scale, without ending
		// the race.
		Car4.blood = -1;
		Engine.Run (0.1f);
		Assert.True (wrecks.car4OnFire.activeSelf);
		Engine.Run (1.5f);
		Assert.False (race.Cars [4].activeSelf);
		Assert.Equal (Vector3.zero, race.Cars [4].transform.localScale);
		Assert.False (EnemyMes.GAMEOVER);

		// Once every rival is down their agents stop within 1.2 s; by 1.5 s the race is won with
		// rank 1 and 50 gold.
		Car0.blood = Car1.blood = Car3.blood = Car5.blood = -1;
		Engine.Run (1.2f);
		Assert.All (new[] { 0, 1, 3, 5 }, n => Assert.Equal (0, race.Cars [n].GetComponent<NavMeshAgent> ().speed));
		Engine.Run (0.3f);
		Assert.True (EnemyMes.GAMEOVER);
		Assert.True (Global.IFSUCCEED);
		Assert.Equal (1, EndLine.playerRankNum);
		Assert.Equal (50, EndLine.RaceGold);
		AssertNoErrors ();
	}

	[Fact]
	public void ThePlayersWreckEndsTheRaceWithTheRivalsRanked ()
	{
		Global.IFENGLISH = true;
		RaceScene race = Race ();
		Engine.Run (2f);
		// After the player's wreck the race is still running at 2.5 s and over by 3.5 s, lost,
		// with the camera no longer following.
		Car3.blood = -1;
		Engine.Run (2.5f);
		Assert.False (EnemyMes.GAMEOVER);
		Engine.Run (1f);
		Assert.True (EnemyMes.GAMEOVER);
		Assert.False (Global.IFSUCCEED);
		Assert.Null (race.Init._camera.GetComponent<SmoothFollow> ().target);
		// The three ranked names must differ, exclude "DEATHTAXI" and show the first in bold.
		string[] ranked = { race.Wrecks.firstName.text, race.Wrecks.secondName.text, race.Wrecks.thirdName.text };
		Assert.Equal (3, ranked.Distinct ().Count ());
		Assert.DoesNotContain ("DEATHTAXI", ranked);
		Assert.Equal (FontStyle.Bold, race.Wrecks.firstName.fontStyle);
	}

	[Fact]
	public void TrainingEndsBackAtTheLoginScreen ()
	{
		// A training race that ends shows the completion label, loads level 0 and leaves training
		// mode.
		Global.IFTEST = true;
		RaceScene race = Race ();
		Car3.blood = -1;
		Engine.Run (5f);
		Assert.Equal ("教学完成，3秒后回到游戏", race.Wrecks.label.text);
		RunUntil (() => Application.loadedLevel == 0 && Application.loadedLevelName == "0_Login");
		Assert.False (Global.IFTEST);
	}

	/// <summary>A finish line across the road ahead with its two checkpoints, as the track has them.</summary>
	static EndLine FinishLine (RaceScene race, Vector3 at)
	{
		// The line is 400 wide, 10 high and 1 deep, so a car placed on its position is inside it.
		EndLine line = Scene.Make<EndLine> ("EndLine", e => {
			for (int n = 0; n < 6; n++) typeof (EndLine).GetField ("car" + n).SetValue (e, race.Cars [n]);
			e.tag = "ENDLINE";
			e.gameObject.AddComponent<BoxCollider> ().isTrigger = true;
			e.GetComponent<BoxCollider> ().size = new Vector3 (400, 10, 1);
		});
		line.transform.position = at;
		// Every UILabel field is cleared so the assertions see only what EndLine writes.
		foreach (string name in line.GetType ().GetFields ().Where (f => f.FieldType == typeof (UILabel)).Select (f => f.Name))
			((UILabel)typeof (EndLine).GetField (name).GetValue (line)).text = "";
		return line;
	}

	[Fact]
	public void ThreeLapsFinishTheRaceWithARank ()
	{
		Global.NAME = "Ryan";
		Global.MARK = 100;
		RaceScene race = Race ();
		race.Park ();
		Stop (race);
		Transform me = race.Player.transform;
		EndLine line = FinishLine (race, me.position + me.forward * 10);
		// The checkpoint stays at the origin; EndLine uses FINISHLINE crossings between line
		// passes to count laps.
		GameObject check = new GameObject ("Check", typeof (BoxCollider)) { tag = "FINISHLINE" };
		check.GetComponent<BoxCollider> ().isTrigger = true;
		Engine.Run (0.1f);

		// Two short steps, inside the trigger and then 50 beyond it, give one enter and one exit.
		void Pass (GameObject car, Vector3 through)
		{
			car.transform.position = through;
			Engine.Run (0.04f);
			car.transform.position = through + new Vector3 (0, 0, 50);
			Engine.Run (0.04f);
		}
		// Car1 crosses the line twice per lap for three laps and is ranked first.
		for (int lap = 0; lap < 3; lap++) {
			Pass (race.Cars [1], line.transform.position);
			Pass (race.Cars [1], line.transform.position);
		}
		Assert.Equal ("愤怒麻雀", line.firstName.text);
		Assert.Same (race.Cars [1], line.carFirst);
		// A line pass with no checkpoint crossings counts no lap for the player.
		Pass (race.Player, line.transform.position);
		Assert.Equal (0, line.circleCar3);
		// Each lap crosses the checkpoint twice and then the line; three laps end the race with
		// the player second.
		for (int lap = 0; lap < 3; lap++) {
			Pass (race.Player, check.transform.position);
			Pass (race.Player, check.transform.position);
			Pass (race.Player, line.transform.position);
		}
		Assert.Equal (3, line.circleCar3);
		Assert.Equal ("4", line.circleLabel.text);
		Assert.True (EnemyMes.GAMEOVER);
		Assert.Same (race.Player, line.carSecond);
		Assert.Equal ("Ryan", line.secondName.text);
		// Rank 2 adds 30 to MARK, 100 to 130, and shows the second-place gold.
		Engine.Run (0.1f);
		Assert.Equal (2, EndLine.playerRankNum);
		Assert.Equal (130, Global.MARK);
		Assert.True (line.gold2.gameObject.activeSelf);
	}

	[Fact]
	public void ResultsCountUpExpAndSave ()
	{
		Global.NAME = "Ryan";
		Global.EXP = 900;
		RaceScene race = Race ();
		AndroidPlayer me = race.Driver;
		// Results are fed directly through the statics and GAMEOVER, without racing.
		EndLine.playerRankNum = 1;
		EndLine.RaceGold = 50;
		EndLine.enemyKilledNum = 3;
		Global.IFSUCCEED = true;
		EnemyMes.GAMEOVER = true;
		Engine.Run (0.1f);
		Assert.True (me.gameOverUp.gameObject.activeSelf);
		Assert.False (me.anchorLeftTop.gameObject.activeSelf);
		// After 4.1 s the results show three kills worth 60 gold (20 each) and a time gold of 168.
		Engine.Run (4.1f);
		Assert.Equal ("1", me.rankNum.text);
		Assert.Equal ("表现优秀", me.rankState.text);
		Assert.Equal ("3", me.killNum.text);
		Assert.Equal ("60", me.killGold.text);
		Assert.Equal ("168", me.timeGold.text);
		Assert.Equal ("表现优秀", me.timeState.text);
		Assert.Equal ("恭喜你，你的竞技状态不错。", me.describeForMark.text);
		// The level label starts at 9 for EXP 900, then counts up 278 to 1178, reaching level 10,
		// saving EXP and playing the level-up sound.
		Engine.Run (1f);
		Assert.Equal ("9", me.expLevel.text);
		RunUntil (() => Time.timeScale == 0);
		Assert.Equal ("278", me.expNum.text);
		Assert.Equal (1178, Global.EXP);
		Assert.Equal ("10", me.expLevel.text);
		Assert.Equal (1178, PlayerPrefs.GetInt ("EXP"));
		Assert.True (me.audio_LevelUp.isPlaying);
		AssertNoErrors ();
	}

	/// <summary>A HUD script with its car0..car5 (or Car0..Car5) fields pointing at the race's cars.</summary>
	static T Hud<T> (RaceScene race) where T : Component
	{
		// Fields named car0 or Car0 are filled as Transform or GameObject according to their
		// declared type.
		return Scene.Make<T> (typeof (T).Name, h => {
			for (int n = 0; n < 6; n++) {
				var f = typeof (T).GetField ("car" + n) ?? typeof (T).GetField ("Car" + n);
				f.SetValue (h, f.FieldType == typeof (Transform) ? (object)race.Cars [n].transform : race.Cars [n]);
			}
		});
	}

	[Fact]
	public void RaceHudShowsGasGoldHealthTargetAmmoAndMap ()
	{
		Global.MARK = 420;
		Global.JQSTATE = 3;
		Global.DXJQ3 = 4;
		// Gun level 3 with half its rounds must fill the ammo bar to 0.5 with the level 3 sprite.
		Global.Njq3 = Global.NJQ3 / 2;
		RaceScene race = Race ();
		EmemyMesShow status = Hud<EmemyMesShow> (race);
		HPShow target = Hud<HPShow> (race);
		S4_ShowBulletNum ammo = Scene.Make<S4_ShowBulletNum> ("Ammo");
		Map map = Hud<Map> (race);
		BeSeenOrNot seen = Hud<BeSeenOrNot> (race);
		Map_Low_High floors = Hud<Map_Low_High> (race);
		// corner1 and lowMeshFloor[0] are moved 1000 ahead, away from the player.
		seen.corner1.transform.position = race.Player.transform.position + new Vector3 (0, 0, 1000);
		floors.lowMeshFloor [0].transform.position = race.Player.transform.position + new Vector3 (0, 0, 1000);
		// Gas 10 of 20 and half blood must both read 0.5; the target panel stays hidden with
		// nothing locked.
		Global.GAS = 10;
		Car3.blood = Car3.Blood / 2;
		Engine.Run (0.1f);
		Assert.Equal (0.5f, status.gas.fillAmount, 3);
		Assert.Equal ("420", status.mark.text);
		Assert.Equal (" / " + Car3.Blood, status.myBlood.text);
		Assert.Equal (0.5f, status.playerBlood.fillAmount, 2);
		Assert.Equal (0.5f, ammo.jq1.fillAmount, 2);
		Assert.Equal ("BulletNum3", ammo.jq1.spriteName);
		Assert.False (target.red.gameObject.activeSelf);
		// The map puts car 4's marker at the car's x and 300 below its y, and green marks the
		// player's ball3.
		Assert.Equal (race.Cars [4].transform.position.x, map.ball4.transform.position.x, 3);
		Assert.Equal (race.Cars [4].transform.position.y - 300, map.ball4.transform.position.y, 3);
		Assert.Same (map.ball3.transform, map.green.parent);
		Assert.False (floors.meshFloor [0].gameObject.activeSelf);
		Assert.True (floors.lowMeshFloor [0].gameObject.activeSelf);
		Assert.True (floors.meshFloor [1].gameObject.activeSelf);

		// Locking car 4 at 1000 blood shows the red panel with its head sprite and blood text.
		LockAhead (race, 4);
		Car4.blood = 1000;
		Engine.Run (0.1f);
		Assert.True (target.red.gameObject.activeSelf);
		Assert.Equal ("CAR4", target.head.spriteName);
		Assert.Equal ("1000 / " + Car4.Blood, target.blood.text);
		// Three seconds after the corner was moved away it is hidden and emptyLeft is shown.
		Engine.Run (3f);
		Assert.False (seen.corner1.activeSelf);
		Assert.True (seen.emptyLeft.activeSelf);
		AssertNoErrors ();
	}

	[Fact]
	public void PauseMenuPausesResumesSwitchesLanguageRestartsAndQuits ()
	{
		Global.NAME = "Ryan";
		Global.MARK = 77;
		RaceScene race = Race ();
		AndroidPlayer me = race.Driver;
		// Pause opens the options at timeScale 0 and Continue resumes; Space pauses and 1 resumes,
		// each pressed and released over two frames.
		Click (me.PauseButton);
		Assert.True (me.Option.gameObject.activeSelf);
		Assert.Equal (0f, Time.timeScale);
		Click (me.ContinueButton);
		Assert.False (me.Option.gameObject.activeSelf);
		Assert.Equal (1f, Time.timeScale);
		Input.SetKey (KeyCode.Space, true);
		Frames (1);
		Input.SetKey (KeyCode.Space, false);
		Frames (1);
		Assert.Equal (0f, Time.timeScale);
		Input.SetKey (KeyCode.Alpha1, true);
		Frames (1);
		Input.SetKey (KeyCode.Alpha1, false);
		Frames (1);
		Assert.Equal (1f, Time.timeScale);

		string chinese = me.labelContinue.text;
		// TitleScreenButton switches to English and relabels the menu.
		Click (me.TitleScreenButton);
		Assert.True (Global.IFENGLISH);
		Assert.NotEqual (chinese, me.labelContinue.text);

		Click (me.helpKill);
		Assert.True (me.helpSprite.activeSelf);
		Assert.StartsWith ("get 20 coins", me.helpLabel.text);

		// Quit saves MARK and requests the exit dialog once.
		Click (me.QuitButton);
		Assert.Equal (77, PlayerPrefs.GetInt ("MARK"));
		Assert.Equal (1, APaymentHelperDemo.ExitDialogs);

		Click (me.PauseButton);
		// Restart sets timeScale back to 1 before reloading the loading scene.
		Click (me.RestartButton);
		Assert.Equal (1f, Time.timeScale);
		RunUntil (() => Application.loadedLevelName == "1_0_2");
	}

	[Fact]
	public void TrainingOptionReloadsInTrainingMode ()
	{
		RaceScene race = Race ();
		// ShareButton turns on training mode and reloads the loading scene.
		Click (race.Driver.ShareButton);
		Assert.True (Global.IFTEST);
		RunUntil (() => Application.loadedLevelName == "1_0_2");
	}

	[Fact]
	public void ScreenshotAndShareDuringTheRace ()
	{
		Screen.width = 32;
		Screen.height = 24;
		RaceScene race = Race ();
		// After three frames the screenshot must have been saved with no errors logged.
		Click (race.Driver.shotScreenAndShare);
		Frames (3);
		AssertScreenshotSaved ();
		AssertNoErrors ();
	}
}
