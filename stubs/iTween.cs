// Stand-in for iTween: a working replacement for the tweens that the project calls. Each tween is
// a component on its object that moves, scales or fades over scaled time, so a pause freezes it;
// a new tween of one kind on an object replaces the one running.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	static GameObject cameraFade;

	string kind;
	Vector3[] path;
	Vector3 from, to;
	float time, delay, elapsed;
	bool running;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = Start(target, "move", args);
		tween.path = (Vector3[])args["path"];
		tween.Begin();
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		iTween tween = Start(target, "scale", args);
		tween.from = target.transform.localScale;
		tween.to = (Vector3)args["scale"];
		tween.Begin();
	}

	public static void AudioTo(GameObject target, Hashtable args)
	{
		iTween tween = Start(target, "audio", args);
		tween.from.x = target.GetComponent<AudioSource>().volume;
		tween.to.x = Convert.ToSingle(args["volume"]);
		tween.Begin();
	}

	/// <summary>A full-screen fade, clear until CameraFadeFrom.</summary>
	public static void CameraFadeAdd()
	{
		if (cameraFade == null) cameraFade = new GameObject("cameraFade");
	}

	public static void CameraFadeFrom(float amount, float time)
	{
		iTween tween = Start(cameraFade, "fade", Hash("time", time));
		tween.from.x = amount;
		tween.Begin();
	}

	static iTween Start(GameObject target, string kind, Hashtable args)
	{
		iTween tween = null;
		foreach (Component c in target.components)
			if (c is iTween && ((iTween)c).kind == kind) tween = (iTween)c;
		if (tween == null)
		{
			tween = target.AddComponent<iTween>();
			tween.kind = kind;
		}
		tween.time = Convert.ToSingle(args["time"]);
		tween.delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0;
		return tween;
	}

	void Begin()
	{
		elapsed = 0;
		running = true;
		Apply(time > 0 ? 0 : 1);
	}

	void Update()
	{
		if (!running) return;
		elapsed += Time.deltaTime;
		if (elapsed >= delay) Apply(time > 0 ? Math.Min(1, (elapsed - delay) / time) : 1);
	}

	// Sets the state at fraction f of the tween: a path is followed point to point.
	void Apply(float f)
	{
		running = f < 1;
		if (kind == "move")
		{
			float along = f * (path.Length - 1);
			int i = Math.Min((int)along, path.Length - 2);
			transform.position = path[i] + (path[i + 1] - path[i]) * (along - i);
		}
		if (kind == "scale") transform.localScale = from + (to - from) * f;
		if (kind == "audio" && elapsed >= delay) GetComponent<AudioSource>().volume = from.x + (to.x - from.x) * f;
		if (kind == "fade") to.x = from.x * (1 - f);
	}

	internal override string Show()
	{
		return kind == "fade" && to.x > 0 ? string.Format("fade alpha {0:0.00}", to.x) : null;
	}
}
