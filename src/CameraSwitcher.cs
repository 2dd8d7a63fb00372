/*
 * Chooses which CameraTrail the CameraFollow clamps to, moving one step through array per frame as
 * the target's x leaves the current trail.
 */
using UnityEngine;

public class CameraSwitcher : MonoBehaviour {


	public CameraFollow camerafollow;
	public int CurrentSwitcher;
	public CameraTrail[] array;

	private int last_switcher = -1;

	// Update is called once per frame
	void LateUpdate () {

		if (CurrentSwitcher != last_switcher){
			camerafollow.trail = array[CurrentSwitcher];
			last_switcher = CurrentSwitcher;
		}

		// Stepping back needs the target left of this trail's start and also left of the previous
		// trail's end; camerafollow gets the new trail on the next frame.
		if (CurrentSwitcher > 0){
			if ( camerafollow.target.position.x < array[CurrentSwitcher].position_start){
				if (camerafollow.target.position.x < array[CurrentSwitcher - 1 ].position_end && CurrentSwitcher > 0){
					CurrentSwitcher--;
				}
			}
		}

		if (CurrentSwitcher < array.Length-1){
			if ( camerafollow.target.position.x > array[CurrentSwitcher].position_end){
				if (camerafollow.target.position.x > array[CurrentSwitcher ].position_start &&  CurrentSwitcher < array.Length-1){
					CurrentSwitcher++;
				}
			}
		}

	}
}
