/*
 * Builds a small scene of plain GameObjects, steps it frame by frame, and prints the state that
 * the level scripts and the UIR widgets leave behind. Main creates the level objects and the Menu
 * and wires them together. It then runs 24 frames of 0.1 s, with a scripted pointer and light mode
 * changes set before each frame. Menu.Update redraws every widget each frame and writes the toggle
 * and slider results straight into the static Preferences values. After the loop Main prints the
 * UI layout, runs the gizmo pass and saves the preferences.
 */
using UnityEngine;

/// <summary>
/// Draws the menu each frame, the way a game script uses the UIR widgets.
/// </summary>
public class Menu : MonoBehaviour {

	/// <summary>
	/// The controller is the panel's own uir_controller, set in Main; Update clears it before any
	/// widget draws.
	/// </summary>
	public UIR_Controller controller;
	public UIR_AutoBox panel;
	public UIR_AutoButton button;
	public UIR_AutoToggle toggle;
	public UIR_AutoSlider slider;
	public UIR_AutoArrayBox arraybox;
	public UIR_AutoStatedButton statedbutton;
	public UIR_AutoText text;
	public UIR_AutoTextBox textbox;
	public UIR_AutoGroup group;

	/// <summary>
	/// The flags hold the latest Draw result of each widget, which Main prints after every frame.
	/// </summary>
	public int clicks;
	public bool buttonClicked, toggleClicked, sliderDragged, statedClicked;

	void Update () {
		controller.Clear ();
		panel.Draw ();
		buttonClicked = button.Draw ();
		if (buttonClicked) {
			clicks++;
			// The Add runs before arraybox.Draw in the same Update, so the frame of the click
			// draws the array box after it.
			arraybox.Add (1);
		}
		arraybox.Draw ();
		// The toggle and the slider get the static Preferences fields by ref, so their Draw can
		// change the game's settings directly; Main reads them after each frame.
		toggleClicked = toggle.Draw (ref Preferences.Music);
		sliderDragged = slider.Draw (ref Preferences.MusicVolume);
		statedClicked = statedbutton.Draw ();
		text.Draw ("Clicks: " + clicks);
		// The format "0.00" gives two decimals, so 0.5 prints as 0.50.
		textbox.Draw ("The music is " + (Preferences.Music ? "on" : "off") + " at volume " + Preferences.MusicVolume.ToString ("0.00"));
		group.Draw ();
	}
}

/// <summary>
/// The engine's part, on the stand-in: builds a small scene as a scene file would, runs the frame
/// loop, moves the pointer, and prints what the project's scripts computed.
/// </summary>
public static class Program {

	/// <summary>
	/// The sprite has a centred pivot at 100 pixels per unit, so a 400x300 sprite is 4x3 world
	/// units around its position.
	/// </summary>
	static Sprite Blank ( string name, int width, int height ) {
		Sprite sprite = Sprite.Create (new Texture2D (width, height), new Rect (0, 0, width, height), new Vector2 (0.5f, 0.5f), 100);
		sprite.name = name;
		return sprite;
	}

	/// <summary>
	/// A null sprite leaves the prefab's SpriteRenderer as it is; the array box passes null because
	/// Set(0) picks its sprite later. Positions are in the same centre-based screen pixels that
	/// Pointer takes.
	/// </summary>
	static T Widget<T> ( GameObject go, string sprite, int width, int height, float x, float y ) where T : UIR_AutoBase {
		if (sprite != null) go.GetComponent<SpriteRenderer> ().sprite = Blank (sprite, width, height);
		T widget = go.GetComponent<T> ();
		widget.Position = new Vector2 (x, y);
		return widget;
	}

	/// <summary>
	/// The pointer over a reference pixel of the 1024x768 screen, counted from its centre.
	/// </summary>
	static void Pointer ( float x, float y, bool down ) {
		// For example, (-250, 150) becomes screen point (262, 534). The pointer and the button
		// stay as set until the next call.
		Input.SetPointer (new Vector3 (512 + x, 384 + y, 0), down);
	}

	static string Place ( Component c ) {
		return c.transform.position + " scale " + c.transform.lossyScale;
	}

	/// <summary>
	/// AddComponent runs Awake at once, so LevelManager and Preferences are set up before the next
	/// line reads them.
	/// </summary>
	public static void Main ( ) {
		LevelManager level = new GameObject ("LevelManager").AddComponent<LevelManager> ();
		Preferences preferences = new GameObject ("Preferences").AddComponent<Preferences> ();
		System.Console.WriteLine ("Preferences loaded: language " + Preferences.Language + ", music " + Preferences.Music + " at " + Preferences.MusicVolume + ", effects " + Preferences.FX + " at " + Preferences.FXVolume);
		System.Console.WriteLine ("Video settings, as Preferences logs them:");
		preferences.GetVideoSettings ();

		Character player = new GameObject ("Player").AddComponent<Character> ();
		// Character alone moves the player 20 x 0.1 = 2 units of x per frame.
		player.linearSpeed = new Vector3 (20, 0, 0);
		Portal portal = new GameObject ("Portal").AddComponent<Portal> ();
		portal.target = player;
		portal.portal_alfa = new Vector3 (30, 0, 0);
		portal.portal_beta = new Vector3 (36, 0, 0);

		// Trail i spans ends[2i] to ends[2i+1]: -5 to 22, 20 to 45 and 40 to 70. The trails
		// overlap on 20 to 22 and on 40 to 45.
		float[] ends = { -5, 22, 20, 45, 40, 70 };
		CameraTrail[] trails = new CameraTrail[3];
		for (int index = 0; index < trails.Length; index++) {
			trails[index] = new GameObject ("CameraTrail" + index).AddComponent<CameraTrail> ();
			trails[index].position_start = ends[index * 2];
			trails[index].position_end = ends[index * 2 + 1];
		}
		CameraSwitcher switcher = new GameObject ("CameraSwitcher").AddComponent<CameraSwitcher> ();
		switcher.array = trails;
		GameObject cameraObject = new GameObject ("Main Camera");
		// With this tag, FindGameObjectWithTag("MainCamera") finds this object.
		cameraObject.tag = "MainCamera";
		cameraObject.transform.position = new Vector3 (0, 0, -10);
		Camera levelCamera = cameraObject.AddComponent<Camera> ();
		levelCamera.orthographic = true;
		CameraFollow follow = cameraObject.AddComponent<CameraFollow> ();
		follow.target = player.transform;
		switcher.camerafollow = follow;

		GameObject wall = new GameObject ("Wall");
		StaticObject staticObject = wall.AddComponent<StaticObject> ();
		staticObject.renderer = wall.AddComponent<SpriteRenderer> ();
		staticObject.white = Blank ("white", 64, 64);
		staticObject.black = Blank ("black", 64, 64);
		// Each frame, Main prints the wall's sprite name and whether its collider is enabled, next
		// to the light mode.
		staticObject.collisor = wall.AddComponent<Collider> ();

		Menu menu = new GameObject ("Menu").AddComponent<Menu> ();
		menu.panel = Widget<UIR_AutoBox> (UIR_Dev.UIC_AutoBox (), "panel", 400, 300, -250, 100);
		menu.controller = menu.panel.uir_controller;
		menu.button = Widget<UIR_AutoButton> (UIR_Dev.UIC_AutoButton (), "button", 128, 48, -250, 150);
		// The toggle starts on the sprite that matches the loaded Music value; its ON and OFF
		// sprites are set just after.
		menu.toggle = Widget<UIR_AutoToggle> (UIR_Dev.UIC_AutoToggle (), Preferences.Music ? "on" : "off", 48, 48, -250, 80);
		menu.toggle.ON = Blank ("on", 48, 48);
		menu.toggle.OFF = Blank ("off", 48, 48);
		menu.slider = Widget<UIR_AutoSlider> (UIR_Dev.UIC_AutoSlider (), "bar", 256, 16, -250, 20);
		menu.slider.thumb_value = new UIR_ThumbValue ();
		// 0.125 and 0.875 of the 256-pixel bar are 32 and 224 pixels from its left end at -378,
		// which gives the usable part from -346 to -154.
		menu.slider.thumb_value.min = 0.125f;
		menu.slider.thumb_value.max = 0.875f;
		menu.slider.thumb.spriteRenderer.sprite = Blank ("thumb", 16, 32);
		// The array box's sprite comes from Set(0), so the array must be assigned before that
		// call.
		menu.arraybox = Widget<UIR_AutoArrayBox> (UIR_Dev.UIC_AutoArrayBox (), null, 0, 0, 0, 150);
		menu.arraybox.array = new Sprite[] { Blank ("red", 64, 64), Blank ("green", 64, 64), Blank ("blue", 64, 64) };
		menu.arraybox.Set (0);
		menu.statedbutton = Widget<UIR_AutoStatedButton> (UIR_Dev.UIC_AutoStatedButton (), "normal", 128, 48, 0, 50);
		UIR_AutoStatedButton stated = menu.statedbutton;
		// Normal reuses the "normal" sprite that Widget just gave the button.
		stated.Normal = stated.spriteRenderer.sprite;
		stated.Hover = Blank ("hover", 128, 48);
		stated.Actived = Blank ("actived", 128, 48);
		stated.Disabled = Blank ("disabled", 128, 48);
		// Text widgets get no sprite, so Widget is not used and only the position is set.
		menu.text = UIR_Dev.UIC_AutoText ().GetComponent<UIR_AutoText> ();
		menu.text.Position = new Vector2 (200, 150);
		menu.textbox = UIR_Dev.UIC_AutoTextBox ().GetComponent<UIR_AutoTextBox> ();
		menu.textbox.Position = new Vector2 (200, 50);
		menu.textbox.CharactersPerLine = 16;
		menu.group = UIR_Dev.UIC_AutoGroup ().GetComponent<UIR_AutoGroup> ();
		menu.group.Position = new Vector2 (250, -200);
		menu.group.Size = new UIR_ElementSize (256, 128);
		UIR_AutoBox grouped = Widget<UIR_AutoBox> (UIR_Dev.UIC_AutoBox (), "grouped", 64, 64, 0, 0);
		// The grouped box at (0, 0) is added to the group's children list.
		menu.group.children.Add (grouped);

		// The pointer is held down over the button in frame 3, the toggle in frame 5, the slider
		// in frames 7 to 9 and the stated button in frame 12. It is released at (0, 0) in frames
		// 4, 6, 10 and 14. With the button up, none of UIR_Base's pointer tests pass.
		for (int frame = 1; frame <= 24; frame++) {
			if (frame == 3) Pointer (-250, 150, true);
			if (frame == 4 || frame == 6 || frame == 10 || frame == 14) Pointer (0, 0, false);
			if (frame == 5) Pointer (-250, 80, true);
			// The bar runs from -378 to -122; its usable part from -346 to -154.
			if (frame == 7) Pointer (-362, 20, true);
			// Frame 8 continues the hold from frame 7, so only IsHolding-style tests see it, not
			// GetMouseButtonDown. -130 lies past the usable end.
			if (frame == 8) Pointer (-130, 20, true);
			// -218 is 128 of the usable 192 pixels from -346, two thirds along.
			if (frame == 9) Pointer (-218, 20, true);
			if (frame == 12) Pointer (0, 50, true);
			if (frame == 10) level.lightmode = LevelManager.LightMode.PRE_BLACKOUT;
			if (frame == 12) level.lightmode = LevelManager.LightMode.BLACKOUT;
			if (frame == 20) level.lightmode = LevelManager.LightMode.NORMAL;

			// Behaviours update in the order they were added, so Menu runs after the level
			// scripts. The lines printed below show the state after the whole frame.
			PlayerLoop.RunFrame (0.1f);

			System.Console.WriteLine (string.Format ("frame {0,2}: {1}, player x {2:F2}, camera x {3:F2}, trail {4}, background {5}, wall {6} collider {7}",
				frame, level.lightmode, player.transform.position.x, cameraObject.transform.position.x, switcher.CurrentSwitcher, levelCamera.backgroundColor,
				staticObject.renderer.sprite.name, staticObject.collisor.enabled ? "on" : "off"));
			System.Console.WriteLine (string.Format ("          button {0} clicks {1} array {2}, toggle {3} music {4}, slider {5} volume {6:F3}, stated {7} {8}, text \"{9}\"",
				menu.buttonClicked, menu.clicks, menu.arraybox.spriteRenderer.sprite.name, menu.toggleClicked, Preferences.Music,
				menu.sliderDragged, Preferences.MusicVolume, menu.statedClicked, stated.spriteRenderer.sprite.name, menu.text.GetText ()));
		}

		UIR_Controller controller = menu.controller;
		System.Console.WriteLine ("UI: screen " + controller.screenCast + ", scaleScreen " + controller.scaleScreen + ", scalePixel " + controller.scalePixel.x.ToString ("F5") + " x " + controller.scalePixel.y.ToString ("F5"));
		System.Console.WriteLine ("UI: level camera culling mask " + levelCamera.cullingMask + ", UI camera culling mask " + controller.UICamera.cullingMask);
		System.Console.WriteLine ("UI: panel at " + Place (menu.panel) + ", button at " + Place (menu.button));
		System.Console.WriteLine ("UI: slider at " + Place (menu.slider) + ", thumb at " + Place (menu.slider.thumb));
		// The newlines are shown as "|" so the text box stays on one output line.
		System.Console.WriteLine ("UI: text at " + Place (menu.text) + " anchor " + menu.text.GetComponent<TextMesh> ().anchor + ", text box \"" + menu.textbox.GetText ().Replace ("\n", "|") + "\"");
		System.Console.WriteLine ("UI: group at " + Place (menu.group) + ", quad " + Place (menu.group.quad.GetComponent<MeshFilter> ()) + ", source " + menu.group.sourceRect.width + "x" + menu.group.sourceRect.height + ", grouped box at " + Place (grouped));

		// The gizmo pass calls OnDrawGizmos on every behaviour, and each shape is printed as one
		// line.
		PlayerLoop.DrawGizmos ();
		// The save runs after the frames, so it stores any Music and MusicVolume that the toggle
		// and the slider wrote.
		Preferences.SaveConfigs ();
		System.Console.WriteLine ("Preferences saved: music " + Preferences.Music + " at " + Preferences.MusicVolume);
	}
}
