using UnityEngine;

/// <summary>
/// Follows the target on x only, clamped so the view stays inside the current trail.
/// </summary>
public class CameraFollow : MonoBehaviour {


	public CameraTrail trail;

	public Transform target;
	public float bounds;
	public float smooth = 3f;

	// Use this for initialization
	void Start () {
		// Half the visible width in world units, measured from the screen's left edge at start; it
		// is not updated if the viewport changes later.
		bounds = Mathf.Abs(camera.ScreenToWorldPoint(new Vector3(0,0,0)).x - transform.position.x);	
	}
	
	// Update is called once per frame
	void LateUpdate () {
		// Exponential ease toward the target; smooth times deltaTime above 1 overshoots.
		transform.localPosition = new Vector3 (
						Mathf.Lerp (transform.position.x, target.position.x, smooth * Time.deltaTime),
						transform.position.y,
						transform.position.z
			);	

		// Trails shorter than the view width snap to the start edge, which is clamped last.
		if (transform.position.x > trail.position_end - bounds){
			transform.localPosition = new Vector3(trail.position_end - bounds, transform.position.y, transform.position.z);
		}
		if (transform.position.x < trail.position_start + bounds){
			transform.localPosition = new Vector3(trail.position_start + bounds, transform.position.y, transform.position.z);
		}

		if (LevelManager.Instance.lightmode == LevelManager.LightMode.BLACKOUT){
			camera.backgroundColor = new Vector4(0, 0, 0, 1);
		} else {
			camera.backgroundColor = new Vector4(1, 1, 1, 1);
		}
	}

}
