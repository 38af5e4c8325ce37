// A plain stand-in for the Unity engine, not the engine: its frame loop, time, screen, input,
// physics and audio, as far as the scripts in src/ call them. What a player would see or hear is
// printed, one line each, behind the seconds since the level loaded.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// The engine's frame loop: loads levels from the host's scene builders, calls each script's
	/// Start once and then its Update every frame, and applies a level load or quit at a frame's end.
	/// </summary>
	public static class Engine {

		public const float frameTime = 0.02f;
		public static bool quit;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static int frame;
		internal static int levelToLoad;
		static Action[] sceneBuilders;
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static bool loading;

		// Takes the scene builders, by level index, and loads level 0.
		public static void Begin(params Action[] levels){
			sceneBuilders = levels;
			quit = false;
			frame = 0;
			Load(0);
		}

		public static void Frame(){
			if (quit){
				return;
			}
			List<MonoBehaviour> scripts = objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour script in scripts){
				if (started.Add(script)){
					Call(script, "Start");
				}
			}
			foreach (MonoBehaviour script in scripts){
				Call(script, "Update");
			}
			Input.keysDown.Clear();
			Input.touches = new Touch[0];
			if (quit){
				return;
			}
			if (levelToLoad >= 0){
				Load(levelToLoad);
			} else {
				frame++;
			}
		}

		static void Call(MonoBehaviour script, string method){
			MethodInfo found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found != null){
				found.Invoke(script, null);
			}
		}

		static void Load(int level){
			Print("level " + level + " loaded");
			objects.Clear();
			started.Clear();
			frame = 0;
			levelToLoad = -1;
			loading = true;
			sceneBuilders[level]();
			loading = false;
		}

		internal static void Print(string what){
			if (!loading){
				Console.WriteLine(Time.timeSinceLevelLoad.ToString("0.00", CultureInfo.InvariantCulture) + " " + what);
			}
		}
	}

	/// <summary>
	/// The engine's clock, advanced one fixed step a frame.
	/// </summary>
	public static class Time {

		public static float timeSinceLevelLoad {
			get { return Engine.frame * Engine.frameTime; }
		}
	}

	/// <summary>
	/// One fixed phone-sized landscape screen, in pixels.
	/// </summary>
	public static class Screen {

		public const int width = 1920;
		public const int height = 1080;
	}

	/// <summary>
	/// The keys pressed down and the touches of this frame, set by the host and cleared at its end.
	/// </summary>
	public static class Input {

		public static List<KeyCode> keysDown = new List<KeyCode>();
		public static Touch[] touches = new Touch[0];

		public static int touchCount {
			get { return touches.Length; }
		}

		public static bool GetKeyDown(KeyCode key){
			return keysDown.Contains(key);
		}

		public static Touch GetTouch(int index){
			return touches[index];
		}
	}

	/// <summary>
	/// A finger on the screen and how far it moved, in pixels, since the last frame.
	/// </summary>
	public struct Touch {

		public Vector2 deltaPosition;
	}

	/// <summary>
	/// Keys.
	/// </summary>
	public enum KeyCode {
		Escape
	}

	/// <summary>
	/// Level loads and quit, each applied at the end of the frame that asks for it.
	/// </summary>
	public static class Application {

		public static void Quit(){
			Engine.quit = true;
			Engine.Print("quit");
		}

		public static void LoadLevel(int index){
			Engine.levelToLoad = index;
		}

		public static void LoadLevelAsync(int index){
			Engine.levelToLoad = index;
		}
	}

	/// <summary>
	/// Ray tests against the sphere colliders of the current scene's active objects.
	/// </summary>
	public static class Physics {

		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance){
			Vector3 unit = direction.normalized;
			foreach (GameObject o in Engine.objects){
				SphereCollider sphere = o.GetComponent<SphereCollider>();
				if (sphere == null || !o.activeSelf){
					continue;
				}
				Vector3 fromCentre = origin - o.transform.position;
				float along = Vector3.Dot(fromCentre, unit);
				float square = along * along - Vector3.Dot(fromCentre, fromCentre) + sphere.radius * sphere.radius;
				float distance = -along - Mathf.Sqrt(square);
				if (square >= 0 && distance >= 0 && distance <= maxDistance){
					return true;
				}
			}
			return false;
		}
	}

	/// <summary>
	/// A blank placeholder for a sound, known by its name.
	/// </summary>
	public class AudioClip {

		public string name;
	}

	/// <summary>
	/// Plays sounds; here each play is printed.
	/// </summary>
	public static class AudioSource {

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume){
			Engine.Print(clip.name + " played at " + position + " volume " + volume.ToString(CultureInfo.InvariantCulture));
		}
	}
}
