/*
 * Moves the alpha of the child sprites found in Awake toward state by 0.1 per step, so a full fade
 * takes ten steps.
 */
using UnityEngine;

public class fade_in_out_by_state : MonoBehaviour 
{
	public int state = 0;
	private SpriteRenderer[] sprity;

	void Awake()
	{
		sprity = GetComponentsInChildren<SpriteRenderer>();
	}

	// stav 1 = zobrazit (alfa 1), stav 0 = skryt (alfa 0)
	void FixedUpdate()
	{
		foreach (SpriteRenderer s in sprity)
		{
			Color c = s.color;
			c.a = Mathf.MoveTowards(c.a, state, 0.1f);
			s.color = c;
		}
	}
}
