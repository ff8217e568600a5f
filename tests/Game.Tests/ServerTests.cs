/*
 * Drives game components against a local GameServer started for each test, with the GAME_SERVER
 * environment variable pointing the game's requests at it. Serve must run before a component is
 * made, so that any request it sends goes to this server; Dispose stops the server and clears the
 * variable again. Await steps the engine in 0.02 s frames with short real sleeps, so that HTTP
 * replies arriving on other threads get time to land between frames.
 */
using System;
using System.Linq;
using System.Net.Http;
using UnityEngine;
using Xunit;

/// <summary>The server notice, scores and info against the stand-in server on this machine, and the debug screens.</summary>
public class ServerTests : GameTest
{
	GameServer server;

	/// <summary>Starts the stand-in server on a free port and points the game's requests at it.</summary>
	void Serve (string notice = "")
	{
		// Passing port 0 and then reading server.Port gives the address that is actually in use.
		server = new GameServer (0, notice);
		Environment.SetEnvironmentVariable ("GAME_SERVER", "http://127.0.0.1:" + server.Port);
	}

	public override void Dispose ()
	{
		// Tests that never call Serve leave this null, and the down-server test nulls it after
		// disposing the server itself, so it is not disposed twice.
		if (server != null) server.Dispose ();
		Environment.SetEnvironmentVariable ("GAME_SERVER", null);
		base.Dispose ();
	}

	/// <summary>Runs frames until done, giving the server real time to answer.</summary>
	static void Await (Func<bool> done)
	{
		// Allows at most 1000 frames, which is 20 s of game time and at least 5 s of real sleep.
		for (int i = 0; i < 1000 && !done (); i++) {
			Engine.Frame (0.02f);
			System.Threading.Thread.Sleep (5);
		}
		// Checks done once more, so a condition first met on the last pass still succeeds.
		Assert.True (done (), "no answer in time");
	}

	static T WithText<T> (string name) where T : MonoBehaviour
	{
		// The setup callback adds a GUIText, which gives the component a guiText to write its
		// result into.
		return Scene.Make<T> (name, c => c.gameObject.AddComponent<GUIText> ());
	}

	[Fact]
	public void ServerNoticeShowsForTwentySeconds ()
	{
		Serve ("Race night at eight!");
		ReceiveFormSer notice = Scene.Make<ReceiveFormSer> ("Notice");
		Frames (1);
		// The label is 70% of the screen width, truncated to an int; for example, a 1000 px screen
		// gives 700.
		Assert.Equal ((int)(Screen.width * 0.7f), notice.labelFromServer.width);
		// Nothing is shown during the first 59 s; the notice only appears after the 60 s mark.
		Engine.Run (59f, 0.5f);
		Assert.Equal ("", notice.labelFromServer.text);
		Engine.Run (1.5f);
		Await (() => notice.labelFromServer.text != "");
		Assert.Equal ("Race night at eight!", notice.labelFromServer.text);
		// The notice clears itself within about twenty seconds of appearing.
		Engine.Run (20.5f, 0.5f);
		Assert.Equal ("", notice.labelFromServer.text);
	}

	[Fact]
	public void InfoAndScoresComeFromWhatTheServerWasSent ()
	{
		Serve ();
		using (HttpClient client = new HttpClient ())
			Assert.Equal ("OK", client.GetStringAsync ("http://127.0.0.1:" + server.Port + "/addscore.php?name=Ann&score=50").Result);
		HSController scores = WithText<HSController> ("Scores");
		Await (() => scores.guiText.text != "" && scores.guiText.text != "Loading Scores");
		Assert.Equal ("Ann\t50\n", scores.guiText.text);

		Json info = WithText<Json> ("Info");
		// The first Json logs "else" and leaves its text empty; pressing Space sends something
		// that logs "OK", and a fresh Json then shows it.
		Await (() => Debug.Messages.Contains ("else"));
		Assert.Equal ("", info.guiText.text);
		Input.SetKey (KeyCode.Space, true);
		Frames (1);
		Input.SetKey (KeyCode.Space, false);
		Frames (1);
		Await (() => Debug.Messages.Contains ("OK"));
		Json again = WithText<Json> ("Info2");
		Await (() => again.guiText.text != "");
		Assert.Equal ("test user \t131313\n", again.guiText.text);
		AssertNoErrors ();
	}

	[Fact]
	public void FpsLabelAndVisitCount ()
	{
		Serve ();
		ShowFPS fps = Scene.Make<ShowFPS> ("FPS");
		Engine.Run (1f);
		// The regex accepts readings from 50.00 to 59.99, followed by a line break.
		Assert.Matches ("^FPS:5[0-9][.][0-9][0-9]\n", GUI.Drawn.First ());
		Input.SetKey (KeyCode.F8, true);
		Frames (1);
		Input.SetKey (KeyCode.F8, false);
		// Each F8 press raises the visit count that is drawn, first to 1 and then to 2.
		Await (() => GUI.Drawn.Contains ("1"));
		Input.SetKey (KeyCode.F8, true);
		Frames (1);
		Input.SetKey (KeyCode.F8, false);
		Await (() => GUI.Drawn.Contains ("2"));
		Assert.Equal (Color.red, GUI.color);
	}

	[Fact]
	public void AServerThatIsDownSetsTheErrorAndTheErrorBranchRuns ()
	{
		Serve ();
		// Stops the server before any component exists, so every request fails.
		server.Dispose ();
		HSController scores = WithText<HSController> ("Scores");
		Json info = WithText<Json> ("Info");
		Await (() => Debug.Messages.Any (m => m.StartsWith ("There was an error getting the high score: ")));
		Await (() => Debug.Messages.Contains ("w error "));
		// A failed score request leaves the placeholder text in place.
		Assert.Equal ("Loading Scores", scores.guiText.text);
		Assert.Equal ("", info.guiText.text);
		server = null;
	}

	[Fact]
	public void DebugScreensRunTheirFrames ()
	{
		TestUsers users = Scene.Make<TestUsers> ("Users");
		Frames (1);
		// Each click on the group button toggles whether the character labels are drawn.
		Assert.DoesNotContain ("角色1", GUI.Drawn);
		GUI.Click ("第一组");
		Frames (1);
		Frames (1);
		Assert.Contains ("角色1", GUI.Drawn);
		Assert.Contains ("角色3", GUI.Drawn);
		GUI.Click ("第一组");
		Frames (2);
		Assert.DoesNotContain ("角色1", GUI.Drawn);

		// The setup callback gives STW its camera before its first frame.
		STW stw = Scene.Make<STW> ("STW", s => s.mCamera = new GameObject ("Cam", typeof (Camera)).GetComponent<Camera> ());
		stw.mTarget.position = new Vector3 (0, 0, 10);
		Frames (1);
		Assert.Contains ("60", GUI.Drawn);
		BeingShot shot = Scene.Make<BeingShot> ("Shot", b => {
			b.tex = new Texture2D (8, 8);
			b.cam = stw.mCamera;
			b.gameObject.AddComponent<MeshRenderer> ();
		});
		Frames (1);
		Assert.Equal (Color.green, shot.renderer.material.color);
		Assert.Contains ("[texture]", GUI.Drawn);

		// Orbit parents its camera to its target, then scrolling and mouse drags move and turn it.
		MouseToShow orbit = Scene.Make<MouseToShow> ("Orbit");
		Frames (1);
		Assert.Same (orbit.mTarget, orbit.mCamera.parent);
		Input.SetAxis ("Mouse ScrollWheel", -1);
		Engine.Run (2f);
		Assert.True (orbit.mCamera.localPosition.magnitude > 9, "scrolling back pulls the camera away");
		Input.SetKey (KeyCode.Mouse0, true);
		Input.mousePosition = new Vector3 (100, 100, 0);
		// A 50 px drag to the left between frames must rotate the target.
		Frames (2);
		Input.mousePosition = new Vector3 (50, 100, 0);
		Frames (2);
		Assert.NotEqual (Quaternion.identity, orbit.mTarget.rotation);

		Scene.Make<LGameOver> ("Over");
		GUI.Click ("重新选车");
		Frames (2);
		Assert.Equal ("2_ChoiceCar", Application.loadedLevelName);
		// A new LGameOver is needed because the first one's click already loaded another level.
		Scene.Make<LGameOver> ("Over");
		GUI.Click ("重新开始");
		Frames (2);
		Assert.Equal ("4_dead race scene", Application.loadedLevelName);
		AssertNoErrors ();
	}
}
