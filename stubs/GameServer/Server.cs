// Stand-in for the game's web server (the scripts name it at 203.0.113.10): a small HTTP server on 127.0.0.1.
// It answers from what it was sent or given: the names and scores posted to it, the notice text it was
// started with, and a count of visits.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;

public sealed class GameServer : IDisposable
{
	readonly HttpListener listener = new HttpListener ();
	readonly List<KeyValuePair<string, int>> information = new List<KeyValuePair<string, int>> ();
	readonly List<KeyValuePair<string, int>> scores = new List<KeyValuePair<string, int>> ();
	int visits;
	/// <summary>The notice that ToGame.html shows.</summary>
	public string Notice { get; set; }
	public int Port { get; private set; }

	/// <summary>Starts listening on 127.0.0.1 at the port given (0: a free one).</summary>
	public GameServer (int port, string notice)
	{
		Notice = notice ?? "";
		if (port == 0) {
			var probe = new System.Net.Sockets.TcpListener (IPAddress.Loopback, 0);
			probe.Start ();
			port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop ();
		}
		Port = port;
		listener.Prefixes.Add ("http://127.0.0.1:" + port + "/");
		listener.Start ();
		Task.Run (Serve);
	}

	async Task Serve ()
	{
		while (listener.IsListening) {
			HttpListenerContext context;
			try { context = await listener.GetContextAsync (); }
			catch (Exception) { return; }
			try { Answer (context); }
			catch (Exception e) { Reply (context, 500, e.Message); }
		}
	}

	void Answer (HttpListenerContext context)
	{
		HttpListenerRequest request = context.Request;
		var query = HttpUtility.ParseQueryString (request.Url.Query);
		if (request.HttpMethod == "POST") {
			string body = new System.IO.StreamReader (request.InputStream, Encoding.UTF8).ReadToEnd ();
			var form = HttpUtility.ParseQueryString (body);
			foreach (string key in form.AllKeys) query [key] = form [key];
		}
		lock (information) {
			switch (request.Url.AbsolutePath.TrimStart ('/')) {
			case "information.php":
				Reply (context, 200, List (information));
				break;
			case "informationAdd.php":
				Reply (context, 200, Add (information, query));
				break;
			case "display.php":
				Reply (context, 200, List (scores.OrderByDescending (s => s.Value)));
				break;
			case "addscore.php":
				Reply (context, 200, Add (scores, query));
				break;
			case "ToGame.html":
				Reply (context, 200, Notice);
				break;
			case "countTest.php":
				visits++;
				Reply (context, 200, visits.ToString ());
				break;
			default:
				Reply (context, 404, "Not Found");
				break;
			}
		}
	}

	static string List (IEnumerable<KeyValuePair<string, int>> entries)
	{
		return string.Concat (entries.Select (e => e.Key + "\t" + e.Value + "\n"));
	}

	static string Add (List<KeyValuePair<string, int>> entries, System.Collections.Specialized.NameValueCollection form)
	{
		int score;
		if (string.IsNullOrEmpty (form ["name"]) || !int.TryParse (form ["score"], out score)) return "missing name or score";
		entries.Add (new KeyValuePair<string, int> (form ["name"], score));
		return "OK";
	}

	static void Reply (HttpListenerContext context, int status, string text)
	{
		byte[] bytes = Encoding.UTF8.GetBytes (text);
		context.Response.StatusCode = status;
		context.Response.ContentType = "text/plain; charset=utf-8";
		context.Response.ContentLength64 = bytes.Length;
		context.Response.OutputStream.Write (bytes, 0, bytes.Length);
		context.Response.Close ();
	}

	public void Dispose () { listener.Close (); }

	/// <summary>dotnet run --project stubs/GameServer -- [--port N] [--notice TEXT]; the port also comes from GAME_SERVER_PORT.</summary>
	public static void Main (string[] args)
	{
		string port = Environment.GetEnvironmentVariable ("GAME_SERVER_PORT") ?? "8080", notice = "";
		for (int i = 0; i + 1 < args.Length; i += 2) {
			if (args [i] == "--port") port = args [i + 1];
			else if (args [i] == "--notice") notice = args [i + 1];
		}
		using (GameServer server = new GameServer (int.Parse (port), notice)) {
			Console.WriteLine ("Game server on http://127.0.0.1:" + server.Port + "/ (Ctrl+C stops it)");
			System.Threading.Thread.Sleep (System.Threading.Timeout.Infinite);
		}
	}
}
