// Stand-in for the Unity engine: the members the scripts call, plus what Player needs to set up and run them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
	public record struct Vector3(float x, float y, float z) {
		public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
	}

	public record struct Rect(float x, float y, float width, float height);

	public class Object {
		public string name;
		public static Object Instantiate(GameObject original, Vector3 position, Vector3 rotation) {
			var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
			copy.components = original.components.Select(c => c.CopyTo(copy)).ToList();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
		/// <summary>
		/// Removes the object at once, while Unity destroys it only at the end of the current
		/// frame.
		/// </summary>
		public static void Destroy(GameObject obj) => GameObject.all.Remove(obj);
		public static Object FindObjectOfType(Type type) => GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
	}

	public class GameObject : Object {
		public static List<GameObject> all = new();
		public string tag;
		public bool activeSelf = true;
		public List<Component> components = new();
		public GameObject(string name) { this.name = name; all.Add(this); AddComponent<Transform>(); }
		public Transform transform => GetComponent<Transform>();
		public GUIText guiText => GetComponent<GUIText>();
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
		public static GameObject Find(string name) => all.FirstOrDefault(g => g.activeSelf && g.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		/// <summary>
		/// Any tag, null included, is matched by plain equality here, unlike Unity, which throws
		/// for a tag not defined in the project.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => all.Where(g => g.activeSelf && g.tag == tag).ToArray();
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.GetComponent<Renderer>();
		internal Component CopyTo(GameObject owner) { var c = (Component)MemberwiseClone(); c.gameObject = owner; return c; }
	}

	public class Transform : Component {
		// rotation is kept as Euler angles in degrees
		public Vector3 position, rotation, localScale = new Vector3(1, 1, 1);
		public void Rotate(float x, float y, float z) => rotation = new Vector3(rotation.x + x, rotation.y + y, rotation.z + z);
		public void LookAt(Transform target) {
			var d = target.position - position;
			rotation = new Vector3(-MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) * 180 / MathF.PI, MathF.Atan2(d.x, d.z) * 180 / MathF.PI, 0);
		}
	}

	public class MonoBehaviour : Component {
		public bool enabled = true, started;
		public static List<(MonoBehaviour owner, IEnumerator routine)> routines = new();
		/// <summary>
		/// Each yield waits exactly one frame whatever value is yielded, unlike Unity, which
		/// honours yield instructions such as WaitForSeconds.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) routines.Add((this, routine)); }
	}

	public class Collider : Component { }
	public class GUIText : Component { public string text; }
	public class Renderer : Component { public Material material = new(); }
	public class Material { public Texture2D mainTexture; }
	public enum TextureFormat { DXT1 }
	public class Texture2D { public Texture2D(int width, int height, TextureFormat format, bool mipmap) { } }

	public class WWW {
		public string text = "";
		public Texture2D texture;
		/// <summary>
		/// Blocks until the download ends, unlike Unity's WWW, which loads in the background.
		/// </summary>
		public WWW(string url) {
			try {
				text = new HttpClient().GetStringAsync(url).Result;
				texture = new Texture2D(0, 0, TextureFormat.DXT1, false);
			} catch (Exception e) {
				Console.WriteLine("WWW " + url + ": " + e.GetBaseException().Message);
			}
		}
	}

	public class AsyncOperation { public string level; public float progress; public bool isDone; }

	public static class Application {
		public static AsyncOperation loading;
		public static bool quit;
		public static void Quit() { Console.WriteLine("quit"); quit = true; }
		public static void OpenURL(string url) => Console.WriteLine("open " + url);
		public static AsyncOperation LoadLevelAsync(string level) => loading = new AsyncOperation { level = level };
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		public static KeyCode down;
		public static bool GetKey(KeyCode key) => down == key;
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime => 0.05f * timeScale;
	}

	public static class Screen { public static int width = 800; }

	public static class Random {
		static System.Random random = new();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class PlayerPrefs {
		public static string path = "playerprefs.txt";
		static Dictionary<string, int> Read() => File.Exists(path) ? File.ReadLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new();
		public static int GetInt(string key) => Read().GetValueOrDefault(key);
		public static void SetInt(string key, int value) {
			var prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public class GUIStyle { }

	public static class GUI {
		public static List<string> screen = new();
		public static (float x, float y)? tap;
		public static void Label(Rect position, string text, GUIStyle style) => screen.Add("label " + position + ": " + text);
		public static bool Button(Rect position, Texture2D image, GUIStyle style) {
			screen.Add("button " + position);
			return tap is var (x, y) && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
		}
	}
}
