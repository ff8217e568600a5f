// The start: Unity's part for the login screen (scene 0) and the loading screen after it (scene 1, "1_0_2").
// Builds the objects the scene's scripts use, runs frames, enters the name given on the command line,
// clicks Login and prints what came of it.
using System;
using UnityEngine;

public static class Program
{
	public static int Main (string[] args)
	{
		string name = args.Length > 0 ? string.Join (" ", args) : "Ryan";
		Application.LevelLoaded += level => {
			if (level == "1_0_2") Scene.Make<S0_2Temp> ("Loading");
		};

		S0Login login = BuildLoginScreen ();
		Engine.Run (1f);
		login.myName.text = name;
		login.SendMessage ("OnClick");
		for (int frame = 0; frame < 1000 && Application.loadedLevelName != "2_ChoiceCar"; frame++) Engine.Frame (0.02f);

		Console.WriteLine ("Profile saved in " + Application.persistentDataPath + ":");
		foreach (string key in new[] { "NAME", "NOFIRSTTIME", "MARK", "MONEY", "Njq1", "Nzl1", "DAYNUMBER" })
			Console.WriteLine ("  " + key + " = " + (PlayerPrefs.HasKey (key) ? Value (key) : "(none)"));
		Console.WriteLine ("Global.MARK = " + Global.MARK + ", Global.IFTEST = " + Global.IFTEST);
		Console.WriteLine ("Level loaded: " + Application.loadedLevel + " \"" + Application.loadedLevelName + "\"");
		return Application.loadedLevelName == "2_ChoiceCar" ? 0 : 1;
	}

	static string Value (string key)
	{
		string s = PlayerPrefs.GetString (key, null);
		return s ?? PlayerPrefs.GetInt (key).ToString ();
	}

	/// <summary>The login screen as the scene holds it: S0Login on the Login button, its camera with a sound.</summary>
	public static S0Login BuildLoginScreen ()
	{
		return Scene.Make<S0Login> ("Login", login => {
			login.cam = new GameObject ("Camera", typeof (AudioSource));
			login.gameObject.AddComponent<APaymentHelperDemo> ().enabled = false;
		});
	}
}
