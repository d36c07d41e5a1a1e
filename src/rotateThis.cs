/*
 * Rotates the object by the rot Euler angles every physics step.
 */
using UnityEngine;

public class rotateThis : MonoBehaviour 
{
	public Vector3 rot;

	void FixedUpdate()
	{
		transform.Rotate(rot);
	}
}
