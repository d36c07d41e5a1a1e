/*
 * Records the start local position; while state is 1, it moves up 0.02 each physics step.
 */
using UnityEngine;

public class credits_move_up : MonoBehaviour 
{
	public int state = 0;
	public Vector3 start_pos;

	void Awake()
	{
		start_pos = transform.localPosition;
	}

	void FixedUpdate()
	{
		if (state == 1) transform.localPosition += new Vector3(0, 0.02f, 0);
	}
}
