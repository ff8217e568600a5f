/*
 * Builds the object graph a race level holds when loaded, for the race tests: a straight line of
 * waypoints, the audio objects found by name, and six inactive cars, each with its AI script,
 * player script and REPAIR wired by reflection. The cars are activated together only after every
 * component is attached, and then S4_Init, EnemyMes and S4BG are made in that order, since
 * EnemyMes takes S4_Init's camera. Scene.Fill is applied to each script once the fields set here
 * are in place. Player and Driver read Global.CARNUMBER on each call, so they follow the car
 * S4_Init set up for the player.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// A race scene as Unity loads it: the cars under /AllCar/Car0..Car5 with their tags, each with its AI script,
/// AndroidPlayer and REPAIR (disabled until S4_Init picks the player's car), agent and engine sound, and the
/// objects the scripts find by name; then S4_Init and the countdown S4BG.
/// </summary>
public class RaceScene
{
	/// <summary>
	/// Indexed by car number, so AiTypes[n] is the script on Car n; tests use it to reach each
	/// car's static blood field by reflection.
	/// </summary>
	public static readonly Type[] AiTypes = { typeof (Car0), typeof (Car1), typeof (Car2), typeof (Car3), typeof (Car4), typeof (Car5) };
	public readonly GameObject[] Cars = new GameObject[6];
	/// <summary>
	/// Waypoints Road0..Road(n-1), shared by every AI car.
	/// </summary>
	public readonly Transform[] Road;
	public S4_Init Init;
	public S4BG Countdown;
	public EnemyMes Wrecks;

	public RaceScene (string level = "4_dead race scene", int waypoints = 73)
	{
		Application.LoadLevel (level);
		// Waypoints sit 30 units apart along +z from z = 30; with the default 73, Road72 is at z =
		// 2190.
		Road = Enumerable.Range (0, waypoints).Select (i => {
			Transform t = new GameObject ("Road" + i).transform;
			t.position = new Vector3 (0, 0, 30 * (i + 1));
			return t;
		}).ToArray ();
		// Scripts look up SetUpRocket and SpecialAudio/Ouch by name, and the tests check the Ouch
		// source plays.
		new GameObject ("SetUpRocket", typeof (AudioSource)).audio.clip = new AudioClip ();
		GameObject ouch = new GameObject ("Ouch", typeof (AudioSource));
		ouch.audio.clip = new AudioClip ();
		ouch.transform.parent = new GameObject ("SpecialAudio").transform;
		Transform all = new GameObject ("AllCar").transform;
		for (int n = 0; n < 6; n++) {
			GameObject car = new GameObject ("Car" + n) { tag = "Car" + n };
			// Cars stay inactive while being built so no script starts before all their fields are
			// wired.
			car.SetActive (false);
			car.transform.parent = all;
			// Cars stand in a row at x = -10, -6, -2, 2, 6, 10 on the start line z = 0.
			car.transform.position = new Vector3 (4 * n - 10, 0, 0);
			car.AddComponent<BoxCollider> ().size = new Vector3 (2, 1.5f, 4);
			car.AddComponent<Rigidbody> ().isKinematic = true;
			car.AddComponent<AudioSource> ().enabled = false;
			car.AddComponent<NavMeshAgent> ().enabled = false;
			// The Bone_Cap child carries the car's tag, so hits on it count as hits on the car.
			Child (Child (car, "Bone_Root", Vector3.zero).gameObject, "Bone_Cap", Vector3.zero).tag = car.tag;
			Cars [n] = car;
		}
		for (int n = 0; n < 6; n++) {
			GameObject car = Cars [n];
			Component ai = car.AddComponent (AiTypes [n]);
			// Every AI gets the same six car references and the road by reflection, matching the
			// car0..car5 and road fields each AI type declares.
			foreach (int k in Enumerable.Range (0, 6)) ai.GetType ().GetField ("car" + k).SetValue (ai, Cars [k]);
			ai.GetType ().GetField ("road").SetValue (ai, Road);
			Arm (ai, car);
			Scene.Fill (ai);
			// After Fill the thunder beams are switched off so no beam is active at the start.
			foreach (GameObject beam in (GameObject[])ai.GetType ().GetField ("thunder").GetValue (ai)) beam.SetActive (false);
			AndroidPlayer player = car.AddComponent<AndroidPlayer> ();
			player.enabled = false;
			// Five plain bullets named Bullet0..Bullet4, tagged per car and moved by
			// BulletGoForward.
			player.bullets = Pool ("Bullet", 5);
			foreach (Transform b in player.bullets) {
				b.tag = car.tag + "Bullet";
				b.gameObject.AddComponent<Rigidbody> ().isKinematic = true;
				b.gameObject.AddComponent<BulletGoForward> ();
				Scene.Fill (b.GetComponent<BulletGoForward> ());
			}
			player.daodans = Rockets ("Rocket", car);
			player.daodanBoom = Pool ("RocketBoom", 4);
			// One muzzle 2.5 ahead serves four weapons, while the hatch 3.5 behind is turned 180
			// degrees so dropped items face backward.
			player.jiqiangPoint = player.zhuanlunPoint = player.rayPoint = player.daodanPoint = Child (car, "Muzzle", new Vector3 (0, 0.5f, 2.5f));
			player.youtongPoint = Child (car, "Hatch", new Vector3 (0, 0.5f, -3.5f));
			player.youtongPoint.localRotation = Quaternion.Euler (0, 180, 0);
			player.jujiBullet = new GameObject ("JujiBullet") { tag = "BulletJuJi" };
			Scene.Fill (player.jujiBullet.AddComponent<BulletGoForward> ());
			player.jujiBullet.SetActive (false);
			player.sixRocket = SixRocketPrefab ();
			player.rocketBehind = new GameObject ("RocketBehind") { tag = "RocketBehind" };
			Scene.Fill (player.rocketBehind.AddComponent<RocketMoveForward> ());
			player.rocketBehind.SetActive (false);
			// backNail and backBoom hold one asset per car tag, Car0Nail to Car5Nail and Car0Boom
			// to Car5Boom.
			for (int k = 0; k < 6; k++) {
				player.backNail [k] = Prefab<Nail> ("Nail", "Car" + k + "Nail");
				player.backBoom [k] = Prefab<YouTong4> ("Boom", "Car" + k + "Boom");
			}
			// Car0Centre..Car5Centre point at the shared Centre children made by Centre, so every
			// player script targets the same objects.
			foreach (int k in Enumerable.Range (0, 6)) typeof (AndroidPlayer).GetField ("Car" + k + "Centre").SetValue (player, Centre (k));
			// Twenty buttons, four slots by levels 1 to 5, each with a sprite such as "R_3" for
			// rocketButton3, the name the weapon tests read back.
			foreach (string slot in new[] { "jiqiang", "zhuanlun", "rocket", "youtong" })
				foreach (int k in Enumerable.Range (1, 5)) {
					GameObject button = new GameObject (slot + "Button" + k, typeof (UIButton));
					button.GetComponent<UIButton> ().normalSprite = Sprite [slot] + "_" + k;
					typeof (AndroidPlayer).GetField (slot + "Button" + k).SetValue (player, button);
				}
			Scene.Fill (player);
			car.AddComponent<REPAIR> ().enabled = false;
			Scene.Fill (car.GetComponent<REPAIR> ());
		}
		foreach (GameObject car in Cars) car.SetActive (true);
		// S4_Init receives the cars, a camera point 1 above each car and a camera with
		// SmoothFollow before Fill.
		Init = Scene.Make<S4_Init> ("Init", s => {
			for (int n = 0; n < 6; n++) {
				typeof (S4_Init).GetField ("car" + n).SetValue (s, Cars [n]);
				typeof (S4_Init).GetField ("cameraPointCar" + n).SetValue (s, Child (Cars [n], "CameraPoint", new Vector3 (0, 1, 0)));
			}
			s._camera = new GameObject ("Main Camera", typeof (Camera), typeof (SmoothFollow)).GetComponent<Camera> ();
			Scene.Fill (s._camera.GetComponent<SmoothFollow> ());
			s.gameObject.AddComponent<AudioSource> ();
			Scene.Fill (s);
			// After Fill, every GameObject field ending in a digit that is not a car (such as
			// Jiqiang31 and Jiqiang32) starts inactive, so S4_Init only needs to turn on the ones
			// for the chosen car.
			foreach (var f in typeof (S4_Init).GetFields ().Where (f => f.FieldType == typeof (GameObject) && char.IsDigit (f.Name [f.Name.Length - 1]) && !f.Name.StartsWith ("car")))
				((GameObject)f.GetValue (s)).SetActive (false);
		});
		// EnemyMes is made after Init because it takes Init's camera.
		Wrecks = Scene.Make<EnemyMes> ("EnemyMes", e => {
			for (int n = 0; n < 6; n++) typeof (EnemyMes).GetField ("car" + n).SetValue (e, Cars [n]);
			e.mainCamera = Init._camera;
		});
		Countdown = Scene.Make<S4BG> ("Countdown", s => {
			s.sprite = new GameObject ("Sprite", typeof (UISprite), typeof (TweenAlpha)).GetComponent<UISprite> ();
		});
	}

	/// <summary>
	/// Sprite name prefixes per weapon slot; the level number is appended after an underscore.
	/// </summary>
	static readonly System.Collections.Generic.Dictionary<string, string> Sprite = new System.Collections.Generic.Dictionary<string, string> {
		{ "jiqiang", "JQ" }, { "zhuanlun", "ZL" }, { "rocket", "R" }, { "youtong", "YT" } };

	/// <summary>
	/// Makes a named child at a local offset with no local rotation.
	/// </summary>
	static Transform Child (GameObject parent, string name, Vector3 local)
	{
		Transform t = new GameObject (name).transform;
		t.parent = parent.transform;
		t.localPosition = local;
		t.localRotation = Quaternion.identity;
		return t;
	}
	/// <summary>
	/// Reuses an existing Centre child, otherwise makes one 0.5 above the car with its tag; each
	/// car therefore has one Centre whichever player script asks for it.
	/// </summary>
	GameObject Centre (int k)
	{
		Transform found = Cars [k].transform.Find ("Centre");
		if (found == null) {
			found = Child (Cars [k], "Centre", new Vector3 (0, 0.5f, 0));
			found.tag = Cars [k].tag;
		}
		return found.gameObject;
	}

	/// <summary>An AI car's guns: bullet and rocket pools, muzzles ahead, the hatch behind, bombs and nails to throw.</summary>
	static void Arm (Component ai, GameObject car)
	{
		Type t = ai.GetType ();
		// AI pools are named after the car, so Car2's bullets are Car2Bullet0..Car2Bullet4 and do
		// not collide in name with the player pools.
		Transform[] bullets = Pool (car.name + "Bullet", 5);
		foreach (Transform b in bullets) {
			b.tag = car.tag + "Bullet";
			b.gameObject.AddComponent<Rigidbody> ().isKinematic = true;
			Scene.Fill (b.gameObject.AddComponent<BulletGoForward> ());
			b.gameObject.SetActive (false);
		}
		t.GetField ("bullet").SetValue (ai, bullets);
		t.GetField ("rocket").SetValue (ai, Rockets (car.name + "Rocket", car));
		// The three forward guns share the muzzle offset the player script uses, 2.5 ahead and 0.5
		// up.
		foreach (string gun in new[] { "JQ", "ZL", "R" }) t.GetField ("shotPoint" + gun).SetValue (ai, Child (car, "ShotPoint" + gun, new Vector3 (0, 0.5f, 2.5f)));
		Transform hatch = Child (car, "ShotPointYT", new Vector3 (0, 0.5f, -3.5f));
		hatch.localRotation = Quaternion.Euler (0, 180, 0);
		t.GetField ("shotPointYT").SetValue (ai, hatch);
		// Each AI gets one boom and one nail asset of its own tag, stored as a Transform.
		t.GetField ("backBoom").SetValue (ai, Prefab<YouTong4> ("Boom", car.tag + "Boom").transform);
		t.GetField ("backNail").SetValue (ai, Prefab<Nail> ("Nail", car.tag + "Nail").transform);
	}

	/// <summary>A prefab: an asset with a trigger box and a filled T on it.</summary>
	static GameObject Prefab<T> (string name, string tag) where T : Component
	{
		// The object is inactive before T is added, so T's scripts do not run before Engine.Asset
		// takes it.
		GameObject go = new GameObject (name) { tag = tag };
		go.SetActive (false);
		go.AddComponent<BoxCollider> ().isTrigger = true;
		Scene.Fill (go.AddComponent<T> ());
		return Engine.Asset (go);
	}

	/// <summary>The level-1 special: a rocket with six warheads, each turned 60 degrees from the last.</summary>
	static GameObject SixRocketPrefab ()
	{
		GameObject go = new GameObject ("SixRocket", typeof (AudioSource));
		go.SetActive (false);
		SixRocket six = go.AddComponent<SixRocket> ();
		// Warheads turn 0, 60, 120, 180, 240 and 300 degrees about y, tagged RocketSix and
		// inactive until fired.
		for (int k = 0; k < 6; k++) {
			GameObject head = new GameObject ("Warhead" + k) { tag = "RocketSix" };
			head.transform.parent = go.transform;
			head.transform.localRotation = Quaternion.Euler (0, 60 * k, 0);
			Scene.Fill (head.AddComponent<RocketMoveForward> ());
			head.SetActive (false);
			six.rocket [k] = head;
		}
		// sixTop is reparented only after Fill, which is what sets it.
		Scene.Fill (six);
		six.sixTop.transform.parent = go.transform;
		return Engine.Asset (go);
	}

	static Transform[] Pool (string name, int n)
	{
		// Plain inactive-free objects named name0..name(n-1) with no components; callers add tags
		// and scripts.
		return Enumerable.Range (0, n).Select (i => new GameObject (name + i).transform).ToArray ();
	}

	/// <summary>A pool of four idle rockets tagged as the car's.</summary>
	static Transform[] Rockets (string name, GameObject car)
	{
		// Rockets are tagged like "Car3Rocket" and kept inactive until fired.
		Transform[] rockets = Pool (name, 4);
		foreach (Transform r in rockets) {
			r.tag = car.tag + "Rocket";
			Scene.Fill (r.gameObject.AddComponent<RocketMoveForward> ());
			r.gameObject.SetActive (false);
		}
		return rockets;
	}

	/// <summary>Stops the rivals and moves them out of the player's way and reach, side by side at x = 300.</summary>
	public void Park ()
	{
		// Rivals stand in a column at x = 300 and z = 10n, so car 4 goes to (300, 0, 40); the
		// player's own car is skipped.
		for (int n = 0; n < 6; n++) {
			if (Cars [n] == Player) continue;
			// The agent is disabled first so it no longer drives the car after it is moved.
			Cars [n].GetComponent<NavMeshAgent> ().enabled = false;
			Cars [n].transform.position = new Vector3 (300, 0, 10 * n);
		}
	}

	public GameObject Player { get { return Cars [Global.CARNUMBER]; } }
	public AndroidPlayer Driver { get { return Player.GetComponent<AndroidPlayer> (); } }
}
