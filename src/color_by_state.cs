/*
 * Fades the sprite toward color_to_go[state]. A state change sets the pending flag, and each step
 * covers 1/(speed+1) of the gap. Once the summed RGBA difference drops under 0.01, the color snaps
 * to the target and the flag clears.
 */
using UnityEngine;

public class color_by_state : MonoBehaviour 
{
	public int state = 0;
	public float speed = 5.0f;
	public Color[] color_to_go = new Color[2];
	public bool color_change_pending = false;
	private int old_state = -1;
	private SpriteRenderer sr;

	void Awake()
	{
		sr = GetComponent<SpriteRenderer>();
	}

	void FixedUpdate()
	{
		if (state != old_state)
		{
			old_state = state;
			color_change_pending = true;
		}
		if (color_change_pending)
		{
			Color c = (sr.color * speed + color_to_go[state]) / (speed + 1);
			if (Mathf.Abs(c.r - color_to_go[state].r) + Mathf.Abs(c.g - color_to_go[state].g) + Mathf.Abs(c.b - color_to_go[state].b) + Mathf.Abs(c.a - color_to_go[state].a) < 0.01f)
			{
				c = color_to_go[state];
				color_change_pending = false;
			}
			sr.color = c;
		}
	}
}
