// Stand-in for the Unity engine (4.x API): transforms, animation, sound, GUI, input, time, application, player prefs and log, keeping what the scripts did for the host to read.
// Left out: physics, rendering and GUI drawing, sound output, animation clips and blending, parenting; the web page (Kongregate) runs no JavaScript: its calls are kept.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 operator * (Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
		public static float Distance (Vector3 a, Vector3 b) => (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localEulerAngles;	// degrees: roll (z), then pitch (x), then yaw (y)

		public Quaternion rotation {
			get => new Quaternion { eulerAngles = localEulerAngles };
			set => localEulerAngles = value.eulerAngles;
		}

		public void Rotate (Vector3 eulers) {
			localEulerAngles = new Vector3(Angle(localEulerAngles.x + eulers.x), Angle(localEulerAngles.y + eulers.y), Angle(localEulerAngles.z + eulers.z));
		}

		public void LookAt (Transform target) {
			LookAt(target.position);
		}

		public void LookAt (Vector3 point) {
			double x = point.x - position.x, y = point.y - position.y, z = point.z - position.z;
			localEulerAngles = new Vector3(Angle(-Math.Atan2(y, Math.Sqrt(x * x + z * z)) * 180 / Math.PI), Angle(Math.Atan2(x, z) * 180 / Math.PI), 0);
		}

		public void Translate (float x, float y, float z) {
			Translate(new Vector3(x, y, z));
		}

		public void Translate (Vector3 translation, Space relativeTo = Space.Self) {
			Vector3 d = relativeTo == Space.World ? translation : TransformDirection(translation);
			position = new Vector3(position.x + d.x, position.y + d.y, position.z + d.z);
		}

		public Vector3 TransformDirection (Vector3 v) {
			double r = localEulerAngles.z * Math.PI / 180, p = localEulerAngles.x * Math.PI / 180, w = localEulerAngles.y * Math.PI / 180;
			double x = v.x * Math.Cos(r) - v.y * Math.Sin(r), y = v.x * Math.Sin(r) + v.y * Math.Cos(r);
			double z = y * Math.Sin(p) + v.z * Math.Cos(p);
			return new Vector3((float)(x * Math.Cos(w) + z * Math.Sin(w)), (float)(y * Math.Cos(p) - v.z * Math.Sin(p)), (float)(z * Math.Cos(w) - x * Math.Sin(w)));
		}

		static float Angle (double degrees) => (float)((degrees % 360 + 360) % 360);
	}

	public enum WrapMode { Loop, ClampForever }

	public class AnimationClip : Object { }

	public class AnimationState
	{
		public WrapMode wrapMode;
		public int layer;
	}

	public class Animation : Component
	{
		public WrapMode wrapMode;
		string playing;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		/// <summary>
		/// An unknown name gets a fresh state here; Unity gives null for a clip the Animation
		/// doesn't have.
		/// </summary>
		public AnimationState this[string name] => states.TryGetValue(name, out AnimationState s) ? s : states[name] = new AnimationState();

		/// <summary>
		/// Always returns true and plays any name, while Unity returns false and plays nothing when
		/// there is no such clip.
		/// </summary>
		public bool Play (string animation) {
			playing = animation;
			return true;
		}

		public void CrossFade (string animation) {
			playing = animation;
		}

		public void Stop () {
			playing = null;
		}

		public bool IsPlaying (string name) => playing == name;
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }
		public List<AudioClip> oneShots { get; } = new List<AudioClip>();

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip, float volumeScale = 1) {
			oneShots.Add(clip);
		}
	}

	public struct Color
	{
		public float r, g, b;

		public Color (float r, float g, float b) {
			this.r = r;
			this.g = g;
			this.b = b;
		}

		public static Color red => new Color(1, 0, 0);
		public static Color green => new Color(0, 1, 0);
		public static Color white => new Color(1, 1, 1);
		public static Color yellow => new Color(1, 0.92f, 0.016f);
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material { get; } = new Material();
	}

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GUIStyle { }

	public static class GUI
	{
		public static Color color;

		public static void Box (Rect position, string text, GUIStyle style = null) {
			Host.texts.Add(text);
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			Host.texts.Add(text);
		}

		public static bool Button (Rect position, string text) => Host.click is Vector3 c && c.x >= position.x && c.x < position.x + position.width && c.y >= position.y && c.y < position.y + position.height;
	}

	public static class Screen
	{
		/// <summary>
		/// A settable field fixed at 800 in this stub; Unity's Screen.width is read-only and gives
		/// the real window width.
		/// </summary>
		public static int width = 800;
		public static bool showCursor = true, lockCursor;
	}

	public enum KeyCode { R }

	public static class Input
	{
		public static bool GetKey (string name) => Host.held.Contains(name);
		public static bool GetKeyDown (KeyCode key) => Host.keys.Contains(key);
		public static bool GetMouseButtonDown (int button) => Host.buttons.Contains(button);
	}

	public static class Time
	{
		/// <summary>
		/// Settable here and set by the host each frame; in Unity Time.deltaTime is read-only.
		/// </summary>
		public static float deltaTime;
	}

	public static class Application
	{
		public static void LoadLevel (string name) {
			Host.pending = name;
		}

		public static void Quit () {
			Host.quit = true;
		}

		public static void ExternalEval (string script) {
			Host.page.Add(script);
		}

		/// <summary>
		/// Arguments are joined by their ToString, so a string goes in without quotes; Unity turns
		/// each argument into a JavaScript value and quotes strings.
		/// </summary>
		public static void ExternalCall (string functionName, params object[] args) {
			Host.page.Add(functionName + "(" + string.Join(", ", args) + ")");
		}
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}

		public static int GetInt (string key) => ints.TryGetValue(key, out int value) ? value : 0;
	}

	public static class Debug
	{
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}
}
