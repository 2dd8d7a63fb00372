/*
 * Runs the level's camera, portal, wall and settings components through single frames of the scene
 * loop and checks where each one ends up. A LevelManager made before every test holds the light
 * mode that CameraFollow and StaticObject react to, so tests set level.lightmode and then run a
 * frame. CameraSwitcher hands one of its CameraTrail segments to a CameraFollow, which keeps the
 * camera's view inside that segment. Preferences is checked as a single instance that saves and
 * reloads through PlayerPrefs, and the gizmo pass is read back from console output.
 */
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest {

	private LevelManager level;

	/// <summary>
	/// Runs after the base constructor has cleared the scene, so each test has exactly one
	/// LevelManager, whose light mode it sets through this field.
	/// </summary>
	public LevelTests ( ) {
		level = new GameObject ("LevelManager").AddComponent<LevelManager> ();
	}

	/// <summary>
	/// An orthographic camera of size 5 on a 4:3 screen: half its view is 6.667 units wide.
	/// </summary>
	private CameraFollow Follow ( Transform target ) {
		GameObject go = new GameObject ("Camera");
		go.transform.position = new Vector3 (0, 0, -10);
		go.AddComponent<Camera> ().orthographic = true;
		CameraFollow follow = go.AddComponent<CameraFollow> ();
		follow.target = target;
		return follow;
	}

	/// <summary>
	/// A segment of the x axis from start to end; the follow keeps the camera's view between these
	/// two values.
	/// </summary>
	private static CameraTrail Trail ( float start, float end ) {
		CameraTrail trail = new GameObject ("Trail").AddComponent<CameraTrail> ();
		trail.position_start = start;
		trail.position_end = end;
		return trail;
	}

	private CameraSwitcher Switcher ( Transform target ) {
		CameraSwitcher switcher = new GameObject ("Switcher").AddComponent<CameraSwitcher> ();
		// Segment 0 ends at 10 and segment 1 starts at 12, leaving a gap, while segments 1 and 2
		// overlap from 18 to 20; the switcher tests rely on both.
		switcher.array = new CameraTrail[] { Trail (0, 10), Trail (12, 20), Trail (18, 30) };
		switcher.camerafollow = Follow (target);
		return switcher;
	}

	[Fact]
	public void CameraFollowEasesInsideItsTrailAndDarkensInBlackout ( ) {
		Transform target = new GameObject ("Target").transform;
		target.position = new Vector3 (10, 0, 0);
		CameraFollow follow = Follow (target);
		follow.trail = Trail (-10, 30);

		// From x = 0 toward a target at 10, one 0.1-second frame moves the camera to 3, 30% of the
		// way, while bounds reports the half view width.
		PlayerLoop.RunFrame (0.1f);
		Assert.Equal (6.6667, follow.bounds, 3);
		Assert.Equal (3, follow.transform.position.x, 4);
		Assert.Equal (new Color (1, 1, 1, 1), follow.camera.backgroundColor);

		target.position = new Vector3 (100, 0, 0);
		// The camera closes on x = 100 but stops where the view's right edge meets the trail end:
		// 30 − 6.667 = 23.333.
		for (int frame = 0; frame < 50; frame++) PlayerLoop.RunFrame (0.1f);
		Assert.Equal (30 - 6.6667, follow.transform.position.x, 3);

		target.position = new Vector3 (-100, 0, 0);
		// In BLACKOUT the background turns black, and the target at −100 pulls the view's left
		// edge to the trail start: −10 + 6.667 = −3.333.
		level.lightmode = LevelManager.LightMode.BLACKOUT;
		PlayerLoop.RunFrame (0.1f);
		Assert.Equal (-10 + 6.6667, follow.transform.position.x, 3);
		Assert.Equal (new Color (0, 0, 0, 1), follow.camera.backgroundColor);

		level.lightmode = LevelManager.LightMode.PRE_BLACKOUT;
		PlayerLoop.RunFrame (0.1f);
		Assert.Equal (new Color (1, 1, 1, 1), follow.camera.backgroundColor);

		// A trail narrower than the view holds the camera at its start edge.
		follow.trail = Trail (0, 10);
		target.position = new Vector3 (10, 0, 0);
		// The trail is 10 wide but the view is 13.333, so both edges cannot fit; the start edge
		// wins and x holds at 0 + 6.667 on every frame.
		for (int frame = 0; frame < 3; frame++) {
			PlayerLoop.RunFrame (0.1f);
			Assert.Equal (6.6667, follow.transform.position.x, 3);
		}
	}

	[Fact]
	public void CameraSwitcherStepsForwardOneSegmentAFrameAndHandsOnTheTrail ( ) {
		Transform target = new GameObject ("Target").transform;
		CameraSwitcher switcher = Switcher (target);

		PlayerLoop.RunFrame (0.1f);
		Assert.Same (switcher.array[0], switcher.camerafollow.trail);

		target.position = new Vector3 (25, 0, 0);
		// At x = 25 the index moves up one segment per frame, 0 to 1, then 1 to 2.
		PlayerLoop.RunFrame (0.1f);
		Assert.Equal (1, switcher.CurrentSwitcher);
		PlayerLoop.RunFrame (0.1f);
		Assert.Equal (2, switcher.CurrentSwitcher);
		// The trail lags the index by one frame: after the frame that reached index 2 the follow
		// still holds segment 1, and segment 2 arrives on the next frame.
		Assert.Same (switcher.array[1], switcher.camerafollow.trail);
		PlayerLoop.RunFrame (0.1f);
		Assert.Equal (2, switcher.CurrentSwitcher);
		Assert.Same (switcher.array[2], switcher.camerafollow.trail);
	}

	[Fact]
	public void CameraSwitcherStepsBackOnlyBeforeThePreviousEndToo ( ) {
		Transform target = new GameObject ("Target").transform;
		CameraSwitcher switcher = Switcher (target);
		switcher.CurrentSwitcher = 2;

		target.position = new Vector3 (15, 0, 0);
		// 15 is before segment 2's start at 18 and also before segment 1's end at 20, so the index
		// steps back to 1.
		PlayerLoop.RunFrame (0.1f);
		Assert.Equal (1, switcher.CurrentSwitcher);

		// Before segment 1's start but past segment 0's end: it stays.
		target.position = new Vector3 (11, 0, 0);
		PlayerLoop.RunFrame (0.1f);
		Assert.Equal (1, switcher.CurrentSwitcher);

		// −5 is before segment 1's start and segment 0's end alike, so the index falls back to 0.
		target.position = new Vector3 (-5, 0, 0);
		PlayerLoop.RunFrame (0.1f);
		PlayerLoop.RunFrame (0.1f);
		Assert.Equal (0, switcher.CurrentSwitcher);
	}

	[Theory]
	[InlineData (4, 10, 10)]	// moves right into the range: put at beta
	[InlineData (6, -10, 0)]	// moves left into the range: put at alfa
	[InlineData (5, 0, 5)]		// no horizontal speed: stays
	[InlineData (-1, 10, 0)]	// reaches alfa.x, not past it: stays
	[InlineData (9.5f, 10, 10.5f)]	// past beta: stays
	public void PortalMovesTheCharacterByItsDirection ( float start, float speed, float expected ) {
		Character character = new GameObject ("Player").AddComponent<Character> ();
		character.transform.position = new Vector3 (start, 0, 0);
		character.linearSpeed = new Vector3 (speed, 0, 0);
		Portal portal = new GameObject ("Portal").AddComponent<Portal> ();
		portal.target = character;
		portal.portal_alfa = new Vector3 (0, 0, 0);
		portal.portal_beta = new Vector3 (10, 0, 0);

		// The expected values include the character's own move of speed × 0.1 in this frame: from
		// −1 at speed 10 it reaches 0, alfa's own x, and stays; from 9.5 it reaches 10.5, past
		// beta.
		PlayerLoop.RunFrame (0.1f);

		Assert.Equal (expected, character.transform.position.x, 4);
	}

	[Theory]
	[InlineData (LevelManager.LightMode.NORMAL, "white", false)]
	[InlineData (LevelManager.LightMode.PRE_BLACKOUT, "black", true)]
	[InlineData (LevelManager.LightMode.BLACKOUT, "black", true)]
	public void StaticObjectFollowsTheLightMode ( LevelManager.LightMode mode, string sprite, bool solid ) {
		GameObject go = new GameObject ("Wall");
		StaticObject wall = go.AddComponent<StaticObject> ();
		wall.renderer = go.AddComponent<SpriteRenderer> ();
		wall.white = Blank ("white", 8, 8);
		wall.black = Blank ("black", 8, 8);
		wall.collisor = go.AddComponent<Collider> ();
		// The collider starts in the opposite state, so the assertion proves the frame set it: on
		// in both blackout modes, off in NORMAL.
		wall.collisor.enabled = !solid;

		level.lightmode = mode;
		PlayerLoop.RunFrame (0.1f);

		Assert.Equal (sprite, wall.renderer.sprite.name);
		Assert.Equal (solid, wall.collisor.enabled);
	}

	[Fact]
	public void StaticObjectWithoutColliderChangesOnlyItsSprite ( ) {
		GameObject go = new GameObject ("Wall");
		StaticObject wall = go.AddComponent<StaticObject> ();
		wall.renderer = go.AddComponent<SpriteRenderer> ();
		// With no collider and no white sprite set, a BLACKOUT frame still swaps the sprite to
		// black.
		wall.black = Blank ("black", 8, 8);

		level.lightmode = LevelManager.LightMode.BLACKOUT;
		PlayerLoop.RunFrame (0.1f);

		Assert.Same (wall.black, wall.renderer.sprite);
	}

	[Fact]
	public void PreferencesKeepsTheFirstInstanceAndItsSavedSettings ( ) {
		Preferences first = new GameObject ("Preferences").AddComponent<Preferences> ();
		// The first instance becomes Instance and starts from these defaults while nothing has
		// been saved to this test's file.
		Assert.Same (first, Preferences.Instance);
		Assert.Equal (LocalizationSystem.Languages.English, Preferences.Language);
		Assert.True (Preferences.Music && Preferences.FX);
		Assert.Equal (1f, Preferences.MusicVolume);
		Assert.Equal (1f, Preferences.FXVolume);

		GameObject copy = new GameObject ("Copy");
		copy.AddComponent<Preferences> ();
		// The second component's GameObject is destroyed, which Unity's object comparison reports
		// as false.
		Assert.False (copy);
		Assert.Same (first, Preferences.Instance);

		Preferences.Music = false;
		Preferences.MusicVolume = 0.25f;
		Preferences.FXVolume = 0.5f;
		Preferences.SaveConfigs ();
		Preferences.Music = true;
		Preferences.MusicVolume = 1;
		// LoadConfigs overwrites the in-memory values with what SaveConfigs wrote, undoing the two
		// changes made after saving.
		Preferences.LoadConfigs ();
		Assert.False (Preferences.Music);
		Assert.Equal (0.25f, Preferences.MusicVolume);

		// A later run of the program reads the same file anew.
		PlayerLoop.ClearScene ();
		PlayerPrefs.path = PlayerPrefs.path;
		Preferences.FXVolume = 1;
		// A new instance in an empty scene reloads the file: FXVolume goes back from 1 to the
		// saved 0.5, and Music stays off.
		Preferences later = new GameObject ("Preferences").AddComponent<Preferences> ();
		Assert.Same (later, Preferences.Instance);
		Assert.False (Preferences.Music);
		Assert.True (Preferences.FX);
		Assert.Equal (0.5f, Preferences.FXVolume);
	}

	[Fact]
	public void PreferencesReadsOnlyASavedOneAsTrue ( ) {
		// After loading with 2 stored under this key, FX reads false.
		PlayerPrefs.SetInt ("2510", 2);
		Preferences.LoadConfigs ();
		Assert.False (Preferences.FX);
	}

	[Fact]
	public void PreferencesLogsTheQualityLevelAndEachResolution ( ) {
		Preferences preferences = new GameObject ("Preferences").AddComponent<Preferences> ();

		string log = Output (preferences.GetVideoSettings);

		// The log opens with the current quality level's name on its own line; each resolution
		// then appears as a line of width x height @ refresh rate Hz.
		Assert.StartsWith (QualitySettings.names[QualitySettings.GetQualityLevel ()] + "\n", log);
		foreach (Resolution resolution in Screen.resolutions) {
			Assert.Contains ("\n" + resolution.width + "x" + resolution.height + "@" + resolution.refreshRate + "Hz\n", log);
		}
	}

	[Fact]
	public void GizmoPassDrawsTheTrailEndsPortalPointsAndUICameraRectangle ( ) {
		CameraTrail trail = Trail (-5, 7);
		trail.transform.position = new Vector3 (1, 2, 0);
		trail.transform.localScale = new Vector3 (1, 3, 1);
		Portal portal = new GameObject ("Portal").AddComponent<Portal> ();
		portal.portal_alfa = new Vector3 (1, 0, 0);
		portal.portal_beta = new Vector3 (4, 0, 0);
		UIR_Camera corners = new GameObject ("Corners").AddComponent<UIR_Camera> ();
		corners.Set (new Vector3 (0, 0, 0), new Vector3 (2, 0, 0), new Vector3 (0, 1, 0), new Vector3 (2, 1, 0));

		// Lines come in draw order: two trail cubes, two portal cubes, then the corner drawing;
		// lines not checked here are skipped.
		string[] lines = Output (PlayerLoop.DrawGizmos).Split ('\n');

		// Trail cubes sit at x = start and x = end, take y from the trail's position, and have
		// edge 3, the trail's y scale.
		Assert.Equal ("Gizmo wire cube RGBA(0.000, 0.000, 1.000, 1.000) at (-5.00, 2.00, 0.00) size (3.00, 3.00, 3.00)", lines[0]);
		Assert.Equal ("Gizmo wire cube RGBA(0.000, 0.000, 1.000, 1.000) at (7.00, 2.00, 0.00) size (3.00, 3.00, 3.00)", lines[1]);
		Assert.Equal ("Gizmo wire cube RGBA(0.000, 1.000, 0.000, 1.000) at (1.00, 0.00, 0.00) size (1.00, 1.00, 1.00)", lines[2]);
		Assert.Equal ("Gizmo wire cube RGBA(0.000, 1.000, 0.000, 1.000) at (4.00, 0.00, 0.00) size (1.00, 1.00, 1.00)", lines[3]);
		// The corner drawing marks (0, 1, 0) with a sphere of radius 0.1 and runs lines along the
		// rectangle's edges, such as (0, 0) to (2, 0) and (2, 0) to (2, 1).
		Assert.Equal ("Gizmo wire sphere RGBA(0.000, 1.000, 1.000, 1.000) at (0.00, 1.00, 0.00) radius 0.1", lines[5]);
		Assert.Equal ("Gizmo line RGBA(0.000, 1.000, 1.000, 1.000) from (0.00, 0.00, 0.00) to (2.00, 0.00, 0.00)", lines[9]);
		Assert.Equal ("Gizmo line RGBA(0.000, 1.000, 1.000, 1.000) from (2.00, 0.00, 0.00) to (2.00, 1.00, 0.00)", lines[11]);
	}
}
