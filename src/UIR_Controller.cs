/*
 * Keeps the UI system's renderer lists and layout in step with the UI camera. Every frame,
 * including in the editor, it hides the UI layer from cameras without a UIR_Camera whenever the
 * camera count changes. When the UI camera's pixel size changes, or at any time outside play mode,
 * it refreshes the renderer lists, recomputes the camera corners and scale factors, shifts the
 * group cameras' corners and recalculates every UIR_Base below it. RegisterGroupCamera adds
 * cameras that render the UI layer into a group's render target.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class UIR_Controller : MonoBehaviour {

	private int cameraCount;

	/// <summary>
	/// Activates only direct children; deeper objects keep their own active state.
	/// </summary>
	void Start ( ) {
		if (EnableOnStart) {
			for (int index = 0; index < transform.childCount; index++) {
				transform.GetChild(index).gameObject.SetActive(true);
			}
		}
	}

	void Update ( ) {
		UpdateCam ();
	}

	public void UpdateCam ( ) {
		// Only reruns when the number of cameras changes.
		if (Camera.allCameras.Length != cameraCount) {
			foreach (Camera cam in Camera.allCameras) {
				if (cam.GetComponent<UIR_Camera>() == null) {
					// Clears the UILayer bit so that only UIR cameras draw UI objects; the & 31
					// keeps the shift within 0..31.
					cam.cullingMask &= ~(1 << (LayerMask.NameToLayer("UILayer") & 31));
				}
			}
			cameraCount = Camera.allCameras.Length;
		}

		/// 키고 직전부터 screenCast가 기존 값과 같으면 리턴
		if (screenCast.x != UICamera.pixelWidth 
		    || screenCast.y != UICamera.pixelHeight
		    || !Application.isPlaying
		    ) {

			// Runs when the UI camera's pixel size differs from the stored screenCast, or outside
			// play mode, so edit mode recalculates every frame. Because screenCast starts at 0, 0,
			// the first frame always runs.
			UpdateRenderList();

			screenCast.x = UICamera.pixelWidth;
			screenCast.y = UICamera.pixelHeight;
			
			/// Camera Properties 2
			Vector3 pos_00 = UICamera.ScreenToWorldPoint(new Vector3(0, 0, 10));
			Vector3 pos_10 = UICamera.ScreenToWorldPoint(new Vector3(Screen.width, 0, 10));
			Vector3 pos_01 = UICamera.ScreenToWorldPoint(new Vector3(0, Screen.height, 10));
			Vector3 pos_11 = UICamera.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 10));
			
			UICamera.GetComponent<UIR_Camera>().Set(pos_00, pos_10, pos_01, pos_11);
			
			// Example: a 2048x1536 screen against the 1024x768 default gives scaleScreen 2, 2.
			scaleScreen.x = screenCast.x / screenDefault.x;
			scaleScreen.y = screenCast.y / screenDefault.y;
			// World units per default-resolution pixel: orthographic size 1 at 4:3 spans about
			// 2.667 units, and / 1024 gives about 0.0026.
			scalePixel.x = Vector3.Distance(pos_00, pos_10) / screenDefault.x;
			scalePixel.y = Vector3.Distance(pos_00, pos_01) / screenDefault.y;

			// A group camera's corners are the UI camera's, moved by the offset between the two.
			foreach (Camera cam in autoGroupCameras) {
				if (cam != null) {
					Vector3 shift = cam.transform.position - UICamera.transform.position;
					cam.gameObject.GetComponent<UIR_Camera>().Set(pos_00 + shift, pos_10 + shift, pos_01 + shift, pos_11 + shift);
				}
			}

			// Runs last so every Calcule reads the new screenCast and scalePixel.
			UpdateCalcules();
		}
	}

	/// <summary>
	/// Works on the arrays from the last UpdateRenderList, so renderers added since then are not
	/// touched.
	/// </summary>
	public void Clear ( ) {
		foreach(SpriteRenderer spriteRenderer in renders) {
			spriteRenderer.enabled = false;
		}
		foreach(MeshRenderer meshRenderer in mrenders) {
			meshRenderer.enabled = false;
		}
	}
	public void DrawAll ( ) {
		foreach(SpriteRenderer spriteRenderer in renders) {
			spriteRenderer.enabled = true;
		}
		foreach(MeshRenderer meshRenderer in mrenders) {
			meshRenderer.enabled = true;
		}
	}

	/// <summary>
	/// The true argument includes inactive children.
	/// </summary>
	public void UpdateRenderList ( ){
		/// childs renders get and set array
		renders = GetComponentsInChildren<SpriteRenderer>(true);
		mrenders = GetComponentsInChildren<MeshRenderer>(true);
	}

	public void UpdateCalcules ( ) {

		/// childs UIR_Bases get and set array and update
		uir_bases = GetComponentsInChildren<UIR_Base>(true);
		foreach (UIR_Base uirBase in uir_bases) {
			uirBase.Calcule();
		}

	}
	private UIR_Base[] uir_bases;
	private Camera ui_camera;
	public Camera UICamera { 
		get {
			if (ui_camera == null) { 
				// Looked up once by child name and then cached, so the controller needs a child
				// named UIR_Camera with a Camera.
				ui_camera = transform.FindChild("UIR_Camera").GetComponent<Camera>(); 
			} 
			return ui_camera;
		}
	}

	public Vector2 screenDefault = new Vector2(1024, 768);
	public Vector2 screenCast = new Vector2(0, 0);
	public Vector2 scaleScreen;
	public Vector2 scalePixel;

	public SpriteRenderer[] renders;
	public MeshRenderer[] mrenders;
	
	public bool EditorDraw = true;
	public bool EnableOnStart = true;

	#region AutoGroups

	public List<UIR_AutoGroup> autoGroups = new List<UIR_AutoGroup>();
	public List<Camera> autoGroupCameras = new List<Camera>();

	/// <summary>
	/// Each call adds a new camera, and the group and camera lists stay aligned by index.
	/// </summary>
	public void RegisterGroupCamera ( UIR_AutoGroup group ) { 
		autoGroups.Add(group);

		GameObject gocam = new GameObject("GroupCamera");
		Camera cam = gocam.AddComponent<Camera>();
		autoGroupCameras.Add(cam);

		gocam.layer = LayerMask.NameToLayer("UILayer");
		cam.renderingPath = RenderingPath.VertexLit;
		cam.orthographic = true;
		cam.orthographicSize = 1;
		cam.cullingMask = 1 << LayerMask.NameToLayer("UILayer"); 
		cam.clearFlags = CameraClearFlags.SolidColor;
		// Depth 11 and up makes group cameras draw after the UI camera at depth 10. The
		// transparent clear colour keeps alpha in the render target.
		cam.depth = 11 + autoGroupCameras.IndexOf(cam);
		cam.nearClipPlane = 0.01f;
		cam.farClipPlane = 30;
		cam.useOcclusionCulling = false;
		cam.targetTexture = group.renderTarget;
		cam.backgroundColor = new Color( 1f,1f,1f,0f );

		gocam.transform.parent = transform;
		// Group cameras are spaced 7 units apart on x starting at 7, so the first group sits at x
		// 7 and the second at 14. Their corners are the UI camera's shifted by the same offset.
		gocam.transform.position = new Vector3( (7 + (7 * autoGroupCameras.IndexOf(cam))), 0, -10 );

		Vector3 shift = gocam.transform.position - UICamera.transform.position;
		Vector3 pos_00 = UICamera.gameObject.GetComponent<UIR_Camera>().pos00 + shift;
		Vector3 pos_10 = UICamera.gameObject.GetComponent<UIR_Camera>().pos10 + shift;
		Vector3 pos_01 = UICamera.gameObject.GetComponent<UIR_Camera>().pos01 + shift;
		Vector3 pos_11 = UICamera.gameObject.GetComponent<UIR_Camera>().pos11 + shift;

		gocam.AddComponent<UIR_Camera>().Set(pos_00, pos_10, pos_01, pos_11);
	}

	#endregion

}
