using UnityEngine;

public class scale_by_state : MonoBehaviour 
{
	public int state = 0;
	public float speed = 5.0f;
	public Vector3[] list_of_scales = new Vector3[3];
	public bool hide_faster_and_faster = false;
	public bool move_away_when_too_small = false;
	private float speed_used = 5.0f;

	void FixedUpdate()
	{
		// pri schovavani sa vaha starej mierky stale zmensuje, takze to ide rychlejsie a rychlejsie
		if (hide_faster_and_faster) speed_used *= 0.9f;
		else speed_used = speed;
		transform.localScale = (transform.localScale * speed_used + list_of_scales[state]) / (speed_used + 1);

		// prilis male okno odsun mimo obrazovku (ako SLOTS na zaciatku: x = -1000)
		if (move_away_when_too_small && transform.localScale.x < 0.01f)
		{
			transform.position = new Vector3(-1000, transform.position.y, transform.position.z);
		}
	}
}
