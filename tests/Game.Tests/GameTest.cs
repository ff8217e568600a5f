using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts a fresh player: no objects, the game's statics as at start, its own saved data.</summary>
public abstract class GameTest : IDisposable
{
	protected readonly string DataPath = Path.Combine (Path.GetTempPath (), "game-tests", Guid.NewGuid ().ToString ("N"));

	protected GameTest ()
	{
		Environment.SetEnvironmentVariable ("GAME_DATA_PATH", DataPath);
		Engine.Reset ();
		UnityEngine.Random.InitState (7);
		foreach (var saved in pristine) saved.Key.SetValue (null, saved.Value is Array ? ((Array)saved.Value).Clone () : saved.Value);
	}

	/// <summary>The game's and the plug-ins' static fields as they are before any test runs.</summary>
	static readonly System.Collections.Generic.Dictionary<FieldInfo, object> pristine = typeof (Global).Assembly.GetTypes ()
		.Concat (typeof (APaymentHelperDemo).Assembly.GetTypes ()).Where (t => !t.ContainsGenericParameters)
		.SelectMany (t => t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where (f => !f.IsLiteral && !f.IsInitOnly)
		.ToDictionary (f => f, f => { object v = f.GetValue (null); return v is Array ? ((Array)v).Clone () : v; });

	public virtual void Dispose ()
	{
		Engine.Reset ();
		if (Directory.Exists (DataPath)) Directory.Delete (DataPath, true);
	}

	/// <summary>A click as NGUI delivers it: the OnClick message to the widget's object.</summary>
	protected static void Click (Component widget) { Click (widget.gameObject); }
	protected static void Click (GameObject widget)
	{
		widget.SendMessage ("OnClick", SendMessageOptions.DontRequireReceiver);
	}
	/// <summary>A press or release as NGUI delivers it: the OnPress message.</summary>
	protected static void Press (GameObject button, bool down) { button.SendMessage ("OnPress", down); }
	/// <summary>A share leaves MyImage.png (a real PNG), one shot in the gallery's MyApp album and a copy of the image.</summary>
	protected void AssertScreenshotSaved ()
	{
		string image = Path.Combine (DataPath, "MyImage.png");
		Assert.Equal (new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes (image) [..4]);
		Assert.Single (Directory.GetFiles (Path.Combine (DataPath, "Gallery", "MyApp")));
		Assert.True (File.Exists (Path.Combine (DataPath, "Gallery", "Existing", "MyImage.png")));
	}

	/// <summary>Fails with each distinct place where a script threw.</summary>
	protected static void AssertNoErrors ()
	{
		var places = Engine.Errors.Select (e => e.GetType ().Name + " " + e.Message + " at " + (e.StackTrace ?? "").Split ('\n').FirstOrDefault ()).Distinct ().ToList ();
		Assert.True (places.Count == 0, string.Join ("\n", places));
	}
	protected static void Frames (int n) { for (int i = 0; i < n; i++) Engine.Frame (0.02f); }
	protected static void RunUntil (Func<bool> done, int maxFrames = 2000)
	{
		for (int i = 0; i < maxFrames && !done (); i++) Engine.Frame (0.02f);
		Assert.True (done (), "condition not reached in " + maxFrames + " frames");
	}
}
