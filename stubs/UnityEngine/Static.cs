// Stand-in for the Unity engine (the host, which is not rebuilt here): time, screen, input,
// randomness, logging, resources and sound, as the game's scripts call them. Input and screen are
// state that the host program sets.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width = 960, height = 640;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static readonly HashSet<string> keysHeld = new HashSet<string>();
		public static readonly HashSet<int> buttonsHeld = new HashSet<int>();
		public static Vector3 mousePosition;

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKey(string name) { return keysHeld.Contains(name); }
		public static bool GetMouseButton(int button) { return buttonsHeld.Contains(button); }
	}

	public static class Random
	{
		static System.Random generator = new System.Random(0);

		public static int seed { set { generator = new System.Random(value); } }

		// The maximum is excluded.
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Resources
	{
		// The file Resources/<path>.* beside the program: a .wav is an AudioClip, any other an image.
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string[] found = Directory.Exists(Path.GetDirectoryName(file)) ? Directory.GetFiles(Path.GetDirectoryName(file), Path.GetFileName(file) + ".*") : new string[0];
			if (found.Length == 0)
				return null;
			Object asset = Path.GetExtension(found[0]) == ".wav" ? (Object)new AudioClip() : new Texture2D();
			asset.name = path;
			return asset;
		}
	}

	// There is no sound device: a played clip is one line of output.
	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
