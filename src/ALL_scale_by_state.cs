using UnityEngine;

public class ALL_scale_by_state : MonoBehaviour 
{
	public int state = 0;
	private int old_state = -1;

	// prenesie svoj stav na vsetky scale_by_state vo vnutri
	void FixedUpdate()
	{
		if (state != old_state)
		{
			old_state = state;
			foreach (scale_by_state s in GetComponentsInChildren<scale_by_state>())
			{
				s.state = state;
			}
		}
	}
}
