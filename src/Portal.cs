/*
 * Each frame, while the target's x lies strictly between portal_alfa.x and portal_beta.x, moves it
 * to portal_beta when moving right or to portal_alfa when moving left; zero horizontal speed
 * leaves it in place.
 */
using UnityEngine;

public class Portal : MonoBehaviour {

	public Character target;

	public Vector3 portal_alfa;
	public Vector3 portal_beta;
	
	void Update () {


		if(target.transform.position.x > portal_alfa.x)
		{
			if(target.transform.position.x < portal_beta.x && target.linearSpeed.x > 0)
			{
				target.transform.position = portal_beta;
			}
		}

		if(target.transform.position.x > portal_alfa.x)
		{
			// After a jump to portal_beta, x equals portal_beta.x, so this check fails in the same
			// frame.
			if(target.transform.position.x < portal_beta.x && target.linearSpeed.x < 0)
			{
				target.transform.position = portal_alfa;
			}
		}


	}

	void OnDrawGizmos()
	{
		Gizmos.color = Color.green;
		Gizmos.DrawWireCube(portal_alfa, Vector3.one * transform.localScale.y);
		Gizmos.DrawWireCube(portal_beta, Vector3.one * transform.localScale.y);
	}


}
