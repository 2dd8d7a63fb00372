// Stand-in for the Unity engine, which is not on these machines: input, the display, settings,
// saved preferences, layers, time and logging, written from what the project's scripts, the
// example and the tests call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace UnityEngine {

	public class ExecuteInEditMode : Attribute { }

	public class HideInInspector : Attribute { }

	public static class Application {

		/// <summary>
		/// The stand-in has no editor: it is always playing.
		/// </summary>
		public static bool isPlaying { get { return true; } }
	}

	public static class Time {

		public static float deltaTime { get; internal set; }
	}

	public static class Debug {

		public static void Log ( object message ) {
			Console.WriteLine (message);
		}
	}

	/// <summary>
	/// The pointer, with its left button; the stand-in has no device, so it is set by a call.
	/// </summary>
	public static class Input {

		private static bool down;
		private static bool downLastFrame;

		public static Vector3 mousePosition { get; private set; }

		public static bool GetMouseButton ( int button ) {
			return button == 0 && down;
		}

		/// <summary>
		/// True only in the first frame that the button is down.
		/// </summary>
		public static bool GetMouseButtonDown ( int button ) {
			return GetMouseButton (button) && !downLastFrame;
		}

		/// <summary>
		/// Stand-in only: moves the pointer to a screen point and holds or frees the button.
		/// </summary>
		public static void SetPointer ( Vector3 position, bool buttonDown ) {
			mousePosition = position;
			down = buttonDown;
		}

		internal static void EndFrame ( ) {
			downLastFrame = down;
		}
	}

	public struct Resolution {

		public int width;
		public int height;
		public int refreshRate;
	}

	/// <summary>
	/// The stand-in's display: 1024x768 until SetResolution, with the modes it offers.
	/// </summary>
	public static class Screen {

		private static int displayWidth = 1024;
		private static int displayHeight = 768;

		public static int width { get { return displayWidth; } }
		public static int height { get { return displayHeight; } }

		public static Resolution[] resolutions {
			get {
				return new Resolution[] {
					new Resolution { width = 800, height = 600, refreshRate = 60 },
					new Resolution { width = 1024, height = 768, refreshRate = 60 },
					new Resolution { width = 1920, height = 1080, refreshRate = 60 }
				};
			}
		}

		public static void SetResolution ( int width, int height, bool fullscreen ) {
			displayWidth = width;
			displayHeight = height;
		}
	}

	/// <summary>
	/// The engine's default quality levels, at the level a new project starts on.
	/// </summary>
	public static class QualitySettings {

		public static string[] names = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };

		public static int GetQualityLevel ( ) {
			return 3;
		}
	}

	/// <summary>
	/// Kept in a file, written at each change, so that saved settings outlast the program.
	/// </summary>
	public static class PlayerPrefs {

		private static string file = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "unity3d", "PlayerPrefs.txt");
		private static Dictionary<string, object> values;

		/// <summary>
		/// Stand-in only: the file the settings are kept in; setting it reads them anew from there.
		/// </summary>
		public static string path {
			get { return file; }
			set {
				file = value;
				values = null;
			}
		}

		public static int GetInt ( string key, int defaultValue ) {
			object value;
			return Values.TryGetValue (key, out value) && value is int ? (int)value : defaultValue;
		}

		public static float GetFloat ( string key, float defaultValue ) {
			object value;
			return Values.TryGetValue (key, out value) && value is float ? (float)value : defaultValue;
		}

		public static void SetInt ( string key, int value ) {
			Set (key, value);
		}

		public static void SetFloat ( string key, float value ) {
			Set (key, value);
		}

		private static Dictionary<string, object> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, object> ();
					if (File.Exists (file)) {
						foreach (string line in File.ReadAllLines (file)) {
							string[] parts = line.Split ('\t');
							if (parts[1] == "int") values[parts[0]] = int.Parse (parts[2], CultureInfo.InvariantCulture);
							else values[parts[0]] = float.Parse (parts[2], CultureInfo.InvariantCulture);
						}
					}
				}
				return values;
			}
		}

		private static void Set ( string key, object value ) {
			Values[key] = value;
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, object> pair in values) {
				lines.Add (pair.Key + "\t" + (pair.Value is int ? "int" : "float") + "\t" + Convert.ToString (pair.Value, CultureInfo.InvariantCulture));
			}
			Directory.CreateDirectory (Path.GetDirectoryName (file));
			File.WriteAllLines (file, lines);
		}
	}

	public struct LayerMask {

		private static string[] names;

		/// <summary>
		/// The layer's number from the project's ProjectSettings/TagManager.asset; -1 for a name it
		/// does not hold.
		/// </summary>
		public static int NameToLayer ( string layerName ) {
			if (names == null) {
				names = new string[32];
				foreach (string line in File.ReadAllLines (Path.Combine (AppContext.BaseDirectory, "ProjectSettings", "TagManager.asset"))) {
					Match match = Regex.Match (line, @"Layer (\d+): (\S.*)$");
					if (match.Success) names[int.Parse (match.Groups[1].Value)] = match.Groups[2].Value.Trim ();
				}
			}
			return Array.IndexOf (names, layerName);
		}
	}
}
