// Stand-in for the Unity engine (UnityEngine): immediate-mode GUI and WWW.
// GUI records what is drawn each frame; WWW does real HTTP through HttpClient.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class GUI
	{
		static readonly HashSet<string> clicked = new HashSet<string> (), clicking = new HashSet<string> ();
		/// <summary>Not Unity API: the texts of the labels and buttons drawn in the last OnGUI pass.</summary>
		public static readonly List<string> Drawn = new List<string> ();
		public static Color color = Color.white;
		/// <summary>Not Unity API: the host clicks the button with this text; GUI.Button answers true in the next frame.</summary>
		public static void Click (string text) { clicked.Add (text); }
		internal static void BeginFrame ()
		{
			Drawn.Clear ();
			clicking.Clear ();
			clicking.UnionWith (clicked);
			clicked.Clear ();
		}
		internal static void Reset () { Drawn.Clear (); clicked.Clear (); clicking.Clear (); color = Color.white; }
		public static void Label (Rect position, string text) { Drawn.Add (text); }
		public static bool Button (Rect position, string text) { Drawn.Add (text); return clicking.Contains (text); }
		public static void DrawTexture (Rect position, Texture image) { Drawn.Add ("[texture]"); }
	}

	public static class GUILayout
	{
		public static void Label (string text) { GUI.Drawn.Add (text); }
	}

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>> ();
		public void AddField (string fieldName, string value) { fields.Add (new KeyValuePair<string, string> (fieldName, value)); }
		public void AddField (string fieldName, int i) { AddField (fieldName, i.ToString ()); }
	}

	/// <summary>
	/// Every request goes to the server named by the setting GAME_SERVER (default http://127.0.0.1:8080),
	/// keeping the path and query of the URL the game asked for.
	/// </summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds (10) };
		readonly Task<HttpResponseMessage> request;
		string body, failure;
		public string url { get; private set; }

		public WWW (string url) : this (url, (WWWForm)null) { }
		public WWW (string url, WWWForm form)
		{
			this.url = url;
			Uri target = Redirect (url);
			request = form == null ? client.GetAsync (target) : client.PostAsync (target, new FormUrlEncodedContent (form.fields));
		}
		/// <summary>The address a game URL is sent to.</summary>
		public static Uri Redirect (string url)
		{
			string server = Environment.GetEnvironmentVariable ("GAME_SERVER");
			if (string.IsNullOrEmpty (server)) server = "http://127.0.0.1:8080";
			Uri u = new Uri (url);
			return new Uri (new Uri (server), u.PathAndQuery);
		}
		public bool isDone {
			get {
				if (!request.IsCompleted) return false;
				if (body == null && failure == null) Finish ();
				return true;
			}
		}
		void Finish ()
		{
			try {
				HttpResponseMessage r = request.Result;
				body = r.Content.ReadAsStringAsync ().Result;
				if (!r.IsSuccessStatusCode) failure = (int)r.StatusCode + " " + r.ReasonPhrase;
			}
			catch (AggregateException e) {
				failure = e.InnerException.Message;
				body = "";
			}
		}
		public float progress { get { return isDone ? 1f : 0f; } }
		public string error { get { return isDone ? failure : null; } }
		public string text { get { return isDone ? body : ""; } }
		public static string EscapeURL (string s) { return Uri.EscapeDataString (s).Replace ("%20", "+"); }
	}
}
