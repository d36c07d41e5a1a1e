/*
 * After all updates each frame, keeps local x from going below minx.
 */
using UnityEngine;

public class pos_restraint : MonoBehaviour 
{
	public float minx;

	void LateUpdate()
	{
		if (transform.localPosition.x < minx)
		{
			transform.localPosition = new Vector3(minx, transform.localPosition.y, transform.localPosition.z);
		}
	}
}
