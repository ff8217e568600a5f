// Stand-in for the Unity engine (UnityEngine): sound, animation, cameras, renderers, textures and navigation.
// Nothing is heard or drawn: each keeps the values the game sets and reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length = 1f;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		float startedAt = -1;
		public float time { get { return isPlaying ? Time.time - startedAt : 0; } set { if (isPlaying) startedAt = Time.time - value; } }
		/// <summary>From Play() until Stop() or until the clip's length has passed (a looping clip plays on).</summary>
		public bool isPlaying {
			get {
				if (startedAt < 0) return false;
				if (!loop && Time.time - startedAt >= (clip != null ? clip.length : 0)) startedAt = -1;
				return startedAt >= 0;
			}
		}
		public void Play () { startedAt = Time.time; }
		public void Stop () { startedAt = -1; }
		public void PlayOneShot (AudioClip clip) { }
		public void PlayOneShot (AudioClip clip, float volumeScale) { }
	}

	public class AnimationClip : Object
	{
		public float length = 1f;
	}

	public class Animation : Behaviour
	{
		/// <summary>Not Unity API: the clip that plays now, for a host to read.</summary>
		public string Playing { get; private set; }
		/// <summary>
		/// True from Play until Stop, because no clip time passes here; Unity's isPlaying turns
		/// false by itself once a non-looping clip ends.
		/// </summary>
		public bool isPlaying { get { return Playing != null; } }
		public bool Play () { Playing = "default"; return true; }
		public bool Play (string animation) { Playing = animation; return true; }
		public void CrossFade (string animation) { Playing = animation; }
		public void CrossFade (string animation, float fadeLength) { Playing = animation; }
		public void Stop () { Playing = null; }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		public RenderTexture targetTexture;
		/// <summary>Pinhole projection onto a Screen.width x Screen.height screen, origin at the bottom left.</summary>
		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 v = transform.InverseTransformPoint (p);
			float f = Screen.height * 0.5f / (float)Math.Tan (fieldOfView * 0.5f * Mathf.Deg2Rad);
			float z = Math.Abs (v.z) < 1e-6f ? 1e-6f : v.z;
			return new Vector3 (Screen.width * 0.5f + v.x * f / z, Screen.height * 0.5f + v.y * f / z, v.z);
		}
		public Ray ScreenPointToRay (Vector3 s)
		{
			float f = Screen.height * 0.5f / (float)Math.Tan (fieldOfView * 0.5f * Mathf.Deg2Rad);
			Vector3 local = new Vector3 (s.x - Screen.width * 0.5f, s.y - Screen.height * 0.5f, f);
			// The ray starts at the camera's position, while Unity's starts on the near clip
			// plane; the screen point's z is ignored in both.
			return new Ray (transform.position, transform.TransformDirection (local));
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		Material mat;
		public bool enabled = true;
		public Material material { get { return mat ?? (mat = new Material ()); } set { mat = value; } }
	}
	public class MeshRenderer : Renderer { }

	public enum TextureFormat { ARGB32 = 5, RGB24 = 3 }

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class RenderTexture : Texture
	{
		public RenderTexture (int width, int height, int depth) { this.width = width; this.height = height; }
	}

	public class Texture2D : Texture
	{
		Color[] pixels;
		public Texture2D (int width, int height) : this (width, height, TextureFormat.ARGB32, false) { }
		public Texture2D (int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			pixels = Enumerable.Repeat (Color.white, width * height).ToArray ();
		}
		/// <summary>Nothing is rendered, so the pixels read from the screen are blank (black).</summary>
		public void ReadPixels (Rect source, int destX, int destY)
		{
			for (int y = 0; y < (int)source.height; y++)
				for (int x = 0; x < (int)source.width; x++) {
					int px = destX + x, py = destY + y;
					if (px < width && py < height) pixels [py * width + px] = Color.black;
				}
		}
		public void ReadPixels (Rect source, int destX, int destY, bool recalculateMipMaps) { ReadPixels (source, destX, destY); }
		public void Apply () { }
		/// <summary>A real PNG (8-bit RGBA) of the texture's pixels.</summary>
		public byte[] EncodeToPNG ()
		{
			var raw = new MemoryStream ();
			for (int y = height - 1; y >= 0; y--) {
				raw.WriteByte (0);
				for (int x = 0; x < width; x++) {
					Color c = pixels [y * width + x];
					foreach (float f in new[] { c.r, c.g, c.b, c.a }) raw.WriteByte ((byte)Mathf.Clamp (f * 255f + 0.5f, 0, 255));
				}
			}
			var png = new MemoryStream ();
			png.Write (new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			var ihdr = new MemoryStream ();
			WriteInt (ihdr, width); WriteInt (ihdr, height);
			ihdr.Write (new byte[] { 8, 6, 0, 0, 0 }, 0, 5);
			Chunk (png, "IHDR", ihdr.ToArray ());
			var z = new MemoryStream ();
			using (var zs = new ZLibStream (z, CompressionLevel.Fastest, true)) raw.WriteTo (zs);
			Chunk (png, "IDAT", z.ToArray ());
			Chunk (png, "IEND", new byte[0]);
			return png.ToArray ();
		}
		static void WriteInt (Stream s, int v) { s.Write (new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }, 0, 4); }
		static void Chunk (Stream s, string type, byte[] data)
		{
			WriteInt (s, data.Length);
			byte[] t = System.Text.Encoding.ASCII.GetBytes (type);
			s.Write (t, 0, 4);
			s.Write (data, 0, data.Length);
			uint crc = 0xffffffff;
			foreach (byte b in t.Concat (data)) {
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xedb88320 ^ (crc >> 1) : crc >> 1;
			}
			WriteInt (s, (int)~crc);
		}
	}

	/// <summary>While enabled, moves its object straight toward its destination at its speed (no path finding).</summary>
	public class NavMeshAgent : Behaviour
	{
		/// <summary>
		/// acceleration is never read: the agent moves at full speed from its first frame, where
		/// Unity's agent speeds up at this rate.
		/// </summary>
		public float speed = 3.5f, acceleration = 8f, stoppingDistance;

		public Vector3 destination { get; set; }
		bool hasPath;
		public bool SetDestination (Vector3 target) { destination = target; hasPath = true; return true; }
		internal static void MoveAll (float dt)
		{
			foreach (NavMeshAgent a in Engine.Active<NavMeshAgent> ().ToList ()) {
				if (!a.enabled || !a.hasPath || a.destroyed || a.speed <= 0) continue;
				Transform t = a.transform;
				Vector3 to = a.destination - t.position;
				if (to.magnitude <= a.stoppingDistance) continue;
				Vector3 flat = new Vector3 (to.x, 0, to.z);
				// The agent faces its target at once, where Unity's agent turns gradually at its
				// angular speed.
				if (flat.sqrMagnitude > 1e-6f) t.rotation = Quaternion.LookRotation (flat);
				t.position = Vector3.MoveTowards (t.position, a.destination, a.speed * dt);
			}
		}
	}

	public class NavMeshObstacle : Behaviour { }

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public static class RenderSettings
	{
		public static Color fogColor;
		public static float fogDensity;
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawRay (Vector3 from, Vector3 direction) { }
		public static void DrawCube (Vector3 center, Vector3 size) { }
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class RangeAttribute : Attribute
	{
		/// <summary>
		/// min and max are dropped here; Unity's RangeAttribute keeps them in its min and max
		/// fields.
		/// </summary>
		public RangeAttribute (float min, float max) { }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName) { }
	}
}
