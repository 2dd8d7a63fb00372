/*
 * Holds the four world-space corners of a camera's view and draws them as a cyan rectangle gizmo
 * in the editor.
 */
using UnityEngine;

public class UIR_Camera : MonoBehaviour {

	public Vector3 pos00;
	public Vector3 pos01;
	public Vector3 pos10;
	public Vector3 pos11;

	/// <summary>
	/// Digits are x then y, so pos10 is the bottom-right corner.
	/// </summary>
	public void Set ( Vector3 pos_00, Vector3 pos_10, Vector3 pos_01, Vector3 pos_11 ) {
		pos00 = pos_00;
		pos01 = pos_01;
		pos10 = pos_10;
		pos11 = pos_11;
	}


	void OnDrawGizmos ( ) {

		/// pos 시각화 테스트
		Gizmos.color = Color.cyan;
		Gizmos.DrawWireSphere (pos00, .1f);
		Gizmos.DrawWireSphere (pos01, .1f);
		Gizmos.DrawWireSphere (pos10, .1f);
		Gizmos.DrawWireSphere (pos11, .1f);

		Gizmos.DrawLine (pos00, pos01);
		Gizmos.DrawLine (pos00, pos10);
		Gizmos.DrawLine (pos01, pos11);
		Gizmos.DrawLine (pos10, pos11);

	}

}
