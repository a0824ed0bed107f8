// Stand-in for the Unity engine's value types, time, sound, input GUI, PlayerPrefs and the Android
// bridge: only what the project calls. There is no device: an Android call prints itself.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
		public static float time;
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Debug
	{
		public static void Log(object message) { System.Console.WriteLine(message); }
	}

	public sealed class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class GUI
	{
		/// <summary>
		/// The rectangle is ignored here, while Unity draws the button in it and returns true when
		/// it is clicked there.
		/// </summary>
		public static bool Button(Rect position, string text) { return Engine.Button(text); }
	}

	public static class Resources
	{
		// No asset files here: every resource is a blank sound of that name.
		public static Object Load(string path) { return new AudioClip(path); }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class Camera : Behaviour { }

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Nothing reads this here, so a clip never starts on its own, while in Unity a source with
		/// this set plays its clip when enabled.
		/// </summary>
		public bool playOnAwake = true;
		public float volume = 1;
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip)
		{
			Debug.Log(string.Format("sound: {0} (volume {1:0.00})", clip == null ? "none" : clip.name, volume));
		}

		internal override string Show()
		{
			return string.Format("{0} volume {1:0.00} {2}", clip == null ? "no clip" : clip.name, volume, isPlaying ? "playing" : "stopped");
		}
	}

	/// <summary>Kept in a file in the working folder, so that scores and settings survive a restart.</summary>
	public static class PlayerPrefs
	{
		const string File = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
					values = System.IO.File.Exists(File)
						? System.IO.File.ReadAllLines(File).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
						: new Dictionary<string, int>();
				return values;
			}
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static int GetInt(string key) { int v; return Values.TryGetValue(key, out v) ? v : 0; }
		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			System.IO.File.WriteAllLines(File, Values.Select(p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll()
		{
			values = null;
			System.IO.File.Delete(File);
		}
	}

	public class AndroidJavaObject
	{
		readonly string name;
		public AndroidJavaObject(string name) { this.name = name; }

		public T GetStatic<T>(string fieldName) where T : AndroidJavaObject
		{
			// No Java field is read here: the result is a new object named after the field, and
			// its calls only print.
			return (T)new AndroidJavaObject(fieldName);
		}

		public void Call(string methodName, params object[] args)
		{
			Debug.Log(string.Format("Android: {0}.{1}({2})", name, methodName, string.Join(", ", args.Select(a => "\"" + a + "\""))));
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
