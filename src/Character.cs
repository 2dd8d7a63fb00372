using UnityEngine;

/// <summary>
/// The player, moving by linearSpeed each second.
/// </summary>
public class Character : MonoBehaviour {

	public Vector3 linearSpeed;

	void Update () {
		transform.position = transform.position + linearSpeed * Time.deltaTime;
	}
}
