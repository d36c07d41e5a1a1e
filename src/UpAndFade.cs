/*
 * Each physics step raises the text by move_up and scales its alpha by alpha_multiply.
 */
using UnityEngine;

public class UpAndFade : MonoBehaviour 
{
	public float move_up = 0;
	public float alpha_multiply = 1;
	private TextMesh tm;

	void Awake()
	{
		tm = GetComponent<TextMesh>();
	}

	void FixedUpdate()
	{
		transform.position += new Vector3(0, move_up, 0);
		Color c = tm.color;
		c.a *= alpha_multiply;
		tm.color = c;
	}
}
