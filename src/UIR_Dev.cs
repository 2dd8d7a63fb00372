/*
 * Builds the UI system in code. CreateSystem makes the controller object with its orthographic UI
 * camera, UIObject makes an empty UI-layer child under the controller, and the UIC_ methods
 * forward to each element type's Create. UIObject finds the controller by name, so a controller
 * must already exist; each element's Create ensures this by calling CreateSystem first when
 * needed.
 */
using UnityEngine;

public class UIR_Dev : MonoBehaviour {

	public const string uilayer_name = "UILayer";
	public const string uicontroller_name = "UIR_Controller";
	public const string uicamera_name = "UIR_Camera";
	public const string uiobject_name = "UIR_Object";

	public static GameObject CreateSystem ( ) {

		GameObject gopar = new GameObject (uicontroller_name);
		gopar.AddComponent<UIR_Controller>();
		gopar.layer = LayerMask.NameToLayer (uilayer_name);

		/// UI Camera 설정
		GameObject gocam = new GameObject (uicamera_name);
		// Takes the MainCamera tag only when no other object has it.
		if (GameObject.FindGameObjectWithTag ("MainCamera") == null) gocam.tag = "MainCamera";
		gocam.AddComponent (typeof(Camera));
		gocam.layer = LayerMask.NameToLayer (uilayer_name);
		gocam.GetComponent<Camera> ().renderingPath = RenderingPath.VertexLit;
		gocam.GetComponent<Camera> ().orthographic = true;
		gocam.GetComponent<Camera> ().orthographicSize = 1;
		gocam.GetComponent<Camera> ().cullingMask = 1 <<  LayerMask.NameToLayer (uilayer_name); 
		// Clears only depth so the UI draws over cameras with lower depth; depth 10 places it
		// before group cameras at 11 and above.
		gocam.GetComponent<Camera> ().clearFlags = CameraClearFlags.Depth;
		gocam.GetComponent<Camera> ().depth = 10;
		gocam.GetComponent<Camera> ().nearClipPlane = 0.01f;
		gocam.GetComponent<Camera> ().farClipPlane = 30;
		gocam.GetComponent<Camera> ().useOcclusionCulling = false;
		gocam.transform.parent = gopar.transform;
		// With the camera at z -10 and screen points taken 10 units deep, the corners lie on the z
		// 0 plane.
		gocam.transform.position = new Vector3 (0, 0, -10);

		Vector3 pos_00 = gocam.GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (0, 0, 10));
		Vector3 pos_10 = gocam.GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (Screen.width, 0, 10));
		Vector3 pos_01 = gocam.GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (0, Screen.height, 10));
		Vector3 pos_11 = gocam.GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (Screen.width, Screen.height, 10));
		
		/// 카메라에 붙은 Camera Property Ref 추가
		gocam.AddComponent<UIR_Camera> ().Set (pos_00, pos_10, pos_01, pos_11);

		return gopar;
	}

	public static GameObject UIObject ( ) {

		GameObject gocon = GameObject.Find (uicontroller_name);
		GameObject go = new GameObject (uiobject_name);
		go.layer = LayerMask.NameToLayer (uilayer_name);
		go.transform.parent = gocon.transform;

		// Refreshes the controller's renderer lists after the child is parented.
		gocon.GetComponent<UIR_Controller> ().UpdateRenderList ();

		return go;

	}

	/// <summary>
	/// Thin forwards that let callers build each element without naming its class.
	/// </summary>
	public static GameObject UIC_AutoBox ( ) {

		return UIR_AutoBox.Create ();

	}
	public static GameObject UIC_AutoButton ( ) {

		return UIR_AutoButton.Create ();

	}
	public static GameObject UIC_AutoToggle ( ) {
		
		return UIR_AutoToggle.Create ();
		
	}
	public static GameObject UIC_AutoArrayBox ( ) {
		
		return UIR_AutoArrayBox.Create ();
		
	}
	public static GameObject UIC_AutoArrayButton ( ) {
		
		return UIR_AutoArrayButton.Create ();
		
	}
	public static GameObject UIC_AutoStatedButton ( ) {
		
		return UIR_AutoStatedButton.Create ();
		
	}
	public static GameObject UIC_AutoSlider ( ) {
		
		return UIR_AutoSlider.Create ();
		
	}
	public static GameObject UIC_AutoText ( ) {
		
		return UIR_AutoText.Create ();
		
	}
	public static GameObject UIC_AutoTextBox ( ) {
		
		return UIR_AutoTextBox.Create ();
		
	}

	public static GameObject UIC_AutoGroup ( ) {

		return UIR_AutoGroup.Create ();

	}

}
