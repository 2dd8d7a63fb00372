using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's scene is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene, with its own saved settings file.
/// </summary>
public abstract class SceneTest : IDisposable {

	protected SceneTest ( ) {
		PlayerLoop.ClearScene ();
		PlayerPrefs.path = Path.Combine (Path.GetTempPath (), "prefs-" + Guid.NewGuid () + ".txt");
	}

	public void Dispose ( ) {
		File.Delete (PlayerPrefs.path);
	}

	protected static Sprite Blank ( string name, int width, int height ) {
		Sprite sprite = Sprite.Create (new Texture2D (width, height), new Rect (0, 0, width, height), new Vector2 (0.5f, 0.5f), 100);
		sprite.name = name;
		return sprite;
	}

	/// <summary>
	/// The pointer over a reference pixel of the 1024x768 screen, counted from its centre.
	/// </summary>
	protected static void Pointer ( float x, float y, bool down ) {
		Input.SetPointer (new Vector3 (512 + x, 384 + y, 0), down);
	}

	protected static string Output ( Action action ) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}
}
