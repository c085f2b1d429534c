/*
 * Outlines a cyan 12.5 by 20 box at this object in the Scene view.
 */
using UnityEngine;

public class GizmosCameraScript : MonoBehaviour
{
	void OnDrawGizmos ()
	{
		Gizmos.color = Color.cyan;
		Gizmos.DrawWireCube (transform.position, new Vector3 (12.5f, 20, 0));

	}
}
