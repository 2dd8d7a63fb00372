// Stand-in for the Unity engine, which is not on these machines: the colliders that the project's
// scripts, the example and the tests call. The 2D test works on the box as the transform places
// and scales it; nothing in the project rotates.
namespace UnityEngine {

	public class Collider : Component {

		public bool enabled = true;
	}

	public abstract class Collider2D : Behaviour {

		public abstract bool OverlapPoint ( Vector2 point );
	}

	public class BoxCollider2D : Collider2D {

		public Vector2 size = new Vector2 (1, 1);

		public override bool OverlapPoint ( Vector2 point ) {
			Vector3 centre = transform.position;
			Vector3 scale = transform.lossyScale;
			return Mathf.Abs (point.x - centre.x) <= Mathf.Abs (size.x * scale.x) / 2
				&& Mathf.Abs (point.y - centre.y) <= Mathf.Abs (size.y * scale.y) / 2;
		}
	}
}
