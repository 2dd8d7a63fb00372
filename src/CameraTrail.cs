/*
 * Holds a trail's start and end x and draws a blue wire cube at each, at the object's y and z,
 * sized by its local y scale.
 */
using UnityEngine;

public class CameraTrail : MonoBehaviour {


	public float position_start;
	public float position_end;
	
	void OnDrawGizmos()
	{
		Gizmos.color = Color.blue;
		Gizmos.DrawWireCube(new Vector3(position_start, 
		                                transform.position.y, transform.position.z), 
		                    Vector3.one * transform.localScale.y);

		Gizmos.DrawWireCube(new Vector3(position_end, 
		                                transform.position.y, transform.position.z), 
		                    Vector3.one * transform.localScale.y);
	}
}
