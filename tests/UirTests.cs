/*
 * Exercises the UIR widgets through single frames of the scene loop and checks where each lands in
 * world space, measured in reference pixels of a 1024x768 screen. UIR_Dev builds each widget;
 * Widget gives it a blank sprite of a chosen pixel size and a position from the screen centre, and
 * the first frame lets the controller lay it out. Buttons, toggles and sliders are then driven by
 * Pointer and by calling their Draw methods directly, with frames run in between to see how a held
 * press reads. Groups are checked for the camera, render target and quad that show their children.
 */
using System;
using UnityEngine;
using Xunit;

public class UirTests : SceneTest {

	/// <summary>
	/// World units per reference pixel on the 1024x768 screen, with the UI camera's size 1.
	/// </summary>
	private const float Pixel = 2f / 768;

	/// <summary>
	/// Sizes the widget through its sprite, a blank width x height image at 100 pixels per unit
	/// named after the GameObject, then sets its position in reference pixels from the screen
	/// centre.
	/// </summary>
	private static T Widget<T> ( GameObject go, int width, int height, float x, float y ) where T : UIR_AutoBase {
		go.GetComponent<SpriteRenderer> ().sprite = Blank (go.name, width, height);
		T widget = go.GetComponent<T> ();
		widget.Position = new Vector2 (x, y);
		return widget;
	}

	private static void AssertAt ( float x, float y, Vector3 actual, int precision = 5 ) {
		Assert.Equal (x, actual.x, precision);
		Assert.Equal (y, actual.y, precision);
	}

	[Fact]
	public void ControllerLaysOutOnTheFirstFrameAndWhenTheScreenChanges ( ) {
		Camera level = new GameObject ("LevelCamera").AddComponent<Camera> ();
		GameObject system = UIR_Dev.CreateSystem ();
		UIR_Controller controller = system.GetComponent<UIR_Controller> ();
		// CreateSystem puts the controller and its UI camera on layer 8, and the UI camera renders
		// that layer alone.
		Assert.Equal (8, system.layer);
		Assert.Equal (8, controller.UICamera.gameObject.layer);
		Assert.Equal (1 << 8, controller.UICamera.cullingMask);
		UIR_AutoBox box = Widget<UIR_AutoBox> (UIR_Dev.UIC_AutoBox (), 64, 32, 100, 50);
		box.gameObject.SetActive (false);
		UIR_AutoText text = UIR_Dev.UIC_AutoText ().GetComponent<UIR_AutoText> ();

		// The first frame reactivates the inactive box, removes layer 8 from the level camera's
		// mask, and records the 1024x768 screen with one reference pixel equal to 2/768 units on
		// both axes.
		PlayerLoop.RunFrame (0.1f);
		Assert.True (box.gameObject.activeSelf);
		Assert.Equal (~(1 << 8), level.cullingMask);
		Assert.Equal (1 << 8, controller.UICamera.cullingMask);
		Assert.Equal (new Vector2 (1024, 768), controller.screenCast);
		Assert.Equal (Pixel, controller.scalePixel.x, 6);
		Assert.Equal (Pixel, controller.scalePixel.y, 6);
		// pos00 is the lower-left corner of the UI view: half height 1 times the 4:3 aspect gives
		// x = −4/3.
		AssertAt (-4f / 3, -1, controller.UICamera.GetComponent<UIR_Camera> ().pos00);
		AssertAt (100 * Pixel, 50 * Pixel, box.transform.position);

		// Doubling only the width sets scaleScreen to (2, 1): the horizontal pixel scale doubles,
		// the view reaches −8/3, and the box's x doubles to 200 reference pixels while y stays 50.
		Screen.SetResolution (2048, 768, false);
		PlayerLoop.RunFrame (0.1f);
		Assert.Equal (new Vector2 (2, 1), controller.scaleScreen);
		Assert.Equal (2 * Pixel, controller.scalePixel.x, 6);
		AssertAt (-8f / 3, -1, controller.UICamera.GetComponent<UIR_Camera> ().pos00);
		AssertAt (200 * Pixel, 50 * Pixel, box.transform.position);

		controller.Clear ();
		Assert.False (box.renderer.enabled || text.renderer.enabled);
		controller.DrawAll ();
		Assert.True (box.renderer.enabled && text.renderer.enabled);
	}

	[Theory]
	[InlineData (UIR_Base.PivotMode.Center, 0, 0)]
	[InlineData (UIR_Base.PivotMode.Upper_Left, 1, -1)]
	[InlineData (UIR_Base.PivotMode.Upper_Right, -1, -1)]
	[InlineData (UIR_Base.PivotMode.Upper, 0, -1)]
	[InlineData (UIR_Base.PivotMode.Botton, 0, 1)]
	[InlineData (UIR_Base.PivotMode.Botton_Left, 1, 1)]
	[InlineData (UIR_Base.PivotMode.Botton_Right, -1, 1)]
	[InlineData (UIR_Base.PivotMode.Left, 1, 0)]
	[InlineData (UIR_Base.PivotMode.Right, -1, 0)]
	public void BoxIsPlacedOnTheScreenByPositionPivotAndLayer ( UIR_Base.PivotMode pivot, int right, int up ) {
		UIR_AutoBox box = Widget<UIR_AutoBox> (UIR_Dev.UIC_AutoBox (), 64, 32, 100, 50);
		box.pivotmode = pivot;
		box.layer = UIR_Base.Layer.layer_20;
		// A size of 0 on an axis is filled from the sprite, so y becomes 32 while x is set to 128,
		// and the rendered bounds follow both.
		box.Size = new UIR_ElementSize (128, 0);

		PlayerLoop.RunFrame (0.1f);

		Assert.Equal (32, box.Size.y);
		Assert.Equal (128 * Pixel, box.renderer.bounds.size.x, 5);
		Assert.Equal (32 * Pixel, box.renderer.bounds.size.y, 5);
		// The pivot shifts the box by half its size from the given position, 64 = 128 / 2 across
		// and 16 = 32 / 2 vertically, with signs from the table; Upper_Left puts the centre 64
		// right and 16 down.
		AssertAt ((100 + 64 * right) * Pixel, (50 + 16 * up) * Pixel, box.transform.position);
		Assert.Equal (0, box.transform.position.z, 5);
	}

	[Theory]
	[InlineData (UIR_Base.PivotMode.Center, 0, 0)]
	[InlineData (UIR_Base.PivotMode.Upper_Left, -0.75f, -0.75f)]
	[InlineData (UIR_Base.PivotMode.Upper_Right, 0.75f, -0.75f)]
	[InlineData (UIR_Base.PivotMode.Upper, 0, -0.75f)]
	[InlineData (UIR_Base.PivotMode.Botton, 0, 0.75f)]
	[InlineData (UIR_Base.PivotMode.Botton_Left, -0.75f, 0.75f)]
	[InlineData (UIR_Base.PivotMode.Botton_Right, 0.75f, 0.75f)]
	[InlineData (UIR_Base.PivotMode.Left, -0.75f, 0)]
	[InlineData (UIR_Base.PivotMode.Right, 0.75f, 0)]
	public void BoxIsPlacedAgainstItsParentElement ( UIR_Base.PivotMode pivot, float x, float y ) {
		UIR_AutoBox panel = Widget<UIR_AutoBox> (UIR_Dev.UIC_AutoBox (), 200, 100, 0, 0);
		UIR_AutoBox box = Widget<UIR_AutoBox> (UIR_Dev.UIC_AutoBox (), 50, 50, 10, 20);
		box.transform.parent = panel.transform;
		box.pivotmode = pivot;

		PlayerLoop.RunFrame (0.1f);

		// The panel's local units are 100 reference pixels: its half size is (1, 0.5), the box's 0.25.
		Assert.Equal (Vector3.one, box.transform.localScale);
		// Position (10, 20) becomes (0.1, 0.2) in the panel's units, added to the pivot offset;
		// for Upper_Left, x = −1 + 0.25, the panel's left edge plus the box's half width.
		AssertAt (x + 0.1f, y + 0.2f, box.transform.localPosition);
		Assert.Equal (-0.2f, box.transform.localPosition.z, 5);
	}

	[Theory]
	[InlineData (2048, 768, UIR_Base.ScaleMode.ScaleToFit, 2, 1)]
	[InlineData (2048, 768, UIR_Base.ScaleMode.Quadratic, 1, 1)]
	[InlineData (768, 1024, UIR_Base.ScaleMode.Quadratic, 0.5625f, 0.5625f)]
	public void BoxScaleModeChoosesTheScreenAxes ( int width, int height, UIR_Base.ScaleMode mode, float x, float y ) {
		Screen.SetResolution (width, height, false);
		UIR_AutoBox box = Widget<UIR_AutoBox> (UIR_Dev.UIC_AutoBox (), 64, 32, 0, 0);
		box.scalemode = mode;

		PlayerLoop.RunFrame (0.1f);

		// Scale is the factor times 100 × Pixel, since one sprite unit is 100 reference pixels;
		// ScaleToFit takes each axis on its own, 2 and 1 at 2048x768, while Quadratic gives both
		// axes one factor.
		Assert.Equal (x * 100 * Pixel, box.transform.localScale.x, 5);
		Assert.Equal (y * 100 * Pixel, box.transform.localScale.y, 5);
	}

	[Fact]
	public void ButtonReportsAClickOverItWhileEnabled ( ) {
		UIR_AutoButton button = Widget<UIR_AutoButton> (UIR_Dev.UIC_AutoButton (), 128, 48, -200, 100);
		PlayerLoop.RunFrame (0.1f);
		button.uir_controller.Clear ();

		// 60 and −20 from the button's centre fall inside its half size of 64 by 24, so a new
		// press there makes Draw report a click and show the renderer that Clear hid.
		Pointer (-200 + 60, 100 - 20, true);
		Assert.True (button.Draw ());
		Assert.True (button.renderer.enabled);
		// After a frame, the same held press no longer counts as a click.
		PlayerLoop.RunFrame (0.1f);
		Assert.False (button.Draw ());

		Pointer (-200 + 70, 100, false);
		PlayerLoop.RunFrame (0.1f);
		Pointer (-200 + 70, 100, true);
		Assert.False (button.Draw ());
		Pointer (-200, 100, true);
		// Disabling makes Draw return false even for a press at the centre; re-enabling before any
		// frame runs lets the same press report a click.
		button.buttonEnabled = false;
		Assert.False (button.Draw ());
		button.buttonEnabled = true;
		Assert.True (button.Draw ());
	}

	[Fact]
	public void StatedButtonShowsItsState ( ) {
		UIR_AutoStatedButton button = Widget<UIR_AutoStatedButton> (UIR_Dev.UIC_AutoStatedButton (), 128, 48, 0, 0);
		button.Normal = Blank ("normal", 128, 48);
		button.Hover = Blank ("hover", 128, 48);
		button.Actived = Blank ("actived", 128, 48);
		button.Disabled = Blank ("disabled", 128, 48);
		PlayerLoop.RunFrame (0.1f);

		// Draw picks the sprite: Actived on a new press, Hover while the press is held into the
		// next frame, Normal once the pointer is up, Disabled when buttonEnabled is off.
		Pointer (0, 0, true);
		Assert.True (button.Draw ());
		Assert.Same (button.Actived, button.spriteRenderer.sprite);
		PlayerLoop.RunFrame (0.1f);
		Assert.False (button.Draw ());
		Assert.Same (button.Hover, button.spriteRenderer.sprite);
		Pointer (0, 0, false);
		Assert.False (button.Draw ());
		Assert.Same (button.Normal, button.spriteRenderer.sprite);

		PlayerLoop.RunFrame (0.1f);
		Pointer (0, 0, true);
		button.buttonEnabled = false;
		Assert.False (button.Draw ());
		Assert.Same (button.Disabled, button.spriteRenderer.sprite);
	}

	[Fact]
	public void ToggleFlipsOnAClickAndShowsItsState ( ) {
		UIR_AutoToggle toggle = Widget<UIR_AutoToggle> (UIR_Dev.UIC_AutoToggle (), 48, 48, 0, 0);
		toggle.ON = Blank ("on", 48, 48);
		toggle.OFF = Blank ("off", 48, 48);
		PlayerLoop.RunFrame (0.1f);
		bool value = false;

		// Without a press Draw returns false and leaves value alone; a new press flips it to true
		// and shows ON, and holding into the next frame does not flip it back.
		Assert.False (toggle.Draw (ref value));
		Assert.False (value);
		Assert.Same (toggle.OFF, toggle.spriteRenderer.sprite);
		Pointer (0, 0, true);
		Assert.True (toggle.Draw (ref value));
		Assert.True (value);
		Assert.Same (toggle.ON, toggle.spriteRenderer.sprite);
		PlayerLoop.RunFrame (0.1f);
		toggle.Draw (ref value);
		Assert.True (value);

		// The bool overload only shows the given state, and with no new press it returns false.
		Assert.False (toggle.Draw (false));
		Assert.Same (toggle.OFF, toggle.spriteRenderer.sprite);
		toggle.Draw (true);
		Assert.Same (toggle.ON, toggle.spriteRenderer.sprite);
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void SliderSetsTheValueAlongTheUsablePartOfTheBar ( bool vertical ) {
		UIR_AutoSlider slider = Widget<UIR_AutoSlider> (UIR_Dev.UIC_AutoSlider (), vertical ? 16 : 256, vertical ? 256 : 16, 100, -50);
		slider.thumb_value = new UIR_ThumbValue { min = 0.125f, max = 0.875f };
		slider.thumb.spriteRenderer.sprite = Blank ("thumb", 16, 16);
		PlayerLoop.RunFrame (0.1f);
		float value = 0.3f;

		// Pointer offsets along the bar, and the values they give: before the usable part, its
		// middle, three quarters, and past its end.
		float[,] steps = { { -112, 0 }, { 0, 0.5f }, { 48, 0.75f }, { 120, 1 } };
		for (int step = 0; step < steps.GetLength (0); step++) {
			Pointer (vertical ? 100 : 100 + steps[step, 0], vertical ? -50 + steps[step, 0] : -50, true);
			Assert.True (slider.Draw (ref value, vertical));
			Assert.Equal (steps[step, 1], value, 4);
			Vector3 thumb = slider.thumb.transform.position - slider.transform.position;
			// The thumb's offset from the bar centre follows the value over the same span: at 0.75
			// it is (−0.375 + 0.5625) × 256 = 48 pixels, and the other axis stays 0.
			Assert.Equal ((-0.375f + 0.75f * value) * 256 * Pixel, vertical ? thumb.y : thumb.x, 5);
			Assert.Equal (0, vertical ? thumb.x : thumb.y, 5);
		}

		Pointer (100, -50, false);
		// With the pointer up, Draw returns false and keeps the last value.
		Assert.False (slider.Draw (ref value, vertical));
		Assert.Equal (1, value);
	}

	[Fact]
	public void ArrayBoxWrapsAndKeepsItsIndexOutOfRange ( ) {
		UIR_AutoArrayBox box = Widget<UIR_AutoArrayBox> (UIR_Dev.UIC_AutoArrayBox (), 8, 8, 0, 0);
		box.array = new Sprite[] { Blank ("a", 8, 8), Blank ("b", 8, 8), Blank ("b", 16, 16) };

		// Add and Sub wrap over the length 3: 0 + 2 = 2, 2 + 2 = 4 gives 1, 1 − 2 = −1 gives 2;
		// Set with an index outside 0..2 changes nothing.
		box.Add (2);
		Assert.Equal (2, box.Current);
		box.Add (2);
		Assert.Equal (1, box.Current);
		box.Sub (2);
		Assert.Equal (2, box.Current);
		box.Set (3);
		Assert.Equal (2, box.Current);
		box.Set (-1);
		Assert.Equal (2, box.Current);
		// Set by name takes the first match, index 1, and shows its sprite, though a second sprite
		// is also named b; an unknown name changes nothing.
		box.Set ("b");
		Assert.Equal (1, box.Current);
		Assert.Same (box.array[1], box.spriteRenderer.sprite);
		box.Set ("none");
		Assert.Equal (1, box.Current);
	}

	[Fact]
	public void ArrayButtonWrapsLogsOutOfRangeAndReportsAClick ( ) {
		GameObject go = UIR_Dev.UIC_AutoArrayButton ();
		UIR_AutoArrayButton button = Widget<UIR_AutoArrayButton> (go, 32, 32, 0, 0);
		button.array = new Sprite[] { Blank ("a", 32, 32), Blank ("b", 32, 32), Blank ("c", 32, 32) };
		PlayerLoop.RunFrame (0.1f);

		// 0 − 1 wraps to 2, and 2 + 4 = 6 wraps to 0.
		button.Sub (1);
		Assert.Equal (2, button.Current);
		button.Add (4);
		Assert.Equal (0, button.Current);
		// An out-of-range Set writes this one line to the console and keeps Current.
		Assert.Equal ("UIR_AutoArrayButton Set [7] is out of range.\n", Output (() => button.Set (7)));
		Assert.Equal (0, button.Current);
		button.Set ("c");
		Assert.Same (button.array[2], button.spriteRenderer.sprite);

		Assert.False (button.Draw ());
		Pointer (10, -10, true);
		Assert.True (button.Draw ());
	}

	[Fact]
	public void TextShowsItsTextAndIsPlacedOnTheScreen ( ) {
		UIR_AutoText text = UIR_Dev.UIC_AutoText ().GetComponent<UIR_AutoText> ();
		TextMesh mesh = text.GetComponent<TextMesh> ();
		Assert.Equal ("label", text.GetText ());
		text.Position = new Vector2 (100, 50);

		PlayerLoop.RunFrame (0.1f);
		text.uir_controller.Clear ();
		// Draw sets the text and shows the renderer that Clear hid; SetText and color write
		// straight through to the TextMesh.
		text.Draw ("Score");
		Assert.Equal ("Score", text.GetText ());
		Assert.True (text.renderer.enabled);
		text.SetText ("Lives");
		Assert.Equal ("Lives", mesh.text);
		text.color = new Color (1, 0, 0, 1);
		Assert.Equal (new Color (1, 0, 0, 1), mesh.color);

		AssertAt (100 * Pixel, 50 * Pixel, text.transform.position);
		// At 1024x768 the text sits at z 3.8 with character size 0.02 × 4/3, font size 40, and the
		// centred anchor of the default pivot.
		Assert.Equal (3.8f, text.transform.position.z, 5);
		Assert.Equal (0.02f * 4 / 3, mesh.characterSize, 5);
		Assert.Equal (40, mesh.fontSize);
		Assert.Equal (TextAnchor.MiddleCenter, mesh.anchor);
	}

	[Theory]
	[InlineData (UIR_Base.PivotMode.Upper_Left, TextAnchor.UpperLeft, -1, -0.5f)]
	[InlineData (UIR_Base.PivotMode.Upper_Right, TextAnchor.UpperRight, 1, -0.5f)]
	[InlineData (UIR_Base.PivotMode.Upper, TextAnchor.UpperCenter, 0, -0.5f)]
	[InlineData (UIR_Base.PivotMode.Botton, TextAnchor.LowerCenter, 0, 0.5f)]
	[InlineData (UIR_Base.PivotMode.Botton_Left, TextAnchor.LowerLeft, -1, 0.5f)]
	[InlineData (UIR_Base.PivotMode.Botton_Right, TextAnchor.LowerRight, 1, 0.5f)]
	[InlineData (UIR_Base.PivotMode.Left, TextAnchor.MiddleLeft, -1, 0)]
	[InlineData (UIR_Base.PivotMode.Right, TextAnchor.MiddleRight, 1, 0)]
	public void TextIsAnchoredByPivotAndPlacedOnItsParentByRelativePivot ( UIR_Base.PivotMode pivot, TextAnchor anchor, float x, float y ) {
		UIR_AutoBox panel = Widget<UIR_AutoBox> (UIR_Dev.UIC_AutoBox (), 200, 100, 0, 0);
		UIR_AutoText text = UIR_Dev.UIC_AutoText ().GetComponent<UIR_AutoText> ();
		text.transform.parent = panel.transform;
		text.pivotmode = pivot;
		// One pivot sets both the text anchor and, as the relative pivot, the point on the panel
		// where the text sits; the panel's half size is (1, 0.5) in its local units, so x is −1, 0
		// or 1 and y −0.5, 0 or 0.5.
		text.relativepivot = pivot;

		PlayerLoop.RunFrame (0.1f);

		Assert.Equal (anchor, text.GetComponent<TextMesh> ().anchor);
		AssertAt (x, y, text.transform.localPosition);
	}

	[Theory]
	[InlineData ("the quick brown fox", 10, "the quick|brown fox")]
	[InlineData ("a extraordinarily b", 5, "a|extraordinarily|b")]
	[InlineData ("", 5, "")]
	public void TextBoxWrapsWordsAtCharactersPerLine ( string input, int perLine, string expected ) {
		UIR_AutoTextBox box = UIR_Dev.UIC_AutoTextBox ().GetComponent<UIR_AutoTextBox> ();
		box.CharactersPerLine = perLine;

		// Words are joined by spaces while a line stays within perLine characters: "the quick" is
		// 9, and adding "brown" would make 15. A longer word gets a line of its own, and empty
		// input gives empty text.
		box.Draw (input);

		Assert.Equal (expected.Replace ("|", Environment.NewLine), box.GetText ());
	}

	[Fact]
	public void GroupShowsItsRenderTargetAndPlacesItsChildrenAtItsCamera ( ) {
		UIR_AutoGroup group = UIR_Dev.UIC_AutoGroup ().GetComponent<UIR_AutoGroup> ();
		UIR_Controller controller = group.uir_controller;
		// Building the group registers it and a camera at index 0; the camera renders layer 8 into
		// the group's render target, which the quad under the group shows as its texture.
		Camera cam = controller.autoGroupCameras[0];
		Assert.Same (group, controller.autoGroups[0]);
		Assert.Same (group.renderTarget, cam.targetTexture);
		Assert.Equal (1 << 8, cam.cullingMask);
		Assert.Same (group.renderTarget, group.quad.renderer.material.mainTexture);
		Assert.Same (group.transform, group.quad.transform.parent);
		group.Size = new UIR_ElementSize (256, 192);
		group.Position = new Vector2 (100, -50);
		group.cameraOffset = new Vector3 (10, 0, 0);
		UIR_AutoBox child = Widget<UIR_AutoBox> (UIR_Dev.UIC_AutoBox (), 32, 32, 20, 30);
		group.children.Add (child);

		PlayerLoop.RunFrame (0.1f);
		controller.Clear ();
		group.Draw ();

		Assert.True (group.quad.renderer.enabled);
		AssertAt (100 * Pixel, -50 * Pixel, group.transform.position);
		Assert.Equal (256 * Pixel, group.quad.renderer.bounds.size.x, 5);
		Assert.Equal (192 * Pixel, group.quad.renderer.bounds.size.y, 5);
		// The source rectangle is the group's share of the screen: 256 / 1024 = 0.25 and 192 / 768
		// = 0.25.
		Assert.Equal (0.25f, group.sourceRect.width, 5);
		Assert.Equal (0.25f, group.sourceRect.height, 5);
		// The group's camera and its listed child both sit near (10, 10) in world units, away from
		// the screen, and the child is offset by its own 20 and 30 pixels.
		AssertAt (10 + 10 * Pixel, 10, cam.transform.position);
		Assert.Same (group, child.parentAutoGroup);
		AssertAt (10 + 20 * Pixel, 10 + 30 * Pixel, child.transform.position);
	}

	[Fact]
	public void GroupScrollsUpToItsUpperEdgeAndWritesTheUVs ( ) {
		UIR_AutoGroup group = UIR_Dev.UIC_AutoGroup ().GetComponent<UIR_AutoGroup> ();
		group.Size = new UIR_ElementSize (256, 1000);
		UIR_AutoGroup other = UIR_Dev.UIC_AutoGroup ().GetComponent<UIR_AutoGroup> ();
		PlayerLoop.RunFrame (0.1f);
		// 1000 pixels exceeds the 768-pixel screen, so the rectangle's height is clamped to 1.
		Assert.Equal (1, group.sourceRect.height);

		// Scroll clamps x so the rectangle stays inside, cutting 0.9 to 1 − 0.25 = 0.75, while y
		// at −0.2 is kept.
		group.Scroll (0.9f, -0.2f);
		Assert.Equal (0.75f, group.sourceRect.x, 5);
		Assert.Equal (-0.2f, group.sourceRect.y, 5);
		// SetUV writes the rectangle's corners into the quad's mesh as (x, y), (x + w, y), (x, y +
		// h), (x + w, y + h).
		group.SetUV ();

		Vector2[] uv = group.quad.GetComponent<MeshFilter> ().sharedMesh.uv;
		AssertAt (0.75f, -0.2f, uv[0]);
		AssertAt (1, -0.2f, uv[1]);
		AssertAt (0.75f, 0.8f, uv[2]);
		AssertAt (1, 0.8f, uv[3]);
		// Each quad has its own mesh; the prefab's is left as it was.
		AssertAt (0, 0, other.quad.GetComponent<MeshFilter> ().sharedMesh.uv[0]);
		AssertAt (1, 1, ((GameObject)Resources.Load ("Quad")).GetComponent<MeshFilter> ().sharedMesh.uv[3]);
	}

	[Fact]
	public void GroupIsPlacedAgainstItsParentElement ( ) {
		UIR_AutoBox panel = Widget<UIR_AutoBox> (UIR_Dev.UIC_AutoBox (), 200, 100, 0, 0);
		UIR_AutoGroup group = UIR_Dev.UIC_AutoGroup ().GetComponent<UIR_AutoGroup> ();
		group.transform.parent = panel.transform;
		// Inside the panel the group is placed in the panel's local units, but its source
		// rectangle is still measured against the 1024x768 screen: 100 / 1024 by 50 / 768.
		group.Size = new UIR_ElementSize (100, 50);
		group.pivotmode = UIR_Base.PivotMode.Upper_Left;
		UIR_AutoBox child = Widget<UIR_AutoBox> (UIR_Dev.UIC_AutoBox (), 32, 32, 0, 0);
		group.children.Add (child);

		PlayerLoop.RunFrame (0.1f);

		Assert.Same (group, child.parentAutoGroup);

		Assert.Equal (100 * Pixel, group.quad.renderer.bounds.size.x, 5);
		Assert.Equal (50 * Pixel, group.quad.renderer.bounds.size.y, 5);
		// With Upper_Left, x = −1 + 0.5: the panel's left edge plus half the group's 100-pixel
		// width.
		AssertAt (-0.5f, -0.75f, group.transform.localPosition);
		Assert.Equal (100f / 1024, group.sourceRect.width, 5);
		Assert.Equal (50f / 768, group.sourceRect.height, 5);
	}

	[Fact]
	public void ElementSizesLerpAddAndSubtractWithTheirScales ( ) {
		UIR_ElementSize a = new UIR_ElementSize (10, 20, 1, 2);
		UIR_ElementSize b = new UIR_ElementSize (30, 40, 3, 4);

		// Each of the four fields is handled on its own: Lerp at 0.5 gives the midpoint, and + and
		// − add or subtract field by field.
		UIR_ElementSize mid = UIR_ElementSize.Lerp (a, b, 0.5f);
		UIR_ElementSize sum = a + b;
		UIR_ElementSize difference = b - a;

		Assert.Equal (new float[] { 20, 30, 2, 3 }, new float[] { mid.x, mid.y, mid.relx, mid.rely });
		Assert.Equal (new float[] { 40, 60, 4, 6 }, new float[] { sum.x, sum.y, sum.relx, sum.rely });
		Assert.Equal (new float[] { 20, 20, 2, 2 }, new float[] { difference.x, difference.y, difference.relx, difference.rely });
	}
}
