/*
 * Draws editor outlines for this object's 2D colliders: a blue box sized to its BoxCollider2D and
 * a red sphere with the CircleCollider2D radius.
 */
using UnityEngine;

public class GizmosColliders2DScript : MonoBehaviour
{

	private BoxCollider2D box2D;
	private CircleCollider2D circle2D;

	void OnDrawGizmos ()
	{

		// Looked up on every draw, so colliders that are added or removed show up at once.
		box2D = GetComponent<BoxCollider2D> ();
		circle2D = GetComponent<CircleCollider2D> ();

		if (box2D) {

			Gizmos.color = Color.blue;

			Gizmos.DrawWireCube (transform.position, box2D.size);
		}

		if (circle2D) {

			Gizmos.color = Color.red;

			Gizmos.DrawWireSphere (transform.position, circle2D.radius);
		}
	}
}
