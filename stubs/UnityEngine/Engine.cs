// Stand-in for the Unity player, for the start and the tests only: the frame loop, taps, GUI
// presses and a text screen in place of the renderer.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<GameObject> doomed = new List<GameObject>();
		internal static int frameCount;
		static string pressed;
		static List<string> buttons = new List<string>();

		/// <summary>Runs the frames of that many seconds.</summary>
		public static void Run(float seconds)
		{
			for (int i = (int)System.Math.Round(seconds / FrameTime); i > 0; i--) Frame();
		}

		static void Frame()
		{
			frameCount++;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Scripts())
				if (!b.started) { b.started = true; b.Call("Start"); }
			foreach (MonoBehaviour b in Scripts())
				if (b.started && b.gameObject.activeInHierarchy) b.Call("Update");
			foreach (Coroutine c in coroutines.ToArray())
				if (!c.done && c.frame < frameCount && Time.time >= c.until - 0.0001f) c.Step();
			coroutines.RemoveAll(c => c.done);
			buttons.Clear();
			foreach (MonoBehaviour b in Scripts()) b.Call("OnGUI");
			pressed = null;
			foreach (GameObject go in doomed)
			{
				if (go.activeInHierarchy) go.Disable();
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
				objects.Remove(go);
				coroutines.RemoveAll(c => ReferenceEquals(c.owner.gameObject, go));
			}
			doomed.Clear();
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			return list;
		}

		/// <summary>Taps the first shown object of that name (OnMouseDown, then OnMouseUpAsButton), then runs a frame.</summary>
		public static bool Tap(string name)
		{
			GameObject target = objects.Find(go => go.name == name && go.activeInHierarchy);
			if (target == null) return false;
			foreach (Component c in target.components.ToArray()) c.Call("OnMouseDown");
			foreach (Component c in target.components.ToArray()) c.Call("OnMouseUpAsButton");
			Frame();
			return true;
		}

		/// <summary>Presses the GUI button of that label during the next frame's OnGUI.</summary>
		public static bool Click(string label)
		{
			pressed = label;
			Frame();
			return buttons.Contains(label);
		}

		// Called by GUI.Button each frame: records the button and says whether it is pressed now.
		internal static bool Button(string label)
		{
			buttons.Add(label);
			return label == pressed;
		}

		/// <summary>A line for each shown object that has a sprite, an animation, a text or a sound source.</summary>
		public static string Screen()
		{
			StringBuilder screen = new StringBuilder();
			foreach (GameObject go in objects)
			{
				if (!go.activeInHierarchy) continue;
				List<string> parts = new List<string>();
				foreach (Component c in go.components)
				{
					string shown = c.Show();
					if (shown != null) parts.Add(shown);
				}
				if (parts.Count == 0) continue;
				Vector3 p = go.transform.position;
				string scale = go.transform.localScale.x == 1 ? "" : string.Format(" x{0:0.00}", go.transform.localScale.x);
				screen.AppendFormat("{0} ({1:0}, {2:0}){3}: {4}\n", go.name, p.x, p.y, scale, string.Join(", ", parts));
			}
			if (buttons.Count > 0) screen.Append("GUI: [" + string.Join("] [", buttons) + "]\n");
			return screen.ToString();
		}
	}
}
