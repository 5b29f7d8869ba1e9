// Stand-in for the Unity player: sets up the objects the scripts look up, then plays one frame per input line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Unlike Unity, which only sends OnTriggerEnter when an overlap begins, the collision pass below
/// sends it on every frame two colliders' centres are at most one unit apart; it ignores collider
/// shapes.
/// </summary>
public static class Player {
	static string shown;

	public static void Main() {
		Load("loading");
		for (string line; !Application.quit && (line = Console.ReadLine()) != null;)
			Frame(line);
	}

	public static void Load(string level) {
		GameObject.all.Clear();
		Application.loading = null;
		shown = null;
		if (level == "loading") {
			var screen = Make("loading").AddComponent<LoadingScreen>();
			screen.gameObject.AddComponent<gecis>();
			screen.levelToLoad = "game";
			screen.background = Make("background");
			screen.loadingText = Make("loadingText").AddComponent<GUIText>().gameObject;
			screen.progressBar = Make("progressBar");
			return;
		}
		var coin = Make("coin");
		coin.AddComponent<rotation>();
		coin.AddComponent<Collider>();
		GameObject.all.Remove(coin);
		var car = Make("car");
		car.AddComponent<gamemanager>().para = coin;
		car.AddComponent<CarControllerV2>();
		car.AddComponent<Collider>();
		Make("camera", "kamera", -10).AddComponent<CarCameraScript>();
		Make("menu", "Menu").AddComponent<menu>();
		Make("controls", "mcontroller");
		Make("moregames").AddComponent<more>().gameObject.AddComponent<Renderer>();
		Make("arrow", "arrow").AddComponent<findcoins>().enabled = false;
		Make("spawn", "spawns", 0, 10);
		Make("spawn", "spawns", 10, -10);
		Make("spawn", "spawns", 20, 5);
		Make("ads").AddComponent<banner>();
	}

	static GameObject Make(string name, string tag = null, float z = 0, float x = 0) {
		var obj = new GameObject(name) { tag = tag };
		obj.transform.position = new Vector3(x, 0, z);
		return obj;
	}

	public static void Frame(string line) {
		var word = line.Split(' ');
		Input.down = word[0] == "Escape" ? KeyCode.Escape : KeyCode.None;
		GUI.tap = word[0] == "tap" ? (float.Parse(word[1]), float.Parse(word[2])) : null;
		if (word[0] == "send")
			GameObject.Find(word[1])?.components.OfType<MonoBehaviour>().ToList().ForEach(s => Call(s, word[2]));
		if (word[0] == "move" && GameObject.Find(word[1]) is { } obj && GameObject.Find(word[2]) is { } target)
			obj.transform.position = target.transform.position;
		// A level load advances by a quarter per frame, so it completes on the fourth frame after
		// the request, not in the background as in Unity.
		if (Application.loading is { } async && (async.progress += 0.25f) >= 1) {
			async.isDone = true;
			Load(async.level);
		}

		var routines = MonoBehaviour.routines.ToList();
		foreach (var script in Live().Where(s => !s.started)) {
			script.started = true;
			Call(script, "Start");
		}
		foreach (var script in Live())
			Call(script, "Update");
		foreach (var (owner, routine) in routines)
			if (!InPlay(owner.gameObject) || !Try(routine.MoveNext))
				MonoBehaviour.routines.Remove((owner, routine));
		var colliders = GameObject.all.Where(InPlay).SelectMany(g => g.components.OfType<Collider>()).ToList();
		foreach (var a in colliders)
			foreach (var b in colliders)
				if (a != b && (a.transform.position - b.transform.position).magnitude <= 1)
					foreach (var script in a.gameObject.components.OfType<MonoBehaviour>().Where(s => s.enabled))
						Call(script, "OnTriggerEnter", b);

		GUI.screen = GameObject.all.Where(InPlay).Select(g => g.guiText?.text).Where(t => t != null).ToList();
		foreach (var script in Live())
			Call(script, "OnGUI");
		var screen = string.Join("\n", GUI.screen);
		if (screen != shown)
			Console.WriteLine("--\n" + (shown = screen));
	}

	static bool InPlay(GameObject obj) => obj.activeSelf && GameObject.all.Contains(obj);

	static List<MonoBehaviour> Live() => GameObject.all.Where(InPlay).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();

	static void Call(MonoBehaviour script, string method, params object[] args) {
		var m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (m != null)
			Try(() => {
				if (m.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
					script.StartCoroutine(routine);
				return true;
			});
	}

	// a script's exception is printed and play goes on
	static bool Try(Func<bool> step) {
		try {
			return step();
		} catch (Exception e) {
			Console.WriteLine(e.GetType().Name + ": " + e.Message);
			return false;
		}
	}
}
