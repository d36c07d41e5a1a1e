using UnityEngine;

public class goTo2 : MonoBehaviour 
{
	public int state = 0;
	public float speed = 1.0f;
	public Vector3[] list_of_pos = new Vector3[18];
	private Vector3 extra_posun;
	private Vector3 bocny_posun;

	public void nastav_extra_posun(Vector3 posun)
	{
		extra_posun = posun;
	}

	// dalsi presun pojde oblukom do strany (dva vymienane objekty sa minu kazdy z inej strany)
	public void set_next_sided_movement(int strana)
	{
		Vector3 smer = list_of_pos[state] + extra_posun - transform.localPosition;
		bocny_posun = new Vector3(-smer.y, smer.x, 0) * 0.1f * strana;
	}

	void FixedUpdate()
	{
		bocny_posun = bocny_posun * speed / (speed + 1);
		transform.localPosition = (transform.localPosition * speed + list_of_pos[state] + extra_posun + bocny_posun) / (speed + 1);
	}
}
