using UnityEngine;

/// <summary>
/// Pointer tests: position is the pointer's world point on the UI camera, tested against the
/// element's Collider2D.
/// </summary>
public partial class UIR_Base {

	private bool IsPointerOver ( out Vector2 position ) {
		position = uir_controller.UICamera.ScreenToWorldPoint (Input.mousePosition);
		return GetComponent<Collider2D> ().OverlapPoint (position);
	}

	/// <summary>
	/// True when the button went down this frame over the element.
	/// </summary>
	public bool PerformHitTest ( out Vector2 position ) {
		return IsPointerOver (out position) && Input.GetMouseButtonDown (0);
	}

	/// <summary>
	/// True while the button is down over the element.
	/// </summary>
	public bool PerformTriggeringTest ( out Vector2 position ) {
		return IsPointerOver (out position) && Input.GetMouseButton (0);
	}

	/// <summary>
	/// True while the button is held over the element since an earlier frame.
	/// </summary>
	public bool IsHolding ( out Vector2 position ) {
		return IsPointerOver (out position) && Input.GetMouseButton (0) && !Input.GetMouseButtonDown (0);
	}
}
