/*
 * Each frame moves this object onto the target's world position, if one is set.
 */
using UnityEngine;

public class copy_position_via_update : MonoBehaviour 
{
	public Transform target;

	void Update()
	{
		if (target != null) transform.position = target.position;
	}
}
