// Stand-in for the Unity engine: only what the game's scripts call, with Engine.Frame playing the engine's frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator == (Object a, Object b) {
			return ReferenceEquals(a, b) || Dead(a) && Dead(b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals (object o) {
			return base.Equals(o);
		}

		public override int GetHashCode () {
			return base.GetHashCode();
		}

		static bool Dead (Object o) {
			return ReferenceEquals(o, null) || o.destroyed;
		}

		public static void Destroy (Object obj) { //A GameObject leaves the scene with its scripts
			// Destroy takes effect at once here; Unity waits until the end of the current frame.
			obj.destroyed = true;
			if (obj is GameObject go) {
				foreach (MonoBehaviour s in go.scripts) {
					s.destroyed = true;
					Engine.scripts.Remove(s);
				}
			}
		}

		public static T FindObjectOfType<T> () where T : Object {
			return Engine.scripts.OfType<T>().FirstOrDefault();
		}
	}

	public class GameObject : Object {
		public string name;
		internal List<MonoBehaviour> scripts = new List<MonoBehaviour>();

		public GameObject (string name) {
			this.name = name;
		}

		public T AddComponent<T> () where T : MonoBehaviour, new() {
			T s = new T();
			s.gameObject = this;
			scripts.Add(s);
			Engine.scripts.Add(s);
			s.Call("Awake");
			s.Call("OnEnable");
			return s;
		}

		public T GetComponent<T> () where T : MonoBehaviour {
			return scripts.OfType<T>().FirstOrDefault();
		}
	}

	public class MonoBehaviour : Object {
		public GameObject gameObject;
		internal bool started;

		internal void Call (string message) { //The engine finds the script's own methods by name
			MethodInfo m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public static class Engine {
		internal static List<MonoBehaviour> scripts = new List<MonoBehaviour>();

		public static void Frame (float seconds) { //One frame; scripts added during it wait for the next
			Time.unscaledDeltaTime = seconds;
			MonoBehaviour[] live = scripts.ToArray();
			foreach (MonoBehaviour s in live) {
				if (!s.started && !s.destroyed) {
					s.started = true;
					s.Call("Start");
				}
			}
			foreach (MonoBehaviour s in live) {
				if (!s.destroyed) {
					s.Call("Update");
				}
			}
		}

		public static void Reset () { //An empty scene
			foreach (MonoBehaviour s in scripts.ToArray()) {
				Object.Destroy(s.gameObject);
			}
			Time.timeScale = 1f;
			AudioListener.volume = 1f;
		}
	}

	public static class Time {
		public static float timeScale = 1f;
		public static float unscaledDeltaTime;
	}

	public static class AudioListener {
		public static float volume = 1f;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}
}
