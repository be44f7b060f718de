// Stand-in for the Unity engine's services and built-in components (UnityEngine): time, saved
// settings, scene loading, input, animation, camera, physics bodies and the GUI. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time, deltaTime, smoothDeltaTime;
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
		public static int frameCount;
	}

	/// <summary>Saved values, kept while the program runs.</summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, float> values = new SortedDictionary<string, float>();

		public static float GetFloat(string key)
		{
			float v;
			return values.TryGetValue(key, out v) ? v : 0f;
		}

		public static void SetFloat(string key, float value) { values[key] = value; }
	}

	public static class Application
	{
		/// <summary>The scene is dropped after the current frame and the named one is built.</summary>
		public static void LoadLevel(string name) { Engine.pending = name; }

		public static void OpenURL(string url) { Console.WriteLine("open " + url + " (no browser here)"); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public enum KeyCode
	{
		None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow, DownArrow, RightArrow, LeftArrow, Space, Return, Escape
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static readonly Dictionary<KeyCode, int> downFrame = new Dictionary<KeyCode, int>(), upFrame = new Dictionary<KeyCode, int>();

		/// <summary>The host's key press or release; GetKeyDown or GetKeyUp is true in the next frame.</summary>
		public static void SetKey(KeyCode key, bool down)
		{
			if (down ? held.Add(key) : held.Remove(key)) (down ? downFrame : upFrame)[key] = Time.frameCount + 1;
		}

		internal static void Clear() { held.Clear(); downFrame.Clear(); upFrame.Clear(); }

		public static bool GetKeyDown(KeyCode key) { int f; return downFrame.TryGetValue(key, out f) && f == Time.frameCount; }
		public static bool GetKeyUp(KeyCode key) { int f; return upFrame.TryGetValue(key, out f) && f == Time.frameCount; }

		public static float GetAxisRaw(string axisName)
		{
			if (axisName == "Horizontal") return Held(KeyCode.RightArrow, KeyCode.D) - Held(KeyCode.LeftArrow, KeyCode.A);
			if (axisName == "Vertical") return Held(KeyCode.UpArrow, KeyCode.W) - Held(KeyCode.DownArrow, KeyCode.S);
			return 0f;
		}

		static float Held(KeyCode a, KeyCode b) { return held.Contains(a) || held.Contains(b) ? 1f : 0f; }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class AnimationState
	{
		/// <summary>Every clip is a blank placeholder of this length in seconds.</summary>
		public const float ClipLength = 1f;
		public float length { get { return ClipLength; } }
	}

	/// <summary>Clips by name; the one playing and the ones queued after it.</summary>
	public class Animation : Behaviour
	{
		public string clip;
		public List<string> queued = new List<string>();
		float startTime;

		public AnimationState this[string name] { get { return new AnimationState(); } }

		public void Play(string name)
		{
			queued.Clear();
			clip = name;
			startTime = Time.time;
		}

		public void CrossFade(string name, float fadeLength = 0.3f) { Play(name); }

		public void CrossFadeQueued(string name)
		{
			if (Playing()) queued.Add(name);
			else Play(name);
		}

		public bool IsPlaying(string name) { return Playing() && clip == name; }

		bool Playing()
		{
			Update();
			return clip != null && Time.time - startTime < AnimationState.ClipLength - 1e-4f;
		}

		void Update()
		{
			while (queued.Count > 0 && Time.time - startTime >= AnimationState.ClipLength - 1e-4f)
			{
				startTime += AnimationState.ClipLength;
				clip = queued[0];
				queued.RemoveAt(0);
			}
		}
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	/// <summary>A perspective view from its transform over Screen.width by Screen.height.</summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float h = MathF.Tan(fieldOfView * MathF.PI / 360f) * v.z;
			float w = h * Screen.width / Screen.height;
			return new Vector3(0.5f + v.x / (2f * w), 0.5f + v.y / (2f * h), v.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = WorldToViewportPoint(p);
			return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
		}
	}

	public class Texture : Object
	{
	}

	/// <summary>The renderer is not rebuilt: nothing is drawn.</summary>
	public static class GUI
	{
		public static Color color;
		public static void DrawTexture(Rect position, Texture image) { }
	}

	/// <summary>A sphere of the given radius around its object, for triggers.</summary>
	public class Collider : Component
	{
		public float radius = 0.5f;
	}

	public class Rigidbody : Component
	{
		public void MovePosition(Vector3 position) { transform.position = position; }
	}

	public class CharacterController : Component
	{
		/// <summary>Moves by the given speed over the frame's time, along the ground.</summary>
		public bool SimpleMove(Vector3 speed)
		{
			transform.position = transform.position + new Vector3(speed.x, 0f, speed.z) * Time.deltaTime;
			return true;
		}
	}

	public class Animator : Behaviour
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string tooltip) { }
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Color color = new Color(1, 1, 1, 1);
		public float fillAmount = 1f;
	}
}
