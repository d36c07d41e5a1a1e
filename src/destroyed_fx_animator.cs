/*
 * Each physics step shrinks the object by 2% and lowers alpha by 0.02, stopping after about 50
 * steps from full opacity.
 */
using UnityEngine;

public class destroyed_fx_animator : MonoBehaviour 
{
	private SpriteRenderer sr;

	void Start()
	{
		sr = GetComponent<SpriteRenderer>();
	}

	// zniceny objekt sa zmensuje a zmizne
	void FixedUpdate()
	{
		transform.localScale *= 0.98f;
		Color c = sr.color;
		c.a -= 0.02f;
		sr.color = c;
		if (c.a <= 0) enabled = false;
	}
}
