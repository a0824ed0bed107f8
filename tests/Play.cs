using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the start's scenes as a player would: a fresh scene, taps, waits and the screen.</summary>
static class Play
{
	public static StringWriter Log;

	public static void Fresh(Action scene)
	{
		PlayerPrefs.DeleteAll();
		Build(scene);
	}

	static Dictionary<FieldInfo, object> initial = new Dictionary<FieldInfo, object>();

	// The game keeps its state in statics: their first values, before any scene.
	static Play()
	{
		foreach (System.Type type in typeof(GameControl).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
		{
			RuntimeHelpers.RunClassConstructor(type.TypeHandle);
			foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly) initial[f] = f.GetValue(null);
		}
	}

	/// <summary>A scene started as the program would start it, from the statics' first values.</summary>
	public static void Build(Action scene)
	{
		foreach (KeyValuePair<FieldInfo, object> field in initial)
			field.Key.SetValue(null, field.Value is ICollection && !(field.Value is Array) ? Activator.CreateInstance(field.Value.GetType()) : field.Value);
		Log = new StringWriter();
		Console.SetOut(Log);
		scene();
		Engine.Run(Engine.FrameTime);
	}

	public static void Wait(float seconds) { Engine.Run(seconds); }
	public static void Tap(string name) { Assert.True(Engine.Tap(name), name + " is not shown"); }

	/// <summary>The screen's lines of the objects of that name.</summary>
	public static string[] Lines(string name)
	{
		return Engine.Screen().Split('\n').Where(l => l.StartsWith(name + " (")).ToArray();
	}

	public static string Line(string name) { return Lines(name).FirstOrDefault(); }
	public static bool Shown(string name) { return Line(name) != null; }
	public static string Text(string name) { return Line(name).Split('"')[1]; }

	/// <summary>Through the guide to a running round.</summary>
	public static void StartRound()
	{
		Wait(3);
		Tap("instruction1");
		Tap("guideNinja");
		Wait(0.6f);
		Tap("startButton");
		Wait(0.5f);
	}

	public static string[] Figures()
	{
		return Lines("IndexNinja(Clone)").Concat(Lines("OtherNinja(Clone)")).ToArray();
	}
}
