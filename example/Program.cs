// The example host: it does the editor's part, building a scene, setting the scripts' public fields
// as the inspector would, and playing frames on typed commands.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Program {
	static Dictionary<MonoBehaviour, IEnumerator> started = new Dictionary<MonoBehaviour, IEnumerator>();

	public static void Main(string[] args) {
		Build(args);
		for (string line; (line = Console.ReadLine()) != null; ) {
			Command(line);
			foreach (var g in GameObject.FindObjectsOfType<GameObject>())
				Console.WriteLine(g.name + " " + g.transform.position + (g.renderer == null ? "" : " " + g.renderer.material.color));
		}
	}

	public static void Build(string[] args) {
		GameObject.scene.Clear();
		started.Clear();
		new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
		foreach (var name in new[] { "Ruut", "Kera" }) {
			var g = new GameObject(name);
			g.transform.position = new Vector3(0, name == "Ruut" ? -2 : -4, 0);
			g.AddComponent<Collider>();
			g.AddComponent<Renderer>();
		}
		Component script = null;
		foreach (var arg in args) {
			var pair = arg.Split('=', 2);
			if (pair.Length == 1) {
				script = new GameObject(arg).AddComponent(Type.GetType(arg));
				continue;
			}
			var field = script.GetType().GetField(pair[0]);
			field.SetValue(script, field.FieldType == typeof(GameObject) ? GameObject.Find(pair[1])
				: Convert.ChangeType(pair[1], field.FieldType, CultureInfo.InvariantCulture));
		}
	}

	// N plays N frames; "click X Y" holds the left mouse button at screen point (X, Y) for one frame.
	public static void Command(string line) {
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words[0] != "click") {
			for (int i = int.Parse(words[0]); i > 0; i--)
				Frame();
			return;
		}
		Input.mousePosition = new Vector3(int.Parse(words[1]), int.Parse(words[2]), 0);
		Input.held = true;
		Frame();
		Input.held = false;
	}

	// As in Unity: Start (a coroutine goes on once a frame until it ends), then Update, then OnGUI.
	public static void Frame() {
		GUI.used = false;
		var scripts = GameObject.FindObjectsOfType<MonoBehaviour>();
		foreach (var s in scripts) {
			if (!started.TryGetValue(s, out var routine))
				routine = Call(s, "Start") as IEnumerator;
			started[s] = routine != null && routine.MoveNext() ? routine : null;
		}
		foreach (var s in scripts)
			Call(s, "Update");
		foreach (var s in scripts)
			Call(s, "OnGUI");
	}

	static object Call(MonoBehaviour s, string method) =>
		s.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(s, null);
}
