// Stand-in for the core of the message helper (beside src/Callbacks.cs and src/MessengerHelper.cs):
// listeners by message name; a broadcast reaches every listener of that name.
using System;
using System.Collections.Generic;

public static class Messenger
{
	static Dictionary<string, Delegate> listeners = new Dictionary<string, Delegate>();

	public static void AddListener<T>(string name, Callback<T> handler) { Add(name, handler); }
	public static void AddListener<T, U>(string name, Callback<T, U> handler) { Add(name, handler); }
	public static void RemoveListener<T>(string name, Callback<T> handler) { Remove(name, handler); }
	public static void RemoveListener<T, U>(string name, Callback<T, U> handler) { Remove(name, handler); }

	public static void Broadcast<T>(string name, T arg1)
	{
		Callback<T> handler = Find(name) as Callback<T>;
		if (handler != null) handler(arg1);
	}

	public static void Broadcast<T, U>(string name, T arg1, U arg2)
	{
		Callback<T, U> handler = Find(name) as Callback<T, U>;
		if (handler != null) handler(arg1, arg2);
	}

	public static void Cleanup() { listeners.Clear(); }

	static Delegate Find(string name)
	{
		Delegate d;
		listeners.TryGetValue(name, out d);
		return d;
	}

	static void Add(string name, Delegate handler) { listeners[name] = Delegate.Combine(Find(name), handler); }
	static void Remove(string name, Delegate handler) { listeners[name] = Delegate.Remove(Find(name), handler); }
}
